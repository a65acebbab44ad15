using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{
	// -- begin GENERATED CLASS --
	// DO NOT EDIT! This code has been generated.
	public sealed class Alchemists_Bubbles : IGoogle2uDB
	{
		// Row ids as enumeration
		public enum rowIds : int
		{
			foxy_1 = 0, // foxy
			foxy_2 = 1, // foxy
			foxy_3 = 2, // foxy
			deane_1 = 3, // deane
			deane_2 = 4, // deane
			deane_3 = 5, // deane
			javier_1 = 6, // javier
			javier_2 = 7, // javier
			javier_3 = 8, // javier
			felix_1 = 9, // felix
			felix_2 = 10, // felix
			felix_3 = 11, // felix
			speerit_1 = 12, // speerit
			speerit_2 = 13, // speerit
			speerit_3 = 14, // speerit
			phillip_1 = 15, // phillip
			phillip_2 = 16, // phillip
			phillip_3 = 17, // phillip
			purrpurr_1 = 18, // purrpurr
			purrpurr_2 = 19, // purrpurr
			purrpurr_3 = 20, // purrpurr
			cabriola_1 = 21, // cabriola
			cabriola_2 = 22, // cabriola
			cabriola_3 = 23, // cabriola
			juan_1 = 24, // juan
			juan_2 = 25, // juan
			juan_3 = 26, // juan
			sacha_1 = 27, // sacha
			sacha_2 = 28, // sacha
			sacha_3 = 29, // sacha
			flayme_1 = 30, // flayme
			flayme_2 = 31, // flayme
			flayme_3 = 32, // flayme
			chicho_1 = 33, // chicho
			chicho_2 = 34, // chicho
			chicho_3 = 35, // chicho
			robberta_1 = 36, // robberta
			robberta_2 = 37, // robberta
			robberta_3 = 38, // robberta
			skully_1 = 39, // skully
			skully_2 = 40, // skully
			skully_3 = 41, // skully
			beatrice_1 = 42, // beatrice
			beatrice_2 = 43, // beatrice
			beatrice_3 = 44, // beatrice
			lettuce_1 = 45, // lettuce
			lettuce_2 = 46, // lettuce
			lettuce_3 = 47, // lettuce
			dravid_1 = 48, // dravid
			dravid_2 = 49, // dravid
			dravid_3 = 50, // dravid
			mortimer_1 = 51, // mortimer
			mortimer_2 = 52, // mortimer
			mortimer_3 = 53, // mortimer
			priscila_1 = 54, // priscila
			priscila_2 = 55, // priscila
			priscila_3 = 56, // priscila
			crecia_1 = 57, // crecia
			crecia_2 = 58, // crecia
			crecia_3 = 59, // crecia
			aughosto_1 = 60, // aughosto
			aughosto_2 = 61, // aughosto
			aughosto_3 = 62, // aughosto
			ramiro_1 = 63, // ramiro
			ramiro_2 = 64, // ramiro
			ramiro_3 = 65, // ramiro
			dominic_1 = 66, // dominic
			dominic_2 = 67, // dominic
			dominic_3 = 68, // dominic
			pepe_1 = 69, // pepe
			pepe_2 = 70, // pepe
			pepe_3 = 71, // pepe
			vinny_1 = 72, // vinny
			vinny_2 = 73, // vinny
			vinny_3 = 74, // vinny
			pandora_1 = 75, // pandora
			pandora_2 = 76, // pandora
			pandora_3 = 77, // pandora
			noir_1 = 78, // noir
			noir_2 = 79, // noir
			noir_3 = 80, // noir
			candy_1 = 81, // candy
			candy_2 = 82, // candy
			candy_3 = 83, // candy
			rubedo_1 = 84, // rubedo
			rubedo_2 = 85, // rubedo
			rubedo_3 = 86, // rubedo
			toadto_1 = 87, // toadto
			toadto_2 = 88, // toadto
			toadto_3 = 89, // toadto
			bamby_1 = 90, // bamby
			bamby_2 = 91, // bamby
			bamby_3 = 92, // bamby
			paruro_1 = 93, // paruro
			paruro_2 = 94, // paruro
			paruro_3 = 95, // paruro
			crooky_1 = 96, // crooky
			crooky_2 = 97, // crooky
			crooky_3 = 98, // crooky
			abby_1 = 99, // abby
			abby_2 = 100, // abby
			abby_3 = 101, // abby
			oinkers_1 = 102, // oinkers
			oinkers_2 = 103, // oinkers
			oinkers_3 = 104, // oinkers
			allidile_1 = 105, // allidile
			allidile_2 = 106, // allidile
			allidile_3 = 107, // allidile
			ogg_1 = 108, // ogg
			ogg_2 = 109, // ogg
			ogg_3 = 110, // ogg
			runnie_1 = 111, // runnie
			runnie_2 = 112, // runnie
			runnie_3 = 113, // runnie
		}
	
		// array of all row names as string (useful for Editor scripts)
		public string[] rowNames = { "foxy_1","foxy_2","foxy_3","deane_1","deane_2","deane_3","javier_1","javier_2","javier_3","felix_1","felix_2","felix_3","speerit_1","speerit_2","speerit_3","phillip_1","phillip_2","phillip_3","purrpurr_1","purrpurr_2","purrpurr_3","cabriola_1","cabriola_2","cabriola_3","juan_1","juan_2","juan_3","sacha_1","sacha_2","sacha_3","flayme_1","flayme_2","flayme_3","chicho_1","chicho_2","chicho_3","robberta_1","robberta_2","robberta_3","skully_1","skully_2","skully_3","beatrice_1","beatrice_2","beatrice_3","lettuce_1","lettuce_2","lettuce_3","dravid_1","dravid_2","dravid_3","mortimer_1","mortimer_2","mortimer_3","priscila_1","priscila_2","priscila_3","crecia_1","crecia_2","crecia_3","aughosto_1","aughosto_2","aughosto_3","ramiro_1","ramiro_2","ramiro_3","dominic_1","dominic_2","dominic_3","pepe_1","pepe_2","pepe_3","vinny_1","vinny_2","vinny_3","pandora_1","pandora_2","pandora_3","noir_1","noir_2","noir_3","candy_1","candy_2","candy_3","rubedo_1","rubedo_2","rubedo_3","toadto_1","toadto_2","toadto_3","bamby_1","bamby_2","bamby_3","paruro_1","paruro_2","paruro_3","crooky_1","crooky_2","crooky_3","abby_1","abby_2","abby_3","oinkers_1","oinkers_2","oinkers_3","allidile_1","allidile_2","allidile_3","ogg_1","ogg_2","ogg_3","runnie_1","runnie_2","runnie_3" };
	
		// generic public list of all rows, serialization aid
		public List<Alchemists_BubblesRow> Rows = new List<Alchemists_BubblesRow>();
	
		private Alchemists_Bubbles()
		{
			Rows.Add(new Alchemists_BubblesRow("foxy_1", "In my country, only the smartest can be alchemists.", "En mi país, sólo los más inteligentes pueden ser alquimistas.", "No meu país, somente os mais inteligentes podem ser alquimistas.", "在我的国度，只有最聪明的才能当炼金术士。", "在我的國度，只有最聰明的才能當煉金術士。", "В моей стране только мудрейшие могуть стать алхимиками."));
			Rows.Add(new Alchemists_BubblesRow("foxy_2", "Chicken? I love chicken!!", "¿Pollo? ¡Amo el pollo!", "Frango? Adoro frango!", "鸡？我最爱鸡了！", "雞？我最愛雞了！", "Курочка? Я люблю курочку!!"));
			Rows.Add(new Alchemists_BubblesRow("foxy_3", "I do say a lot of things, but nothing like \"Ring-ding-ding-ding-dingeringeding!\" ", "Sí digo muchas cosas, pero nada como \"Ring-ding-ding-ding-dingeringeding\". ", "Eu falo um monte de coisa, mas nada como \"Ring-ding-ding-ding-dingeringeding!\"", "我说的话很多，但是格言铁定是“铃叮叮叮叮铃叮”！", "我說的話很多，但是格言鐵定是“鈴叮叮叮叮鈴叮”！", "Я говорю много чего, но ничего похожего на: \"Ринг-динг-динг-динг-дингэрингединг!\""));
			Rows.Add(new Alchemists_BubblesRow("deane_1", "Half of my country is below water, that's why we can breath underwater.", "La mitad de mi país está sumergido, por eso podemos respirar bajo el agua.", "Metade do meu país está submerso, por isso podemos respirar debaixo d'água.", "我的国度一半以上被水覆盖，这就是为什么我们可以在水下呼吸。", "我的國度一半以上被水覆蓋，這就是為什麼我們可以在水下呼吸。", "Половина моей страны находится в пучине океана, поэтому мы можем дышать под водой."));
			Rows.Add(new Alchemists_BubblesRow("deane_2", "Yeah, I'm not eating meat right now. ", "Ajá, la verdad es que dejé de comer carne.", "Pois é, eu não estou comendo mais carne.", "对阿，我现在不吃肉了。", "對阿，我現在不吃肉了。", "Да, я не ем сейчас мясо."));
			Rows.Add(new Alchemists_BubblesRow("deane_3", "The alchemy we practice is a little different that what I'm learning here.", "La alquimia que mi gente practica es un poco diferente a lo que hacen aquí.", "A alquimia que praticamos é um pouco diferente da que estou aprendendo aqui.", "实用中的炼金术和我们在这里学习的有些不同。", "實用中的煉金術和我們在這裡學習的有些不同。", "Наша алхимия немного отличается от здешней."));
			Rows.Add(new Alchemists_BubblesRow("javier_1", "I come from a very small town that is far far away.", "Vengo de un pequeño pueblo que está muy muy lejos.", "Eu venho de uma cidadezinha muito pequena e bem distante.", "我来自一个很遥远的小镇。", "我來自一個很遙遠的小鎮。", "Я родом из очень маленького далекого городка."));
			Rows.Add(new Alchemists_BubblesRow("javier_2", "The entrance to my town is inside a tree in a hidden forest.", "La entrada a mi pueblo es dentro de un árbol en un bosque escondido.", "A entrada da minha cidade é dentro de uma árvore em uma floresta escondida.", "我的城镇入口藏在一片隐蔽森林的一棵树中。", "我的城鎮入口藏在一片隱蔽森林的一棵樹中。", "Вход в мой город находится внутри дерева в скрытом лесу."));
			Rows.Add(new Alchemists_BubblesRow("javier_3", "Of course Halloween is my favorite holiday.", "¡Claro que Halloween es mi festividad favorita!", "Claro que o Halloween é meu feriado favorito!", "万圣节当然是我最喜欢的节日。", "萬聖節當然是我最喜歡的節日。", "Конечно же Хэллоуин мой любимый праздник."));
			Rows.Add(new Alchemists_BubblesRow("felix_1", "I can't breathe air, that's why I have this water thingie in my head. ", "No puedo respirar aire, por eso tengo este cosito de agua en mi cabeza.", "Não posso respirar ar, por isso tenho essa coisinha de água na minha cabeça.", "我在空气中不能呼吸，这就是为什么我戴了一个水缸在头上。", "我在空氣中不能呼吸，這就是為什麼我戴了一個水缸在頭上。", "Я не могу дышать воздухом, поэтому у меня есть эта водная штука в голове."));
			Rows.Add(new Alchemists_BubblesRow("felix_2", "I mostly eat algae, kelp and plankton. ", "En su mayoría como algas marinas y plancton.", "Na maioria das vezes eu como algas marinhas e plâncton.", "我主要吃藻类，海带和浮游生物。", "我主要吃藻類，海帶和浮游生物。", "В основном, я питаюсь водорослями, ламинарией и планктоном."));
			Rows.Add(new Alchemists_BubblesRow("felix_3", "Alchemy has been my passion since I was little.", "La alquimia ha sido mi pasión desde muy joven.", "A alquimia tem sido minha paixão desde muito pequeno.", "我从小就热爱炼金术。", "我從小就熱愛煉金術。", "Алхимия была моей страстью еще с детства."));
			Rows.Add(new Alchemists_BubblesRow("speerit_1", "People are afraid of getting close to me because it looks like I'm on fire.", "A la gente le da miedo acercarse a mí porque parece que estoy en llamas.", "As pessoas têm medo de chegar perto de mim porque parece que estou em chamas.", "人们很害怕靠近我，因为我看起来像着火了一样。", "人們很害怕靠近我，因為我看起來像著火了一樣。", "Люди боятся приближаться ко мне, потому что кажется, что я объят пламенем."));
			Rows.Add(new Alchemists_BubblesRow("speerit_2", "I like music a lot, rock is my favorite.", "Me gusta mucho la música, el rock es mi favorito.", "Eu gosto muito de música, rock é meu estilo favorito.", "我喜欢音乐，摇滚是我的最爱。", "我喜歡音樂，搖滾是我的最愛。", "Я очень люблю музыку, особенно рок. Ееее, рок!"));
			Rows.Add(new Alchemists_BubblesRow("speerit_3", "I'm an ethereal being, so this is my first time wearing clothes.", "Soy un ser etéreo así que esta es la primera vez que uso ropa.", "Sou um ser etéreo, então essa é a minha primeira vez vestindo roupas.", "因为我本身是飘渺没有形体的，所以这是我第一次穿衣服。", "因為我本身是飄渺沒有形體的，所以這是我第一次穿衣服。", "Я бесплотное существо, так что я впервые надел одежду."));
			Rows.Add(new Alchemists_BubblesRow("phillip_1", "I can assure you that I don't eat paper or cans.", "Te puedo asegurar que no como papel o latas.", "Posso te assegurar que não como papel ou latas.", "我可以向你保证我不吃纸张和罐子。", "我可以向你保證我不吃紙張和罐子。", "Я могу заверить вас, что я не ем бумагу или банки."));
			Rows.Add(new Alchemists_BubblesRow("phillip_2", "I wanted to be a doctor, not an alchemist.", "Quería ser doctor, no alquimista.", "Queria ter sido um médico, não um alquimista.", "我想成为一名医生，而不是炼金术士。", "我想成為一名醫生，而不是煉金術士。", "Я хотел стать доктором, а не алхимиком."));
			Rows.Add(new Alchemists_BubblesRow("phillip_3", "I'm focusing my studies on healing and helping. ", "Estoy enfocando mis estudios en curar y ayudar.", "Estou focado nos meus estudos sobre curar e ajudar.", "我把学习的重点放在治疗和救助上。", "我把學習的重點放在治療和救助上。", "Я сосредоточил свои исследования на исцелении и помощи другим."));
			Rows.Add(new Alchemists_BubblesRow("purrpurr_1", "Purr purr purr purr!!", "¡Purr purr purr purr!", "Purr purr purr purr!", "Purr purr purr purr！", "Purr purr purr purr！", "Пурр-пурр-пурр-пурр!!"));
			Rows.Add(new Alchemists_BubblesRow("purrpurr_2", "I like to collect things, that's my hobby.", "Me gusta coleccionar cosas, ese es mi hobby.", "Eu gosto de colecionar coisas, esse é meu hobby.", "我喜欢收集东西，这是我的爱好。", "我喜歡收集東西，這是我的愛好。", "Мне нравится собирать вещи, это мое хобби."));
			Rows.Add(new Alchemists_BubblesRow("purrpurr_3", "I come from a different \"land\" to learn what I can about alchemy.", "Vengo de una \"tierra\" diferente a aprender todo lo que pueda sobre la alquimia.", "Venho de uma \"terra\" diferente para aprender o que puder sobre alquimia.", "我来自一个不同的“地域”，尽我所能学习有关炼金术的知识。", "我來自一個不同的“地域”，盡我所能學習有關煉金術的知識。", "Я пришел из других земель, чтобы изучить алхимию."));
			Rows.Add(new Alchemists_BubblesRow("cabriola_1", "Cachink, clonk, caclonk... coff, coff... Hey, what's up?", "Cachink, clonk, caclonk... coff, coff... Hola, ¿qué hay?", "Cachink, clonk, caclonk... coff, coff... Olá, tudo certo?", "cachink，clonk，caclonk ... coff，coff ...嘿，你好吗？", "cachink，clonk，caclonk ... coff，coff ...嘿，你好嗎？", "Тыщ, бдыщь, кхх, кхх... Эй, как дела?"));
			Rows.Add(new Alchemists_BubblesRow("cabriola_2", "We hope nobody notices that we are two magic cauldrons on top of each other.", "Esperamos que nadie se de cuenta que somos dos calderos mágicos, uno sobre el otro.", "Esperamos que ninguém se dê conta que somos dois caldeirões mágicos, um sobre o outro.", "希望没人注意到我们是两个粘在一起的坩埚。", "希望沒人注意到我們是兩個粘在一起的坩堝。", "Мы надеемся никто не замечает, что мы два котла, поставленных друг на друга."));
			Rows.Add(new Alchemists_BubblesRow("cabriola_3", "We are not sure how are we alive, but we are grateful.", "No sabemos por qué estamos vivos, pero estamos agradecidos.", "Não sabemos porque estamos vivos, mas somos agradecidos.", "虽然不知道我们怎么会有生命，但是真的感恩。", "雖然不知道我們怎麼會有生命，但是真的感恩。", "Мы не уверены как мы выжили, но мы благодарны."));
			Rows.Add(new Alchemists_BubblesRow("juan_1", "I don't wanna be a salamander when I grow up.", "No quiero ser una salamandra cuando crezca.", "Não quero ser uma salamandra quando crescer.", "等我长大了可不想变成蝾螈。", "等我長大了可不想變成蠑螈。", "Не хочу становиться саламандрой когда вырасту."));
			Rows.Add(new Alchemists_BubblesRow("juan_2", "Regenerating limbs feels weird.", "Regenerar extremidades se siente chistoso.", "Regenerar membros dá uma sensação estranha.", "四肢能再生感觉真的很奇怪。", "四肢能再生感覺真的很奇怪。", "Регенерирующаяся конечность чувствует себя странно."));
			Rows.Add(new Alchemists_BubblesRow("juan_3", "I come from a land called Xochimilco.", "Vengo de una tierra llamada Xochimilco.", "Venho de uma terra chamada Xochimilco.", "我来自一片称为Xochimilco的土地。", "我來自一片稱為Xochimilco的土地。", "Я родом из края под названием Ксочимилко."));
			Rows.Add(new Alchemists_BubblesRow("sacha_1", "Even with 4 arms, stirring takes a long time.", "Batir toma mucho tiempo, ni con 4 brazos es más fácil.", "Mesmo com 4 braços, mexer toma muito tempo.", "即使用四条手臂，搅拌也需要很长时间。", "即使用四條手臂，攪拌也需要很長時間。", "Даже четырмя руками перемешивание занимает много времени."));
			Rows.Add(new Alchemists_BubblesRow("sacha_2", "I sleep hanging upside down.", "Duermo colgada de cabeza.", "Durmo pendurada de cabeça pra baixo.", "我喜欢倒挂着睡觉。", "我喜歡倒掛著睡覺。", "Я сплю подвешенный вниз головой, как летучая мышь."));
			Rows.Add(new Alchemists_BubblesRow("sacha_3", "My favorite snacks are flies... I don't expect you to understand. ", "Mi botana favorita son las moscas... No espero que entiendas.", "Meu lanche favorito são as moscas... Não espero que você me entenda.", "我最喜欢的零食是苍蝇，当然不用你理解。", "我最喜歡的零食是蒼蠅，當然不用你理解。", "Мой любимый перекус - мухосемки...я и не ожидал, что ты поймешь меня."));
			Rows.Add(new Alchemists_BubblesRow("flayme_1", "My body is made of flames, but I doesn't burn what I don't want to burn.", "Mi cuerpo está hecho de flamas pero no dañan lo que yo no quiero que dañen.", "Meu corpo é feito de chamas, mas não queima o que eu não quero queimar.", "虽然我的身体是由火焰做成的，但是我不会烧到我不想烧的东西。", "雖然我的身體是由火焰做成的，但是我不會燒到我不想燒的東西。", "Мое тело сделанно из огня, но я не горю потому что не хочу угореть."));
			Rows.Add(new Alchemists_BubblesRow("flayme_2", "Don't make me angry. I can cause a lot of damage.", "No me hagas enojar. Puedo causar mucho daño.", "Não me deixe irritado. Posso causar muito dano.", "不要惹我生气，我造出的灾难可不是盖的。", "不要惹我生氣，我造出的災難可不是蓋的。", "Не зли меня. Я могу нанести тонны урона."));
			Rows.Add(new Alchemists_BubblesRow("flayme_3", "I mostly eat firewood.", "Me alimento en su mayoría de leños.", "Eu me alimento de lenha na maior parte do tempo.", "我主要吃柴火。", "我主要吃柴火。", "В основном я ем огненную еду."));
			Rows.Add(new Alchemists_BubblesRow("chicho_1", "I come from a small town called \"Chilchota\".", "Vengo de un pequeño pueblo llamado \"Chilchota\".", "Venho de uma pequena cidade chamada \"Piraporinha\".", "我来自一个叫“Chilchota”的小镇。", "我來自一個叫“Chilchota”的小鎮。", "Я пришел из маленького городка, под названием Чилчота."));
			Rows.Add(new Alchemists_BubblesRow("chicho_2", "When nobody's looking, I drink a little bit of the mix that is in the cauldron.", "Cuando nadie está viendo, tomo un poquito de la mezcla del caldero. ", "Quando ninguém está vendo, tomo um pouquinho da mistura que está nesse caldeirão.", "没人发现的时候我会偷喝一点点坩埚里的合剂。", "沒人發現的時候我會偷喝一點點坩堝裡的合劑。", "Когда никто не видит я выпиваю немного микстурки из котла."));
			Rows.Add(new Alchemists_BubblesRow("chicho_3", "I'm getting really tired of worms, they are not tasty at all.", "Ya estoy bien cansado de los gusanos, no son nada ricos.", "Estou ficando bem cansado de minhocas, elas não têm gosto nenhum.", "我真的厌倦了虫子，它们根本不好吃。", "我真的厭倦了蟲子，它們根本不好吃。", "Я так устал от червяков, они совсем не вкусные."));
			Rows.Add(new Alchemists_BubblesRow("robberta_1", "I'm on a strict vegetarian diet, mostly carrots.", "Estoy en una dieta muy estricta, casi sólo zanahorias.", "Estou em uma dieta vegetariana restrita, basicamente só como cenouras.", "我是很严谨的素食主义者，主食胡萝卜。", "我是很嚴謹的素食主義者，主食胡蘿蔔。", "Я на жесткой веганской диете, ем только морковку."));
			Rows.Add(new Alchemists_BubblesRow("robberta_2", "I have 42 siblings!", "¡Tengo 42 hermanos!", "Tenho 42 irmãos!", "我有42个兄弟姐妹！", "我有42個兄弟姐妹！", "У меня 42 братьев и сестер!"));
			Rows.Add(new Alchemists_BubblesRow("robberta_3", "When I was accepted in Alchademy, I was so excited that I jumped right into the ceiling.", "Cuando me aceptaron en Alchademy me emocioné tanto que brinqué hasta pegar con el techo.", "Quando fui aceito na Alchademy, estava tão animado que pulei até o teto.", "当接到Alchademy的录取书时，我激动地跳到了天花板。", "當接到Alchademy的錄取書時，我激動地跳到了天花板。", "Когда меня приняли в Алхадемию я так обрадовался, что прыгнул прямо до потолка."));
			Rows.Add(new Alchemists_BubblesRow("skully_1", "I don't have meat in my bones!", "¡No tengo carne en mis huesos!", "Não tenho carne em meus ossos!", "我的骨头里没有肉！", "我的骨頭里沒有肉！", "У меня нет мяса в костях!"));
			Rows.Add(new Alchemists_BubblesRow("skully_2", "I like puzzles!", "¡Me gustan los acertijos!", "Gosto de quebra-cabeças!", "我喜欢解谜！", "我喜歡解謎！", "Я люблю пазлы!"));
			Rows.Add(new Alchemists_BubblesRow("skully_3", "I know Javier, we grew up together.", "Conozco a Javier, crecimos juntos.", "Conheço Javier, crescemos juntos.", "我认识Javier，我俩一起长大的。", "我認識Javier，我倆一起長大的。", "Я знаю Хавьера, мы выросли вместе."));
			Rows.Add(new Alchemists_BubblesRow("beatrice_1", "Where I come from, people dress like babies.", "De donde vengo la gente se viste como bebé.", "Da onde eu venho, as pessoas se vestem como bebês.", "在我的家乡人们的穿着像大号洋娃娃。", "在我的家鄉人們的穿著像大號洋娃娃。", "В землях, откуда я пришел, люди одеваются как младенцы."));
			Rows.Add(new Alchemists_BubblesRow("beatrice_2", "I love honey, I put it in my cereal every morning.", "Me gusta mucho la miel, le pongo a mi cereal todas las mañanas.", "Amo mel, coloco no meu cereal toda manhã.", "我最爱蜂蜜了，每天早上的麦片必放。", "我最愛蜂蜜了，每天早上的麥片必放。", "Я люблю мед, я добавляю его в мою кашку каждое утро."));
			Rows.Add(new Alchemists_BubblesRow("beatrice_3", "My favorite class here is potions. ", "Mi clase favorita es pociones.", "Minha aula favorita aqui é a de poções.", "这所学院我最喜欢的课程是魔药。", "這所學院我最喜歡的課程是魔藥。", "Зельеварение мой самый любимый предмет."));
			Rows.Add(new Alchemists_BubblesRow("lettuce_1", "I prefer local hydroponic lettuce.", "Prefiero la lechuga hidropónica local.", "Eu prefiro alface hidropônica.", "我更偏爱当地的水培莴苣。", "我更偏愛當地的水培萵苣。", "Я предпочитаю местный гидропонный салат."));
			Rows.Add(new Alchemists_BubblesRow("lettuce_2", "I don't really like to run.", "No me gusta nada correr.", "Não gosto de correr.", "我真心不喜欢跑步。", "我真心不喜歡跑步。", "На самом деле мне не нравится бегать."));
			Rows.Add(new Alchemists_BubblesRow("lettuce_3", "I'm studying as a hobby, I'm still not sure what I wanna do in life.", "Estudiar es mi hobby, todavía no sé qué quiero hacer con mi vida.", "Estou estudando como um hobby, não tenho certeza ainda o que quero fazer da vida.", "我只是作为爱好学习炼金术，仍不知道未来想做什么职业。", "我只是作為愛好學習煉金術，仍不知道未來想做什麼職業。", "Мое обучение - всего лишь хобби, я не знаю чем хочу заниматься в этой жизни."));
			Rows.Add(new Alchemists_BubblesRow("dravid_1", "OMG, Alchademy is the best!", "¡Dios mío, Alchademy es lo mejor!", "Meu Deus, Alchademy é o melhor!", "OMG，Alchademy最棒了！", "OMG，Alchademy最棒了！", "Божечкиии, Алхадемая лучшая!"));
			Rows.Add(new Alchemists_BubblesRow("dravid_2", "The other day I burped a little fire ball. It was great!", "El otro día eructé una bola de fuego, ¡estuvo increíble!", "Outro dia arrotei uma bola de fogo. Foi incrível!", "有一天我打嗝喷出了一个小火球，真是太帅了。", "有一天我打嗝噴出了一個小火球，真是太帥了。", "На днях я изрыгнула небольшой огненный шар. Это было круто!"));
			Rows.Add(new Alchemists_BubblesRow("dravid_3", "My scales are itchy. That means my wings are almost here! ", "Mis escamas me dan comezón. Eso significa que ya casi me salen las alas.", "Minhas escamas estão coçando. Isso significa que minhas asas estão quase saindo.", "我的鳞片发痒了，这代表翅膀马上就要长出来了。", "我的鱗片發癢了，這代表翅膀馬上就要長出來了。", "Мои чешуйки чешутся, это значит что крылья уже растут!"));
			Rows.Add(new Alchemists_BubblesRow("mortimer_1", "My face is like a screen that projects my expressions.", "Mi cara es como una pantalla que proyecta mis expresiones.", "Meu rosto é como uma tela que projeta minhas expressões.", "我的脸像屏幕一样投射我的表情。", "我的臉像屏幕一樣投射我的表情。", "Мои эмоции ты можешь увидеть на моем лицеэкране."));
			Rows.Add(new Alchemists_BubblesRow("mortimer_2", "The technology in my land is really advanced.", "La tecnología de mi tierra es muy avanzada. ", "A tecnologia na minha terra é muito avançada.", "在我的家乡科技是非常先进的。", "在我的家鄉科技是非常先進的。", "В моей стране очень развиты технологии."));
			Rows.Add(new Alchemists_BubblesRow("mortimer_3", "I'm more interested in the cultural side of alchemy.", "Estoy más interesado en el punto cultural de la alquimia.", "Estou mais interessado no lado cultural da alquimia.", "我对炼金术的文化方面更感兴趣。", "我對煉金術的文化方面更感興趣。", "Я больше заинтересован в культурной стороне алхимии."));
			Rows.Add(new Alchemists_BubblesRow("priscila_1", "My eyes can see it all.", "Mis ojos pueden verlo todo.", "Meus olhos podem ver tudo.", "我的眼睛可以看穿一切。", "我的眼睛可以看穿一切。", "Мои глаза видят все."));
			Rows.Add(new Alchemists_BubblesRow("priscila_2", "I wear the mark of the alchemist, I'm the chosen one!", "Tengo la marca del alquimista. ¡Soy la elegida!", "Tenho a marca do alquimista. Sou o escolhido!", "我有炼金术士的胎记，是被上天选中的骄子。", "我有煉金術士的胎記，是被上天選中的驕子。", "У меня есть метка алхимика, я избранный."));
			Rows.Add(new Alchemists_BubblesRow("priscila_3", "I believe in aliens. ", "Creo en los aliens.", "Acredito em aliens.", "我相信外星人是存在的。", "我相信外星人是存在的。", "Я верю в инопланетян."));
			Rows.Add(new Alchemists_BubblesRow("crecia_1", "Cats are the best!", "¡Los gatos son lo mejor!", "Os gatos são os melhores!", "猫咪最棒了！", "貓咪最棒了！", "Котики - лучшие!"));
			Rows.Add(new Alchemists_BubblesRow("crecia_2", "Cute cats, am I right?", "Gatitos lindos, ¿verdad?", "Gatos fofinhos, estou certo?", "真是可爱的猫咪，不是吗？", "真是可愛的貓咪，不是嗎？", "Милые котики, я прав?"));
			Rows.Add(new Alchemists_BubblesRow("crecia_3", "Who else love cats? I do!", "¿Quién más ama los gatos? ¡Yo sí!", "Quem mais ama gatos? Eu amo!", "还有谁爱猫？我爱！", "還有誰愛貓？我愛！", "Кто еще любит котиков? Я - обожаю!"));
			Rows.Add(new Alchemists_BubblesRow("aughosto_1", "I don't really eat. ", "Realmente no como. ", "Eu realmente não como.", "我真的不用吃饭。", "我真的不用吃飯。", "Мне не очень нравится кушать."));
			Rows.Add(new Alchemists_BubblesRow("aughosto_2", "I use my invisibility to hear what others are saying about me.", "Uso mi invisibilidad para escuchar lo que los demás dicen de mí.", "Eu uso a minha invisibilidade para escutar o que os outros falam de mim.", "利用隐身术来窃听别人说我什么。", "利用隱身術來竊聽別人說我什麼。", "Я становлюсь невидимым, когда хочу подслушать разговоры о себе."));
			Rows.Add(new Alchemists_BubblesRow("aughosto_3", "I really wish I could grow a beard.", "Me encantaría tener una barba.", "Eu adoraria poder ter uma barba.", "真希望我能长出胡子来。", "真希望我能長出鬍子來。", "Я бы хотел отпустить бороду."));
			Rows.Add(new Alchemists_BubblesRow("ramiro_1", "I have a special birthmark.", "Tengo una marca de nacimiento especial.", "Tenho uma marca de nascença especial.", "我有一个特别的胎记。", "我有一個特別的胎記。", "На мне есть особенное родимое пятно."));
			Rows.Add(new Alchemists_BubblesRow("ramiro_2", "I like shiny things.", "Me gustan las cosas brillantes.", "Gosto de coisas brilhantes.", "我喜欢闪亮的东西。", "我喜歡閃亮的東西。", "Я люблю блистяшки!"));
			Rows.Add(new Alchemists_BubblesRow("ramiro_3", "People always assume I'm a trickster. ", "Todos siempre asumen que soy un timador.", "As pessoas sempre assumem que eu sou um trapaceiro.", "人们总认为我是个骗子。", "人們總認為我是個騙子。", "Людям всегда кажется что я обманщик."));
			Rows.Add(new Alchemists_BubblesRow("dominic_1", "This is just a mask. ", "Sólo es una máscara. ", "É só uma máscara.", "这只是一个面具啦。", "這只是一個面具啦。", "Это просто маска."));
			Rows.Add(new Alchemists_BubblesRow("dominic_2", "I'm more interested in the medicinal part of the alchemy.", "Estoy más interesado en la parte medicinal de la alquimia.", "Sou mais interessado na parte medicinal da alquimia.", "我对炼金术中的医药部分更感兴趣。", "我對煉金術中的醫藥部分更感興趣。", "Мне очень интересна медецинская сторона алхимии."));
			Rows.Add(new Alchemists_BubblesRow("dominic_3", "I wear the crest of my family with honor.", "Visto la cresta de mi familia con orgullo.", "Visto a crista da minha família com orgulho.", "我一直引以为傲地佩戴着家族的冠冕。", "我一直引以為傲地佩戴著家族的冠冕。", "Я ношу фамильный гебр с гордостью!"));
			Rows.Add(new Alchemists_BubblesRow("pepe_1", "We are a really shy community.", "Somos una comunidad muy tímida.", "Somos uma comunidade muito tímida.", "我们是一个很害羞的群种。", "我們是一個很害羞的群種。", "Мы стесняшки и стесняемся общества."));
			Rows.Add(new Alchemists_BubblesRow("pepe_2", "When someone approaches us, we hide. ", "Cuando alguien se nos acerca nos escondemos.", "Quando alguém se aproxima de nós, nos escondemos.", "当有人接近时我们就会躲起来。", "當有人接近時我們就會躲起來。", "Мы прячемся, когда к нам кто-то приближаемся."));
			Rows.Add(new Alchemists_BubblesRow("pepe_3", "We don't really need food as you do.", "Nosotros no necesitamos comida como ustedes.", "Não necessitamos de comida como vocês.", "我们与你们不同，并不真正需要食物。", "我們與你們不同，並不真正需要食物。", "Нам не особо и нужна ваша еда."));
			Rows.Add(new Alchemists_BubblesRow("vinny_1", "Would be okay to drop my sister in the cauldron?", "¿Estará bien echar a mi hermana al caldero?", "Tudo bem soltar minha irmã no caldeirão?", "可以把我姐姐扔进坩埚里吗？", "可以把我姐姐扔進坩堝裡嗎？", "Можно я кину сестру в котел???"));
			Rows.Add(new Alchemists_BubblesRow("vinny_2", "Don't cry, brew!", "No llores, ¡mezcla!", "Não chore, mistura!", "不要哭，搅拌！", "不要哭，攪拌！", "Не реви, а пиво вари!"));
			Rows.Add(new Alchemists_BubblesRow("vinny_3", "If I get reincarnated... I wanna become a clam.", "Si reencarno, me gustaría ser una almeja.", "Se eu reencarnar, quero ser um mexilhão.", "下辈子如果能转世我想投胎成蛤蜊。", "下輩子如果能轉世我想投胎成蛤蜊。", "Я надеюсь что после смерти моя душа переселиться в огромного моллюска. "));
			Rows.Add(new Alchemists_BubblesRow("pandora_1", "I came all the way from China just to attend the famous Alchademy.", "Vengo desde China para estudiar en la famosa Alchademy.", "Venho lá da China para estudar na famosa Alchademy.", "我大老远从中国来就为到著名的炼金学院学习。", "我大老遠從中國來就為到著名的煉金學院學習。", "Я пересек весь Китай, чтобы оказаться здесь."));
			Rows.Add(new Alchemists_BubblesRow("pandora_2", "I love to sing while mixing.", "Me gusta cantar mientras mezclo.", "Gosto de cantar enquanto mexo.", "我喜欢在搅拌时唱歌。", "我喜歡在攪拌時唱歌。", "Я люблю напевать, помешивая котел. *Скр...скр..скр!*"));
			Rows.Add(new Alchemists_BubblesRow("pandora_3", "I love alchemy, very unpredictable, but satisfying.", "Me gusta mucho la alquimia, impredecible pero satisfactoria.", "Gosto muito de alquimia, imprevisível, mas satisfatório.", "我非常喜欢炼金术，结果难以预测但令人满足。", "我非常喜歡煉金術，結果難以預測但令人滿足。", "Люблю алхимию, такая непредсказуемая, но такая чарующая!"));
			Rows.Add(new Alchemists_BubblesRow("noir_1", "Stir... Stir the night away...", "Mezcla, mezcla hasta que la noche se acabe. ", "Mexa, mexa, até que a noite se acabe.", "搅拌吧！一直到长夜结束黎明将至。", "攪拌吧！一直到長夜結束黎明將至。", "Мешааать...мешааать...мешааать всю ночь на пролееет..."));
			Rows.Add(new Alchemists_BubblesRow("noir_2", "Hope something nice comes out of this.", "Espero que algo lindo salga como resultado.", "Espero que algo bom saia disso.", "希望能制作出不错的东西。", "希望能製作出不錯的東西。", "Надеюсь, что-то хорошее выйдет из этого."));
			Rows.Add(new Alchemists_BubblesRow("noir_3", "Mixing keeps me distracted.", "Mezclar me mantiene distraído.", "Mexer me mantém distraído.", "搅拌让我专注。", "攪拌讓我專注。", "Я становлюсь очень рассеянным от зельеварения."));
			Rows.Add(new Alchemists_BubblesRow("candy_1", "My hat is actually a fancy cotton candy cone!", "Mi sombrero está hecho de dulce.", "Meu chapéu é feito de algodão doce.", "我的帽子其实是个漂亮的棉花糖甜筒。", "我的帽子其實是個漂亮的棉花糖甜筒。", "Вообще-то моя шляпка - не шляпка! Это сахарная вата в виде конуса! "));
			Rows.Add(new Alchemists_BubblesRow("candy_2", "I was born from a cotton ball that fell into pastel pink candy!\n", "Nací de una bola de algodón que cayó sobre un pastel dulce. ", "Nasci de uma bola de algodão que caiu sobre um doce rosa pastel!", "我从棉花糖球内出生后掉进了淡粉色的糖果堆中。", "我從棉花糖球內出生後掉進了淡粉色的糖果堆中。", "Я появился на свет когда вата упала в розовую сахарную машину для приготовления сладкой ваты."));
			Rows.Add(new Alchemists_BubblesRow("candy_3", "I LOVE to eat candy!! Especially... Cotton candy!", "¡AMO comer dulce! Especialmente el algodón de azúcar.", "Eu AMO comer doce! Especialmente algodão doce!", "我大爱吃糖！尤其是棉花糖！", "我大愛吃糖！尤其是棉花糖！", "Обожаю сахарную вату! Вата вкусная, сладкая! Я ради сахарной ваты готова на все! Даже на воровство!"));
			Rows.Add(new Alchemists_BubblesRow("rubedo_1", "I have to pay attention. Would be troublesome to lose an arm or a leg.", "Tengo que poner atención. Sería una lástima que perdiera un brazo o una pierna.", "Tenho que prestar atenção. Seria péssimo perder um braço ou uma perna.", "我得小心，丢掉一条腿或胳膊可就麻烦了。", "我得小心，丟掉一條腿或胳膊可就麻煩了。", "Мне нужно быть внимательным! Будет проблематично без руки или ноги..."));
			Rows.Add(new Alchemists_BubblesRow("rubedo_2", "Can't wait to get my hooves on the philosopher's stone.", "No puedo esperar poner mis pezuñas en la piedra filosofal.", "Mal posso esperar para por meus cascos na pedra filosofal.", "已经迫不及待地想把蹄子放在魔法石上了。", "已經迫不及待地想把蹄子放在魔法石上了。", "Мне могу дождаться, когда философский камень окажется в моих копытах!"));
			Rows.Add(new Alchemists_BubblesRow("rubedo_3", "But he that dares not grasp the thorn should never crave the rose.", "El que no quiera tocar la espina no merece la rosa.", "Aquele que não ousa tocar no espinho, não merece a rosa.", "害怕玫瑰刺的话就不该想拥有玫瑰。", "害怕玫瑰刺的話就不該想擁有玫瑰。", "Хорошо что ты меня выбрал! Кто не рискует, тот не пьет шампаское!"));
			Rows.Add(new Alchemists_BubblesRow("toadto_1", "I'm kind of an artist, you know?", "Soy un artista, ¿sabías?", "Eu sou tipo um artista, sabia?", "我是个艺术家，知道吗？", "我是個藝術家，知道嗎？", "Я художник, я так вижу!"));
			Rows.Add(new Alchemists_BubblesRow("toadto_2", "I designed the heart-skull thing in my hat.", "Yo diseñé la cosa calavera corazón en mi sombrero.", "Eu desenhei a coisa de caveira e coração no meu chapéu.", "头上心形骷髅的帽子就是我的设计。", "頭上心形骷髏的帽子就是我的設計。", "Я был дизайнером черепа в виде сердца на моей шляпе."));
			Rows.Add(new Alchemists_BubblesRow("toadto_3", "My parents didn't let me study art :(", "Mis padres no me dejaron estudiar arte :(", "Meu pais não me deixaram estudar arte :(", "我的父母没同意我学习艺术。:(", "我的父母沒同意我學習藝術。 :(", "Мои родители не давали мне заниматься искусством :("));
			Rows.Add(new Alchemists_BubblesRow("bamby_1", "I express myself by hanging things on my antlers.", "Me expreso colgando cositas en mis astas. ", "Eu me expresso pendurando coisas nas minhas antenas.", "我用在犄角上挂东西的方式来表达情绪。", "我用在犄角上掛東西的方式來表達情緒。", "Я выражаю себя подвешиванием всяких штук на мои рога."));
			Rows.Add(new Alchemists_BubblesRow("bamby_2", "Green is my favorite color.", "Mi color favorito es el verde.", "Verde é a minha cor favorita.", "我最喜欢的颜色是绿色。", "我最喜歡的顏色是綠色。", "Я обожаю зеленый цвет."));
			Rows.Add(new Alchemists_BubblesRow("bamby_3", "I'm always happy :)", "Siempre estoy feliz :)", "Estou sempre feliz :)", "我总是很快乐。:)", "我總是很快樂。 :)", "Я всегда счастлив :)"));
			Rows.Add(new Alchemists_BubblesRow("paruro_1", "flutter, flutter, flutter", "aleteo, aleteo, aleteo", "palpitação, palpitação, palpitação", "扑，扑，扑", "撲，撲，撲", "брррр, брррр, брррр"));
			Rows.Add(new Alchemists_BubblesRow("paruro_2", "Float like a butterfly, sting like a bee.\n", "Flota como mariposa, pica como abeja.", "Flutua como uma borboleta, pica como uma abelha.", "像蝴蝶一样飞动，像蜜蜂一样蜇刺。", "像蝴蝶一樣飛動，像蜜蜂一樣蜇刺。", "Порхай, как бабочка, жаль, как пчела."));
			Rows.Add(new Alchemists_BubblesRow("paruro_3", "Do you feel the butterflies in your stomach? ", "¿Sientes las mariposas en tu estómago?", "Você sente as borboletas no seu estômago?", "胃里感觉像有蝴蝶扑动吗？", "胃裡感覺像有蝴蝶撲動嗎？", "Чувствуешь бабочек в своем животе?"));
			Rows.Add(new Alchemists_BubblesRow("crooky_1", "I'm half demon.", "Soy mitad demonio.", "Sou metade demônio.", "我是半魔。", "我是半魔。", "Я на половину демон."));
			Rows.Add(new Alchemists_BubblesRow("crooky_2", "Ugh, I hate doing this. We need a machine to do that for us.", "Ugh, no me gusta hacer esto. Necesitamos una máquina que lo haga por nosotros.", "Ugh, odeio fazer isto. Precisamos de uma máquina que faça por nós.", "唉，我讨厌搅拌。我们需要一台机器来代做。", "唉，我討厭攪拌。我們需要一台機器來代做。", "Феее, ненавижу это. Нам бы автоматизировать этот процесс."));
			Rows.Add(new Alchemists_BubblesRow("crooky_3", "I prefer technology. ", "Prefiero la tecnología.", "Prefiro tecnologia.", "我更偏爱科技。", "我更偏愛科技。", "Я предпочитаю технологии."));
			Rows.Add(new Alchemists_BubblesRow("abby_1", "It's so bright up here. How can you see?", "Es un brillante aquí arriba. ¿Cómo pueden ver?", "Está tão claro aqui em cima. Como você consegue ver?", "这里这么明亮，你是怎么看见我的？", "這裡這麼明亮，你是怎麼看見我的？", "Боже, как ярко! Ты что-то видишь?"));
			Rows.Add(new Alchemists_BubblesRow("abby_2", "Please don't poke my lantern...", "Por favor, no toques mi lámpara.", "Por favor, não cutuque a minha lanterna...", "请不要捅我的灯......", "請不要捅我的燈......", "Только не трогай мой фонарь!"));
			Rows.Add(new Alchemists_BubblesRow("abby_3", "My last name? It's Scylla.", "¿My apellido? Es Scylla.", "Meu sobrenome? É Scylla.", "我姓什么？斯黛拉。", "我姓什麼？斯黛拉。", "Моя фамилия? Сцилла."));
			Rows.Add(new Alchemists_BubblesRow("oinkers_1", "Have you had any food today?", "¿Ya comiste algo hoy?", "Você comeu alguma coisa hoje?", "你今天吃了啥？", "你今天吃了啥？", "Ты что-то кушал сегодня?"));
			Rows.Add(new Alchemists_BubblesRow("oinkers_2", "I hope this turns into something delicious...", "Espero que esto se vuelva algo delicioso...", "Espero que isto se torne algo gostoso...", "我希望这能变成好吃的东西...", "我希望這能變成好吃的東西...", "Я надеюсь получится что-то вкусненькое."));
			Rows.Add(new Alchemists_BubblesRow("oinkers_3", "When in doubt, OINK!", "Cuando haya duda, ¡OINK!", "Quando estiver em dúvida, OINK!", "如有疑问，OINK！", "如有疑問，OINK！", "Хрюкай и не сомневайся!"));
			Rows.Add(new Alchemists_BubblesRow("allidile_1", "Adding ingredients is like creating synergy!", "Agregar ingredientes es como crear sinergía. ", "Adicionar ingredientes é como criar sinergia.", "加入配料就好像在创造协同效应一样！", "加入配料就好像在創造協同效應一樣！", "Добавление игредиентов, это как создание взаимодействия!"));
			Rows.Add(new Alchemists_BubblesRow("allidile_2", "I like visiting swamps to go swimming.", "Me gusta visitar pantanos para nadar.", "Gosto de visitar pântanos para nadar.", "我喜欢到沼泽游泳。", "我喜歡到沼澤游泳。", "Люблю скупнуться в болоте!"));
			Rows.Add(new Alchemists_BubblesRow("allidile_3", "Rain is nice. It makes my scales so shiny!", "Me gusta la lluvia. Hace que mis escamas se vean brillantes. ", "Gosto de chuva. Deixa as minhas escamas brilhantes!", "我喜欢雨水，它们使我的鳞片看起来闪闪发亮。", "我喜歡雨水，它們使我的鱗片看起來閃閃發亮。", "Дождь это круто. Мои весы так блестят после дождя!"));
			Rows.Add(new Alchemists_BubblesRow("ogg_1", "Ogg thinks this mixture smells better than mom's cooking.", "Ogg piensa que la mezcla huele mejor que lo que hace mamá.", "Ogg acha que esta mistura cheira melhor que a comida da mamãe.", "奥格觉得这气味比妈妈的菜好闻。", "奧格覺得這氣味比媽媽的菜好聞。", "Мммм, Огг думает, что это будет даже получше чем мамина стряпня!"));
			Rows.Add(new Alchemists_BubblesRow("ogg_2", "Ogg will be the first of my kind to graduate Alchademy!", "Ogg será el primero de su especie en graduarse de Alchademy.", "Ogg será o primeiro de sua espécie a se formar na Alchademy.", "奥格将是族里最先在炼金学院毕业的人。", "奧格將是族裡最先在煉金學院畢業的人。", "Огг будет первым из своего вида, кто закончит Алхадемию!"));
			Rows.Add(new Alchemists_BubblesRow("ogg_3", "One day you might be as undumb as Ogg.", "Tal vez un día logres ser tan no tonto como Ogg.", "Um dia, talvez, você seja tão não-tonto quanto Ogg.", "也许有一天你会像奥格一样变得不那么笨了。", "也許有一天你會像奧格一樣變得不那麼笨了。", "Когда-нибудь ты станешь таким же умным как Огг!"));
			Rows.Add(new Alchemists_BubblesRow("runnie_1", "Suffering is a wonderful thing... ehe", "El sufrimiento es una cosa increíble... jeje", "Sofrimento é uma coisa incrível... hehe", "痛苦真是一件美妙的事情......诶嘿", "痛苦真是一件美妙的事情......誒嘿", "Страдания прекрастны...да..."));
			Rows.Add(new Alchemists_BubblesRow("runnie_2", "Maybe this potion will finally make me happy.", "Tal vez esta poción me haga feliz.", "Talvez esta poção me faça feliz, finalmente.", "也许这剂魔药终可以让我开心起来。", "也許這劑魔藥終可以讓我開心起來。", "Может быть это зелье сделает меня счастливым."));
			Rows.Add(new Alchemists_BubblesRow("runnie_3", "I like to doodle melancholic stuff, cause life is sad.", "Me gusta dibujar cosas melancólicas, porque la vida es triste.", "Gosto de desenhar coisas melancólicas, porque a vida é triste.", "我喜欢画些伤春悲秋的东东，因为人生可真是忧愁啊。", "我喜歡畫些傷春悲秋的東東，因為人生可真是憂愁啊。", "Мне нравится рисовать что-то готичное, потому что в жизни так много грусти..."));
		}
	
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow row = null;
			try
			{
				row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return row;
		}
	
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow row = null;
			try
			{
				row = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException err)
			{
				Debug.LogError(in_RowID + " not found: " + err.Message);
			}
			return row;
		}
	
		public Alchemists_BubblesRow GetRow(rowIds in_RowID)
		{
			Alchemists_BubblesRow row = null;
			try
			{
				row = Rows[(int)in_RowID];
			}
			catch (System.Collections.Generic.KeyNotFoundException err)
			{
				Debug.LogError(in_RowID + " not found: " + err.Message);
			}
			return row;
		}
	
		public Alchemists_BubblesRow GetRow(string in_RowString)
		{
			Alchemists_BubblesRow row = null;
			try
			{
				row = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return row;
		}
		class NestedAlchemists_Bubbles
		{
			static NestedAlchemists_Bubbles() { }
	
			// Assign the instance
			internal static readonly Alchemists_Bubbles instance = new Alchemists_Bubbles();
		}
	
		public static Alchemists_Bubbles Instance
		{
			get
			{
				return NestedAlchemists_Bubbles.instance;
			}
		}
	}
	// -- end GENERATED CLASS --
}
