/*
 * Holds a fixed table of 46 rows, each with a short code, two numeric fields, a number pair, an
 * English name and one description in English, Spanish, Portuguese, Simplified Chinese,
 * Traditional Chinese and Russian. The rows are built once, in the private constructor, when the
 * nested holder class is first used through Instance. Lookups turn a rowIds value, or a string
 * parsed into one, into an integer index into Rows. They depend on the enum order, the rowNames
 * order and the order of the Rows.Add calls all matching: the value of each enum member is the
 * position of its row.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using Google2u;
using UnityEngine;
namespace Google2u
{
	/// <summary>
	/// Sealed singleton that implements IGoogle2uDB, so callers can fetch rows either as the
	/// general IGoogle2uRow through GetGenRow or as the concrete Book_1Row through GetRow. The
	/// private constructor and the nested holder mean the single instance can only be reached
	/// through Instance.
	/// </summary>
	public sealed class Book_1 : IGoogle2uDB
	{
		/// <summary>
		/// Members take implicit values from 0 in declaration order, and that value is used
		/// directly as the list index in every lookup. Inserting, removing or reordering a member
		/// without moving the matching Rows.Add call and rowNames entry makes lookups return the
		/// wrong row.
		/// </summary>
		public enum rowIds : int
		{
			/// <summary>
			/// Value 0, so Rows[0], the first row added in the constructor. The three a members
			/// occupy indices 0 to 2.
			/// </summary>
			a1,
			a2,
			a3,
			/// <summary>
			/// The b members start at value 3 because three a members come before them. For
			/// example, b1 is 3, b10 is 12 and b43 is 45, which gives 46 members in all.
			/// </summary>
			b1,
			b2,
			b3,
			b4,
			b5,
			b6,
			b7,
			b8,
			b9,
			b10,
			b11,
			b12,
			b13,
			b14,
			b15,
			b16,
			b17,
			b18,
			b19,
			b20,
			b21,
			b22,
			b23,
			b24,
			b25,
			b26,
			b27,
			b28,
			b29,
			b30,
			b31,
			b32,
			b33,
			b34,
			b35,
			b36,
			b37,
			b38,
			b39,
			b40,
			b41,
			b42,
			/// <summary>
			/// Last member, value 45. It must stay in step with the last Rows.Add call, which adds
			/// row index 45.
			/// </summary>
			b43,
		}
		/// <summary>
		/// Holds the same 46 codes as rowIds, in the same order, so rowNames[i] is the name of the
		/// enum member whose value is i. For example, rowNames[3] is "b1". An edit to the enum
		/// needs the same edit here to keep the two aligned.
		/// </summary>
		public string[] rowNames = {
									"a1",
									"a2",
									"a3",
									"b1",
									"b2",
									"b3",
									"b4",
									"b5",
									"b6",
									"b7",
									"b8",
									"b9",
									"b10",
									"b11",
									"b12",
									"b13",
									"b14",
									"b15",
									"b16",
									"b17",
									"b18",
									"b19",
									"b20",
									"b21",
									"b22",
									"b23",
									"b24",
									"b25",
									"b26",
									"b27",
									"b28",
									"b29",
									"b30",
									"b31",
									"b32",
									"b33",
									"b34",
									"b35",
									"b36",
									"b37",
									"b38",
									"b39",
									"b40",
									"b41",
									"b42",
									"b43",
								};
		/// <summary>
		/// Filled only by the constructor, in enum order. The list is public and mutable, and every
		/// lookup indexes it by position. Any later Add, Remove or Insert by other code would shift
		/// which row a given rowIds value returns.
		/// </summary>
		public List<Book_1Row> Rows = new List<Book_1Row> { };
		/// <summary>
		/// Adds the rows in the exact order of the rowIds members, so the third argument of each
		/// row (for example "3" for b1 or "45" for b43) equals its own list index. Private, so the
		/// instance held by NestedBook_1 is the only one, and this body runs once, on first access
		/// to Instance.
		/// </summary>
		private Book_1()
		{
			// Argument order for every row is: the code matching the enum member, a second numeric
			// field, the row's own index, a comma-separated number pair, the English name, then
			// the description in English, Spanish, Portuguese, Simplified Chinese, Traditional
			// Chinese and Russian. All values are passed as strings, and no parsing happens here.
			// The a rows carry "0" in the second field and "-1,-1" as the pair.
			Rows.Add(new Book_1Row("a1", "0", "0", "-1,-1", "Fire Blood", "Dragon blood captured in fire. It can never be extinguished.", "Sangre de dragón atrapada en fuego. Su flama nunca se apaga.", "Sangue de dragão capturado no fogo. Sua chama nunca se apaga.", "火焰包裹的龙血，火苗永远不会熄灭。", "火焰包裹的龍血，火苗永遠不會熄滅。", "Кровь дракона охвачена огнем, который не может быть погашен."));
			Rows.Add(new Book_1Row("a2", "0", "1", "-1,-1", "Weed Lips", "Don't get distracted around them, they tend to be a little kissy.", "No te distraigas alrededor de ellas, pueden llegar a robarte un beso.", "Não se distraia perto deles. eles podem te roubar um beijo.", "在它们周围可别分心，没准会被强吻哦。", "在它們周圍可別分心，沒準會被強吻哦。", "Будь на чеку рядом с ними, у них есть склонность к поцелуйчикам."));
			Rows.Add(new Book_1Row("a3", "0", "2", "-1,-1", "Orc Berries", "In Orc Country, berries bite you.", "En el país de los orcos, las bayas te muerden a ti.", "No país dos orcs, as frutinhas te mordem.", "在兽人国，浆果是会咬人的。", "在獸人國，漿果是會咬人的。", "В стране орков ягоды кусаются."));
			// First b row, index 3. From here on the pair holds two non-negative numbers. In every
			// b row the first number is lower than the second, and both are lower than the row's
			// own index. Here that is 0 and 1, both below 3.
			Rows.Add(new Book_1Row("b1", "1", "3", "0,1", "Fairy Water ", "We are still not sure how fairies make this, but it has exceptional properties in the kitchen.", "Aún no estamos seguros cómo las hadas hacen esta agua, pero tiene propiedades excepcionales en la cocina.", "Não temos certeza como as fadas fazem essa água, mas ela tem propriedades excepcionais na cozinha.", "精灵们制作它的方法依然是谜，但用来烹调真是极品。", "精靈們製作它的方法依然是謎，但用來烹調真是極品。", "Мы до сих пор не уверенны как феи делают эту воду, но она незаменима на кухне. "));
			Rows.Add(new Book_1Row("b2", "1", "4", "0,2", "Bloody Fang", "It's the main ingredient in most of the spells that have to do with violence.", "Es el ingrediente principal en la mayoría de los hechizos relacionados con violencia.", "É o ingrediente principal na maioria dos feitiços relacionados com violência.", "大多数与暴力有关魔法的主要成分。", "大多數與暴力有關魔法的主要成分。", "Главный ингредиент в большинстве заклинаний, которые имеют отношение к насилию."));
			Rows.Add(new Book_1Row("b3", "1", "5", "1,2", "Poison Eyes", "Curiously enough, if it is cooked right, it loses all the poison.", "Curiosamente, si lo cocinas bien, pierde todas sus propiedades venenosas.", "Curiosamente, se você o cozinhar bem, perde todas as propriedades venenosas.", "如果好好烹煮的话，毒性可以完全去除。", "如果好好烹煮的話，毒性可以完全去除。", "Как ни странно, если оно приготовлено правильно, оно теряет весь яд."));
			// The second field steps from "1" (b1 to b3) to "2" at this row. Across the table it
			// never decreases: "0" for the a rows, "1" for b1 to b3, "2" for b4 to b11 and "3" for
			// b12 to b43.
			Rows.Add(new Book_1Row("b4", "2", "6", "0,3", "Crystal Dust", "Created by the Nymphs, this crystal is highly praised as a decoration for weapons.", "Creado por las ninfas, este cristal es muy usado como decoración de armas.", "Criado pelas ninfas, este cristal é muito utilizado como decoração de armas.", "由仙女们创造的水晶常被用于装饰武器。", "由仙女們創造的水晶常被用於裝飾武器。", "Созданный нимфами, этот кристалл высоко ценится в качестве украшения для оружия."));
			Rows.Add(new Book_1Row("b5", "2", "7", "0,5", "Floaty Eye", "A common and obnoxious creature that can be found in almost all adventures.", "Una criatura común y enfadosa que puede ser encontrada en casi todas las aventuras.", "Uma criatura comum e abominável que pode ser encontrada em quase todas as aventuras.", "常见的令人讨厌的生物，几乎在所有的冒险故事中都会出现。", "常見的令人討厭的生物，幾乎在所有的冒險故事中都會出現。", "Распространенное и неприятное творение, которое можно найти практически во всех приключениях."));
			Rows.Add(new Book_1Row("b6", "2", "8", "1,4", "Biteyshroom", "Close to extinction because young alchemists wear them as hats.", "Están muy cerca de la extinción porque los alquimistas jóvenes los usan como sombreros.", "Estão muito próximos de serem extintos porque os jovens alquimistas os usam como chapéus.", "因为年轻的炼金术士喜欢把它们作为帽子而频临灭绝。", "因為年輕的煉金術士喜歡把它們作為帽子而頻臨滅絕。", "Почти на грани исчезновения, потому что молодые алхимики носят их в качестве головных уборов."));
			Rows.Add(new Book_1Row("b7", "2", "9", "2,3", "Clay Mortar", "Part of the basic tools you need as an alchemist. ", "Una herramienta básica para cualquier alquimista.", "Uma ferramenta básica para qualquer alquimista.", "炼金术士的基本材料之一。", "煉金術士的基本材料之一。", "Часть основных инструментов, необходимых для алхимика."));
			Rows.Add(new Book_1Row("b8", "2", "10", "2,5", "Eye Fly", "They have a mobile head, with a pair of large compound eyes, and mouth parts designed for biting and sucking.", "Tienen una cabeza móvil con un gran par de ojos compuestos y partes bucales diseñadas para morder y succionar.", "Eles têm uma cabeça móvel com um grande par de olhos compostos e partes da boca desenhadas para morder e sugar.", "它们有一个抖动的脑袋，一对大复眼和一张用来撕咬和吮吸的嘴。", "它們有一個抖動的腦袋，一對大復眼和一張用來撕咬和吮吸的嘴。", "У них подвижная голова с парой огромных и сложных глаз и ротовой полостью, предназначенной для сосания и кусания."));
			Rows.Add(new Book_1Row("b9", "2", "11", "3,4", "Blood Leech", "The majority of leeches live in freshwater environments, used in medicine to remove blood from patients.", "La mayoría de las sanguijuelas viven en agua dulce, se usan en la medicina para quitarle sangre a los pacientes.", "A maioria das sanguesugas moram na água doce, são utilizadas na medicina para remover sangue de pacientes.", "大多数水蛭生活在淡水环境中，在医学中用于除去患者的血液。", "大多數水蛭生活在淡水環境中，在醫學中用於除去患者的血液。", "Большинство пиявок живут в пресноводной среде и используются в медицине для удаления крови у пациентов."));
			Rows.Add(new Book_1Row("b10", "2", "12", "3,5", "Gilly Salad", "This plant has some features that look like a face to scare predators. Also, rich in fiber.", "Esta planta tiene un diseño que parece una cara que le sirve para ahuyentar depredadores. También tiene mucha fibra.", "Esta planta tem um desenho que se parece com um rosto que serve para assustar os predadores. Também é muito rica em fibra.", "这种植物看起来有一张可以吓唬捕食者的脸，另外富有丰富的纤维。", "這種植物看起來有一張可以嚇唬捕食者的臉，另外富有豐富的纖維。", "Это растение имеет некоторые физиологические особенности, которые выглядят как лица, чтобы отпугнуть хищников. Богаты клетчаткой."));
			Rows.Add(new Book_1Row("b11", "2", "13", "4,5", "Fossileye", "Nobody knows what creature this eye belongs to, but it must have been enormous.", "Nadie sabe con exactitud a qué criatura le pertenece este ojo, pero debió ser enorme.", "Ninguém sabe exatamente a que criatura esse olho pertence, mas devia ser enorme.", "没人知道这只眼睛曾属于什么生物，但那东西肯定超级巨大。", "沒人知道這隻眼睛曾屬於什么生物，但那東西肯定超級巨大。", "Все еще не уверены какому существу принадлежал этот глаз, но мы можем точно сказать что существо было огромным."));
			// First row whose second field is "3". All remaining rows through b43 keep that value.
			// The pair "0,6" refers to numbers below this row's index of 14, as the pair rule
			// above states.
			Rows.Add(new Book_1Row("b12", "3", "14", "0,6", "Crystalized Apple", "Room temperature makes this apple freeze. Fantastic fruit for smoothies.", "Esta manzana se congela a temperatura ambiente. Es perfecta para jugos.", "Esta maçã se congela em temperatura ambiente. É perfeita para sucos.", "室温使这个苹果冻结。用来榨汁最好了。", "室溫使這個蘋果凍結。用來榨汁最好了。", "Это яблоко замерзает при комнатной температуре. Фантастический фрукт для коктейлей."));
			Rows.Add(new Book_1Row("b13", "3", "15", "0,7", "Tiny Demon ", "Mischievous creature that likes to prank alchemists. ", "Criatura traviesa que le encanta hacerle bromas a los alquimistas.", "Criatura maliciosa que adora fazer brincadeiras com os alquimistas.", "淘气爱恶作剧的小生物，最喜欢捉弄炼金术士。", "淘氣愛惡作劇的小生物，最喜歡捉弄煉金術士。", "Озорное существо, которое любит подшучивать над алхимиками."));
			Rows.Add(new Book_1Row("b14", "3", "16", "0,11", "Fire Larva", "Their fire is just aesthetic, it doesn't burn.", "El fuego que tiene es sólo estético, no puede quemar.", "O fogo é apenas estético, não queima.", "它的火焰只是装饰用，烧不着的。", "它的火焰只是裝飾用，燒不著的。", "Этот огонь просто для эстетики, он не горит."));
			Rows.Add(new Book_1Row("b15", "3", "17", "0,12", "Unicorn Eggs", "Unicorns are legendary creatures that have been described since antiquity as a beast with a large, pointed, spiraling horn projecting from its forehead. They don't lay eggs. ", "Los unicornios son criaturas legendarias que han sido descritas como bestias con un cuerno grande en la frente. Los unicornios no no ponen huevos.", "Os unicórnios são criaturas lendárias que têm sido descritas como bestas com um chifre longo na testa. Eles não botam ovos.", "独角兽是传说中的生物，在远古被描述为额头中有一尖锐螺旋角的野兽。它们是不会下蛋的。", "獨角獸是傳說中的生物，在遠古被描述為額頭中有一尖銳螺旋角的野獸，它們是不會下蛋的。", "Единороги - легендарные существа, которые были описаны в глубокой древности, как животные с большим заостренным спиралевидным рогом, выросшим из лба. Они не откладывают яйца."));
			Rows.Add(new Book_1Row("b16", "3", "18", "0,13", "Flame-eater", "This creature can get all its nutrients from only eating fire.", "Esta criatura puede conseguir todos los nutrientes necesarios de sólo comer fuego.", "Esta criatura pode obter todos os seus nutrientes apenas comendo fogo.", "这个生物可以从火焰中吸取一切所需的养分。", "這個生物可以從火焰中吸取一切所需的養分。", "Это существо может получить питательные вещества только из огоня."));
			Rows.Add(new Book_1Row("b17", "3", "19", "1,10", "Pixie Cat", "Its cuteness makes it one of the most desirable pets in the alchemy world.", "Es tan lindo que todos lo quieren tener como mascota.", "É tão fofo que todos querem ter como animal de estimação.", "在炼金术界中梦寐以求的可爱宠物之一。", "在煉金術界中夢寐以求的可愛寵物之一。", "Его остроумие делает его одним из самых желанных домашних животных в мире алхимии."));
			Rows.Add(new Book_1Row("b18", "3", "20", "1,13", "Baobab Sprout", "The baobab tree is known as the tree of life, with good reason. It can provide shelter, clothing, food, and water.", "El árbol baobab es conocido como el árbol de la vida, con justa razón. Puede proveer refugio, ropas, comida y agua.", "O baobá é conhecido como a árvore da vida, com razão. Pode fornecer refúgio, roupas, comida e água.", "猴面包树也被称为生命之树是有理由的，它可以提供庇护，衣服，食物和水。", "猴麵包樹也被稱為生命之樹是有理由的，它可以提供庇護，衣服，食物和水。", "Баобаб не просто так назван древом жизни. Он может предоставить кров, одежду, пищу и воду."));
			Rows.Add(new Book_1Row("b19", "3", "21", "2,11", "Trilamander", "Unique among vertebrates, they are capable of regenerating lost limbs, as well as other damaged parts of their bodies.", "Única entre los vertebrados, es capaz de regenerar extremidades y otras partes de su cuerpo.", "Única entre os vertebrados, é capaz de regenerar extremidades e outras partes do seu corpo.", "脊椎动物中独一无二的，它们能够再生失去的肢体，以及身体的其他受损部位。", "脊椎動物中獨一無二的，它們能夠再生失去的肢體，以及身體的其他受損部位。", "Уникальны среди позвоночных. Они способны к регенерации утраченных конечностей, а также других поврежденных частей тела."));
			Rows.Add(new Book_1Row("b20", "3", "22", "3,7", "Icycool", "These fairy-like creatures can't survive in temperatures above 15 C.", "Este criatura tipo hada no puede sobrevivir en temperaturas arriba de los 15 C. ", "Estas criaturas parecidas com fadas não conseguem sobreviver em temperaturas acima dos 15 ºC.", "这些精灵般的生物在15℃以上的温度中无法生存。", "這些精靈般的生物在15℃以上的溫度中無法生存。", "Эти сказочные существа не могут выжить при температуре выше 15 ° С."));
			Rows.Add(new Book_1Row("b21", "3", "23", "3,9", "Depression", "Causes instant depression when ingested. It is forbidden to use against other alchemists. Depression is no joke.", "Causa depresión instantánea al ser ingerida. Su uso contra otros alquimistas está prohibido. La depresión no es ninguna broma.", "Causa depressão instantânea ao ser ingerida. Seu uso contra outros alquimistas está proibido. Depressão não é brincadeira.", "摄入后会立时引起抑郁反映，因此禁止对其他炼金术士使用。抑郁症可不是开玩笑的。", "攝入後會立時引起抑鬱反映，因此禁止對其他煉金術士使用。抑鬱症可不是開玩笑的。", "Вызывает мгновенную депрессию при попадании в организм. Запрещено использовать против других алхимиков. Депрессия - не шутка."));
			Rows.Add(new Book_1Row("b22", "3", "24", "3,13", "Diamondfolk Baby", "The Diamondfolk are almost always used as decorations. It is illegal to buy or sell them but you can always find them in the black market.", "Casi siempre usan a la gente diamante como decoración. Es ilegal comprarlos o venderlos pero siempre los puedes encontrar en el mercado negro.", "Quase sempre usam o povo diamante como decoração. É ilegal compra-los ou vende-los mas você sempre pode encontra-los no mercado negro.", "钻石人一般用于装饰。虽然它的买卖已被禁止，但是在黑市上总能找到。", "鑽石人一般用於裝飾。雖然它的買賣已被禁止，但是在黑市上總能找到。", "Почти всегда используются в качестве украшения. Покупать и продавать их незаконно, но вы всегда можете найти их на черном рынке."));
			Rows.Add(new Book_1Row("b23", "3", "25", "4,6", "Crystal-bird Sword", "Bird people are considered some of the best warriors in the world. You can always tell when a weapon was crafted by them.", "La gente ave son considerados uno de los mejores guerreros. Es muy claro cuando una arma fue hecha por ellos.", "O povo pássaro é considerado um dos melhores guerreiros do mundo. Você consegue distinguir facilmente uma arma que foi feita por eles.", "鸟人被誉为世界上最好的战士之一。它们制造的武器可是独一无二的。", "鳥人被譽為世界上最好的戰士之一。它們製造的武器可是獨一無二的。", "Птицелюди считаются одними из лучших воинов в мире. Вы всегда можете сказать, какое оружие было создано ими."));
			Rows.Add(new Book_1Row("b24", "3", "26", "4,11", "Tongue of the Ancients", "Incredible magical object that lets the wearer speak in several forgotten languages.", "Si vistes este increíble objeto mágico ganas la habilidad de hablar en varias lenguas olvidadas.", "Se vestir este objeto mágico incrível você ganha a habilidade de falar várias linguas esquecidas.", "令人难以置信的魔法物件，让佩戴者可以习得好几种已被遗忘的语言。", "令人難以置信的魔法物件，讓佩戴者可以習得好幾種已被遺忘的語言。", "Невероятный магический объект, который позволяет владельцу говорить на нескольких забытых языках."));
			Rows.Add(new Book_1Row("b25", "3", "27", "5,6", "Future-seeing Pearl", "The go-to accessory for most of the witches that earn a living predicting the future. It is still unknown if the thing actually works.", "El accesorio base de casi todas las brujas que se ganan la vida prediciendo el futuro. No se sabe si realmente funciona.", "O acessório base de quase todas as bruxas que ganham a vida prevendo o futuro. Não dá pra saber se realmente funciona.", "大多数以预言谋生的女巫的必备品。就是不知道是否真的有用。", "大多數以預言謀生的女巫的必備品。就是不知道是否真的有用。", "Является аксессуаром для большинства ведьм, которые зарабатывают на жизнь предсказывая будущее. До сих пор неизвестно, работает ли вещь на самом деле."));
			Rows.Add(new Book_1Row("b26", "3", "28", "5,10", "Plantfolk Child", "These creatures have the ability to spit seeds and magic bubbles at their enemies through their cylindrical mouths.", "Estas criaturas tienen la habilidad de escupir semillas y burbujas mágicas a sus enemigos a través de sus bocas cilíndricas.", "Estas criaturas têm a habilidade de escupir sementes e bolhas mágicas em seus inimigos através de suas bocas cilíndricas.", "这种生物有能向敌人从圆柱形嘴中吐种子和魔法泡泡的能力。", "這種生物有能向敵人從圓柱形嘴中吐種子和魔法泡泡的能力。", "Эти существа обладают способностью плеваться семенами и магическими пузырями в врагов своим цилиндрическим ртом."));
			Rows.Add(new Book_1Row("b27", "3", "29", "6,8", "Kong Calyx", "This calyx is used in the most important rituals amongst the apes.", "Los simios usan este cáliz en sus rituales más importantes.", "Este cálice é utilizado nos rituais mais importantes entre os macacos.", "猿类会在重要的仪式中用到此圣杯。", "猿類會在重要的儀式中用到此聖杯。", "Эта чашечка используется для самых важных ритуалов у обезьян."));
			Rows.Add(new Book_1Row("b28", "3", "30", "6,9", "Minor Mirror", "A small window to other worlds. Used mostly as a communicator between alchemists. ", "Una pequeña ventana a otros mundos. Se usa como un comunicador entre alquimistas.", "Uma pequena janela para outros mundos. Usado como um comunicador entre os alquimistas.", "可以联系其它世界的小窗口。主要用于炼金术士之间的沟通。", "可以聯繫其它世界的小窗口。主要用於煉金術士之間的溝通。", "Небольшое окно в другие миры. В основном, используется в качестве коммуникатора между алхимиками."));
			Rows.Add(new Book_1Row("b29", "3", "31", "6,12", "Crystal Comb", "A toothed device used for styling, cleaning and managing complicated hair.", "Un dispositivo dentado usado para dar estilo. Limpia y maneja el cabello complicado.", "Um dispositivo dentado usado para estilizar, limpar e domar cabelos complicados.", "一种齿形用于造型的装置。可以清洁和管理复杂的头发。", "一種齒形用於造型的裝置。可以清潔和管理複雜的頭髮。", "Устройство с зубчиками для придания стиля, чистки и укладки волос."));
			Rows.Add(new Book_1Row("b30", "3", "32", "7,10", "Big-eye Leech", "The big eye in its head is there to make predators think it's looking at them, because it is vulnerable when eating.", "El ojo que tiene en su espalda le sirve para que los depredadores crean que los está viendo. Es muy vulnerable cuando come.", "O olho grande em sua cabeça está lá para fazer com que os predadores pensem que está olhando para eles, porque é vulnerável enquanto está comendo.", "背部的眼睛让捕食者们以为已经被它发现了。吃东西的时候非常没有防御力。", "背部的眼睛讓捕食者們以為已經被它發現了。吃東西的時候非常沒有防禦力。", "Большой глаз на голове нужен для того, чтобы заставить хищников думать, будто он постоянно смотрит на них. Это обеспечивает безопасность во время трапезы."));
			Rows.Add(new Book_1Row("b31", "3", "33", "7,11", "Suspicious Lizard", "The name of this creature was a joke based on how it looks. It actually trusts to a fault. There are not that many left in the world.", "El nombre de esta criatura es una broma basada en cómo se ve. Esta lagartija confía demasiado. Por eso ya no quedan muchas en el mundo.", "O nome desta criatura foi uma piada com base em como se parece. Este lagarto confia facilmente nos outros, por isso já não há muitos no mundo.", "这只生物的名字是由它的外观来命名的玩笑。其实因为它本性的轻信几近灭绝。", "這只生物的名字是由它的外觀來命名的玩笑。其實因為它本性的輕信幾近滅絕。", "Название этого существа это всего лишь шутка по поводу его внешнего вида. На самом деле, он катастрофически наивен. Исчезающий вид."));
			Rows.Add(new Book_1Row("b32", "3", "34", "7,12", "Marakawaii", "A blow instrument that makes a high pitched sound, especially as a signal. Crafted by the Plantfolk.", "Un instrumento de viento que hace un sonido muy agudo, especialmente para llamar la atención. Hecho por la gente planta.", "Um instrumento de sopro que faz um som muito agudo, especialmente para chamar a atenção. Feito pelo povo planta.", "由树人发明的可以发出高音的打击乐器，会作为信号使用。", "由樹人發明的可以發出高音的打擊樂器，會作為信號使用。", "Ударный инструмент, который издает звуки высокой тональности, похожие на сигнал. Изготовил Plantfolk."));
			Rows.Add(new Book_1Row("b33", "3", "35", "7,13", "Stare Shield", "Used as a protection against blows, its main feature is the eye that makes an opponent feel like he is being watched. Crafted by the Orcs. ", "Es un escudo protector, su principal característica es el gran ojo que tiene diseñado. Hace que los oponentes se sientan observados. Hecho por los orcos.", "É um escudo protetor, sua principal característica é o grande olho que tem desenhado. Faz com que os oponentes se sintam observados. Feito pelos orcs.", "由兽人发明的用于防御的盾，主要特点是上面装饰的大眼睛让对手感觉正被监视着。", "由獸人發明的用於防禦的盾，主要特點是上面裝飾的大眼睛讓對手感覺正被監視著。", "Используется для защиты от ударов. Его главной особенностью является то, что глаз заставляет противника чувствовать, будто за ним следят. Создано орками."));
			Rows.Add(new Book_1Row("b34", "3", "36", "8,9", "Clay Pot", "Orcs are mostly seen as violent creatures but they also have an artistic side. This pot was crafted by them.", "Los orcos son comúnmente vistos como criaturas violentas pero también tienen un lado artístico. Esta vasija la hicieron ellos.", "Os orcs são vistos na maior parte como criaturas violentas mas eles também tem um lado artístico. Este vaso foi feito por eles.", "兽人通常被视为暴力的生物，但它们也有文艺的一面。这个罐子就是它们作品。", "獸人通常被視為暴力的生物，但它們也有文藝的一面。這個罐子就是它們作品。", "Все знают орков как жестоких существ, но им не чуждо искусство. Это было сделано орками."));
			Rows.Add(new Book_1Row("b35", "3", "37", "8,10", "Red-eyed Frog", "These frogs use their big red eyes as a warning to other creatures. If annoyed, they can squirt blood out of their eyes. ", "Estas ranas usan sus grandes ojos rojos como una advertencia. Si es molestada puede sacar un chorro de sangre de sus ojos.", "Esses sapos usam seus grandes olhos vermelhos como um aviso para as outras criaturas. Quando os irritam, eles podem jorrar sangue de seus olhos.", "这些青蛙血红的大眼睛用来警告其他生物。如果被惹到的话它们的眼睛会喷出大量的血液。", "這些青蛙血紅的大眼睛用來警告其他生物。如果被惹到的話它們的眼睛會噴出大量的血液。", "Эти лягушки используют свои большие красные глаза как предосережение для других существ. Если они раздражены, то они могут прыснуть кровью из глаз."));
			Rows.Add(new Book_1Row("b36", "3", "38", "8,11", "Tox Dog", "The Plantfolk have a very strict diet, that's why they cook things like the Tox Dog that is super healthy if you can process the toxic bread.", "La gente planta tiene una dieta muy estricta, por eso crean cosas como el Tox Dog. Es muy saludable si tu cuerpo es capaz de procesar el pan tóxico.", "O povo planta tem uma dieta muito restrita, por isso criam coisas como o Tox Dog. É muito saudável se você consegue processar o pão tóxico.", "树人们有非常严格的饮食习惯，这就是它们为什么会发明有毒热狗的原因。如果你的身体可以消化有毒面包这些吃食真是太健康了。", "樹人們有非常嚴格的飲食習慣，這就是它們為什麼會發明有毒熱狗的原因。如果你的身體可以消化有毒麵包這些吃食真是太健康了。", "Идеален для строгой диеты, Токсичный Хотдог является супер здоровым питанием, если вы можете переварить токсичный хлеб."));
			Rows.Add(new Book_1Row("b37", "3", "39", "8,13", "Stone Ban-Hammer", "Used by the Orcs when they want to banish people from their tribes.", "Usado por los orcos para correr a alguien de una tribu.", "Usado pelos orcs quando eles querem banir alguém de suas tribos.", "兽人们用其驱逐部落中的罪人。", "獸人們用其驅逐部落中的罪人。", "Используется орками, когда они хотят изгнать людей из их племен."));
			Rows.Add(new Book_1Row("b38", "3", "40", "9,12", "Weed Dagger", "A short knife with a pointed and edged blade, used as a weapon.", "Un cuchillo pequeño con una cuchilla afilada que termina en punta, se usa como arma.", "Uma faca pequena com uma lâmina afiada e pontiaguda, usada como arma.", "一把有尖锐刀刃的短剑，作为武器使用。", "一把有尖銳刀刃的短劍，作為武器使用。", "Короткий нож, с острым и заточенным клинком, используется в качестве оружия."));
			Rows.Add(new Book_1Row("b39", "3", "41", "9,13", "Mimic", "It is a type of monster. It is able to change its shape to disguise its body as an inanimate object, commonly a chest.", "Es un tipo de monstruo. Tiene la capacidad de cambiar su forma para disfrazar su cuerpo de objetos inanimados, comúnmente cofres.", "É um tipo de monstro. Tem a capacidade de mudar sua forma para disfarçar seu corpo como objetos inanimados, geralmente como um cofre", "能够改变其形状的怪物，通常伪装成无生命物体。一般会变成宝箱。", "能夠改變其形狀的怪物，通常偽裝成無生命物體。一般會變成寶箱。", "Это особый вид монстра. Он способен изменять свою форму, чтобы замаскировать себя под неодушевленный предмет. Чаще всего встречается в виде сундука."));
			Rows.Add(new Book_1Row("b40", "3", "42", "10,11", "Eel-Dragon", "They swim by generating body waves which travel the length of their bodies. They can swim backwards by reversing the direction of the wave. ", "Nadan generando ondas que viajan por su cuerpo. Pueden nadar al revés si invierten la dirección de la onda.", "Nadam gerando ondas que viajam por seu corpo. Podem nadar para trás invertendo a direção da onda.", "产生波浪来使其身体游动，也可以通过反转波浪的方位向后移动。", "產生波浪來使其身體游動，也可以通過反轉波浪的方位向後移動。", "Большинство из них живут в мелких водах океана и прячутся в песке, грязи или среди скал."));
			Rows.Add(new Book_1Row("b41", "3", "43", "10,13", "Beast Feather", "These feathers are difficult to find because the winged beasts that leave them are not that common anymore. Old rumors say that they grant power to the holder. ", "Estas plumas son muy difíciles de encontrar porque las bestias voladoras a las que pertenecen no aparecen seguido. Viejos rumores dicen que le dan poder a quien las tenga.", "Estas penas são muito difíceis de encontrar porque as bestas voadoras que as soltam não são mais tão comuns assim. Velhos rumores dizem que elas dão poder a quem as detém.", "极难找到的羽毛，因为持有它们的飞兽不太常见。古老传闻记述羽毛会授予持有人强大的权力。", "極難找到的羽毛，因為持有它們的飛獸不太常見。古老傳聞記述羽毛會授予持有人強大的權力。", "Эти перья трудно найти потому что крылатые звери, которым они принадлежат, уже не так распространены. Ползут слухи, что они наделяют своего владельца великой силой."));
			Rows.Add(new Book_1Row("b42", "3", "44", "11,12", "Petey Plantfolk", "Peteys are the guards of the imperial palace in the Plantfolk land. They never blink.", "Los peteys son guardias del palacio imperial en la tierra de las plantas. Nunca parpadean.", "Os Peteys são guardas do palácio imperial na terra das plantas. Eles nunca piscam.", "Petey们是树国皇家宫殿的卫兵，因为它们从不眨眼。", "Petey們是樹國皇家宮殿的衛兵，因為它們從不眨眼。", "Они являются охранниками императорского дворца во владениях растений. Они никогда не мигают."));
			// Final row, index 45, matching the last rowIds member b43. After this call Rows.Count
			// is 46, the same as the number of enum members and rowNames entries. Across all the b
			// rows the pair numbers stay within 0 to 13.
			Rows.Add(new Book_1Row("b43", "3", "45", "12,13", "Gorgon's Head", "She had hair made of living, venomous snakes, as well as a horrifying visage that turned those who beheld her to stone.", "Tenía cabello hecho de serpientes venenosas, así como también una horripilante rostro que convertía a los que la vieran en piedra.", "Ela tinha cabelo feito de serpentes venenosas, assim como um rosto horripilante que convertia todos que a viam em pedra.", "头发是有生命的毒蛇组成的，外加可怕的面貌让注视她的人变成石头。", "頭髮是有生命的毒蛇組成的，外加可怕的面貌讓注視她的人變成石頭。", "У нее были волосы из живых, ядовитых змей, а также ужасающий взгляд, который превращал тех, кто смотрел на нее в камень."));
		}
		/// <summary>
		/// Single entry point to the table. Reading it the first time makes the runtime initialize
		/// NestedBook_1, which runs the Book_1 constructor. Later reads return that same object, so
		/// callers share one Rows list.
		/// </summary>
		public static Book_1 Instance
		{
			get
			{
				// Touching NestedBook_1.instance is what starts type initialization. Before that,
				// no rows exist.
				return NestedBook_1.instance;
			}
		}

		/// <summary>
		/// Converts a row code such as "b2" into a rowIds value with Enum.Parse, then indexes Rows
		/// with it. The lookup is case-sensitive, so "B2" fails. On any failure it logs and returns
		/// null, so callers must check for null.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			// Stays null if the lookup throws, and that null is what callers get back on failure.
			IGoogle2uRow val = null;
			try
			{
				// Example: "b2" parses to rowIds.b2, which is 4, so Rows[4] comes back, the row
				// added with index "4". Enum.Parse also accepts numeric strings, so "4" gives the
				// same row. A number beyond 45 parses without error but then fails in the list
				// indexer.
				val = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException e)
			{
				// ArgumentException covers an unknown name, an empty or whitespace string, a null
				// argument (ArgumentNullException) and an out-of-range index
				// (ArgumentOutOfRangeException), because both are subclasses. So all of these end
				// up with this same message, even when the string did parse.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Either the row cast to IGoogle2uRow or null. No exception escapes for the cases
			// listed above.
			return val;
		}

		/// <summary>
		/// Typed-key form of the general lookup. No parsing is needed, because the enum value
		/// itself is the list index. For any declared rowIds member the index is within 0 to 45, so
		/// the row always exists while Rows holds its 46 constructor entries.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			// Default result returned if the indexing below does not complete.
			IGoogle2uRow val = null;
			try
			{
				// Example: rowIds.a3 is 2, so this returns Rows[2], the row added third. It is
				// returned through the IGoogle2uRow interface rather than as Book_1Row.
				val = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException e)
			{
				// Builds the log text from the enum value's name and the exception message, then
				// falls through to return null.
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			// Holds the row as IGoogle2uRow, or null when the catch ran.
			return val;
		}

		/// <summary>
		/// Same index-by-enum lookup as the typed GetGenRow, but it returns the concrete Book_1Row,
		/// so callers can use its own members without a cast. It needs no parsing, and the example
		/// rowIds.b43 reads Rows[45].
		/// </summary>
		public Book_1Row GetRow(rowIds in_RowID)
		{
			// Remains null unless the list access succeeds.
			Book_1Row result = null;
			try
			{
				// The enum-to-int cast is the whole mapping. This is why the Rows.Add order in the
				// constructor must match the rowIds declaration order.
				result = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException e)
			{
				// Logs the requested id along with the exception text. The method then returns the
				// still-null result.
				Debug.LogError(in_RowID + " not found: " + e.Message);
			}
			// The concrete row, or null after a logged failure.
			return result;
		}

		/// <summary>
		/// String form of GetRow. It parses the code into rowIds exactly as the string GetGenRow
		/// does and returns the concrete Book_1Row. It has the same case-sensitive matching, the
		/// same acceptance of numeric strings and the same null result on failure.
		/// </summary>
		public Book_1Row GetRow(string in_RowString)
		{
			// Null is the failure value seen by the caller. A successful parse and index overwrite
			// it.
			Book_1Row result = null;
			try
			{
				// Example: "a1" parses to 0 and returns Rows[0]. "z9" makes Enum.Parse throw
				// ArgumentException before the list is touched, and "50" parses but then fails in
				// the list indexer, which the catch below also handles.
				result = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException e)
			{
				// Reached for unknown, empty, null or out-of-range input, because each of these
				// exceptions is an ArgumentException. Only the input string is logged, not the
				// exception details.
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Caller receives null whenever the catch above ran.
			return result;
		}
		/// <summary>
		/// Holder whose only job is to own the single Book_1 instance. Because it is nested and
		/// private, it can call Book_1's private constructor, and the object is created when the
		/// holder type is initialized rather than when Book_1 itself is loaded.
		/// </summary>
		class NestedBook_1
		{
			/// <summary>
			/// An explicit static constructor, even an empty one, makes the runtime initialize this
			/// type at its first member access rather than at a time of its choosing. So the 46
			/// rows are built exactly when Instance is first read.
			/// </summary>
			static NestedBook_1()
			{
			} //this avoid beforefieldinit
			/// <summary>
			/// Assigned once during type initialization, and readonly, so the reference cannot be
			/// replaced afterwards. Every call to Instance returns this object.
			/// </summary>
			internal static readonly Book_1 instance = new Book_1();
		}

	}
}
