/*
 * Holds the game's localized tutorial, menu, notification, sharing and cloud-save texts as one
 * in-memory table, served through a single lazily created instance. The private constructor fills
 * Rows with one GameRow per key, and each row carries the key and six translations. The rowIds
 * enum and the rowNames array name the same 91 keys in the same order, so an enum value also
 * serves as the row's index in the list. Callers reach the table through Instance and look rows up
 * either by enum value or by key string; the string overloads first parse the string into rowIds.
 * When a string lookup fails, it logs the failure through Unity's Debug.LogError and returns null
 * instead of throwing.
 */
namespace Google2u
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Sealed, with a private constructor, so the object NestedGame creates is the only one that
    /// can exist. The GetGenRow overloads hand rows back typed as IGoogle2uRow, while the GetRow
    /// overloads return the concrete GameRow.
    /// </summary>
    public sealed class Game : IGoogle2uDB
    {
        /// <summary>
        /// Each value is the zero-based position of its row in Rows and of its name in rowNames.
        /// Adding, removing or reordering a member means changing the constructor's Rows.Add
        /// sequence and rowNames in the same way, or lookups return another row's text. The values
        /// run without gaps from 0 to 90.
        /// </summary>
        public enum rowIds
        {
            /// <summary>
            /// Numbering starts at zero so that this member matches the first Rows.Add call in the
            /// constructor.
            /// </summary>
            Tutorial_1 = 0,
            Tutorial_2 = 1,
            Tutorial_3 = 2,
            Tutorial_4 = 3,
            Tutorial_5 = 4,
            Tutorial_6 = 5,
            Tutorial_7 = 6,
            Tutorial_8 = 7,
            Tutorial_9 = 8,
            Tutorial_10 = 9,
            Tutorial_11 = 10,
            Tutorial_12 = 11,
            Tutorial_13 = 12,
            Tutorial_14 = 13,
            Tutorial_15 = 14,
            Tutorial_16 = 15,
            /// <summary>
            /// After the sixteen tutorial steps the keys switch to short interface labels. The key
            /// name and the text need not agree word for word: str_tomes holds the word for books.
            /// </summary>
            str_tomes = 16,
            str_alchemists = 17,
            str_shop = 18,
            str_settings = 19,
            str_cauldrons = 20,
            str_current = 21,
            str_buy = 22,
            str_deal_week = 23,
            str_ingredients = 24,
            str_creations = 25,
            /// <summary>
            /// The notification keys sit here as a block at 26 through 32, with one more,
            /// notification_dailyreward, further down at 43.
            /// </summary>
            notification_1 = 26,
            notification_2 = 27,
            notification_3 = 28,
            notification_6h = 29,
            notification_12h = 30,
            notification_48h = 31,
            notification_76h = 32,
            str_yes = 33,
            str_no = 34,
            str_failed = 35,
            str_confirm = 36,
            str_forgot = 37,
            str_share_ingredient = 38,
            str_share_ingredient2 = 39,
            str_share_creation = 40,
            str_share_creation2 = 41,
            str_share_alchemist = 42,
            notification_dailyreward = 43,
            str_deal_1 = 44,
            str_deal_2 = 45,
            str_deal_3 = 46,
            str_deal_4 = 47,
            str_language = 48,
            str_audio = 49,
            str_notifications = 50,
            str_restore = 51,
            /// <summary>
            /// Tutorial_17 and Tutorial_18 come after str_restore at 52 and 53, not after
            /// Tutorial_16, because the ids follow the order in which rows were appended, not their
            /// topic. Moving them next to the other tutorial steps would renumber every later key,
            /// and the Rows.Add calls and rowNames would have to move with them.
            /// </summary>
            Tutorial_17 = 52,
            Tutorial_18 = 53,
            str_attendance = 54,
            str_tips_tricks = 55,
            str_write_spell = 56,
            tutorial_tips_tricks = 57,
            tips_tricks_1 = 58,
            tips_tricks_2 = 59,
            tips_tricks_3 = 60,
            tips_tricks_4 = 61,
            tips_tricks_5 = 62,
            tips_tricks_6 = 63,
            review_prompt = 64,
            review_prompt_no = 65,
            review_prompt_later = 66,
            review_prompt_yes = 67,
            prompt_quit_game = 68,
            str_random = 69,
            cloudsave_saveexists = 70,
            cloudsave_request = 71,
            cloudsave_announce = 72,
            cloudsave_dismiss_popup = 73,
            cloudsave_device = 74,
            cloudsave_cloud = 75,
            cloudsave_usedevice = 76,
            cloudsave_usecloud = 77,
            cloudsave_nocloud = 78,
            cloudsave_title = 79,
            CloudSave_Explanation = 80,
            CloudSave_ChangeMind = 81,
            CloudSave_Error = 82,
            CloudSave_Using = 83,
            offerwall_exit = 84,
            offerwall_success = 85,
            offerwall_button = 86,
            daily_timer = 87,
            daily_title = 88,
            general_ok = 89,
            /// <summary>
            /// This is the last value, which makes 91 members in all, so the valid indices into
            /// Rows run from 0 to 90.
            /// </summary>
            general_free = 90
        }

        /// <summary>
        /// Keeping the instance in a nested class delays building Game and its 91 rows until
        /// Instance is first read. Touching Game's other static members does not trigger it. The
        /// runtime's type initializer runs only once, so the field is assigned once even when
        /// several threads reach it together.
        /// </summary>
        private class NestedGame
        {
            /// <summary>
            /// An explicit static constructor stops the runtime from marking NestedGame
            /// beforefieldinit. Without it, the instance field could be initialized earlier than
            /// the first access to NestedGame.
            /// </summary>
            static NestedGame()
            {
            }

            /// <summary>
            /// A nested class may call its enclosing type's private constructor, which is how this
            /// one field gets the sole Game object.
            /// </summary>
            internal static readonly Game instance = new Game();

            public NestedGame()
            {
            }
        }

        /// <summary>
        /// Every read returns the same Game. The first read pays for constructing the whole table,
        /// including every translated string.
        /// </summary>
        public static Game Instance
        {
            get
            {
                return Game.NestedGame.instance;
            }
        }

        /// <summary>
        /// Mirrors the rowIds member names in the same order, so rowNames[(int)id] equals
        /// id.ToString(); for example, rowNames[16] is "str_tomes". The lookup methods below parse
        /// rowIds rather than searching this array. The array is public and its elements are
        /// writable, so a change made through it is seen by every other reader.
        /// </summary>
        public string[] rowNames = new string[] {
                "Tutorial_1",
                "Tutorial_2",
                "Tutorial_3",
                "Tutorial_4",
                "Tutorial_5",
                "Tutorial_6",
                "Tutorial_7",
                "Tutorial_8",
                "Tutorial_9",
                "Tutorial_10",
                "Tutorial_11",
                "Tutorial_12",
                "Tutorial_13",
                "Tutorial_14",
                "Tutorial_15",
                "Tutorial_16",
                "str_tomes",
                "str_alchemists",
                "str_shop",
                "str_settings",
                "str_cauldrons",
                "str_current",
                "str_buy",
                "str_deal_week",
                "str_ingredients",
                "str_creations",
                "notification_1",
                "notification_2",
                "notification_3",
                "notification_6h",
                "notification_12h",
                "notification_48h",
                "notification_76h",
                "str_yes",
                "str_no",
                "str_failed",
                "str_confirm",
                "str_forgot",
                "str_share_ingredient",
                "str_share_ingredient2",
                "str_share_creation",
                "str_share_creation2",
                "str_share_alchemist",
                "notification_dailyreward",
                "str_deal_1",
                "str_deal_2",
                "str_deal_3",
                "str_deal_4",
                "str_language",
                "str_audio",
                "str_notifications",
                "str_restore",
                "Tutorial_17",
                "Tutorial_18",
                "str_attendance",
                "str_tips_tricks",
                "str_write_spell",
                "tutorial_tips_tricks",
                "tips_tricks_1",
                "tips_tricks_2",
                "tips_tricks_3",
                "tips_tricks_4",
                "tips_tricks_5",
                "tips_tricks_6",
                "review_prompt",
                "review_prompt_no",
                "review_prompt_later",
                "review_prompt_yes",
                "prompt_quit_game",
                "str_random",
                "cloudsave_saveexists",
                "cloudsave_request",
                "cloudsave_announce",
                "cloudsave_dismiss_popup",
                "cloudsave_device",
                "cloudsave_cloud",
                "cloudsave_usedevice",
                "cloudsave_usecloud",
                "cloudsave_nocloud",
                "cloudsave_title",
                "CloudSave_Explanation",
                "CloudSave_ChangeMind",
                "CloudSave_Error",
                "CloudSave_Using",
                "offerwall_exit",
                "offerwall_success",
                "offerwall_button",
                "daily_timer",
                "daily_title",
                "general_ok",
                "general_free"};

        /// <summary>
        /// Filled once by the constructor, and each position must line up with its rowIds value.
        /// The list is public, so outside code can add, remove or reorder entries. Any such change
        /// shifts what every index-based lookup below returns.
        /// </summary>
        public List<GameRow> Rows = new List<GameRow>();

        /// <summary>
        /// Appends the rows in exactly rowIds order. Each call passes the key, spelled like its
        /// enum member, followed by six translated strings. Nothing here checks that a key agrees
        /// with its position, so a row inserted out of place would shift every later lookup by one
        /// without any error.
        /// </summary>
        private Game()
        {
            // The argument order for every row is the key, then text that reads as English,
            // Spanish, Portuguese, Simplified Chinese, Traditional Chinese and Russian. Each row
            // keeps this order, so a given argument slot holds the same language in all 91 rows.
            Rows.Add(new GameRow(@"Tutorial_1", @"Welcome to Alchademy! Mix different ingredients to make amazing creations.", @"¡Bienvenido a Alchademy! Mezcla los diferentes ingredientes para hacer increíbles creaciones.", @"Bem-vindo à Alchademy! Misture diferentes ingredientes para fazer criações incríveis.", @"欢迎来到Alchademy！混合不同的材料来创造旖旎的发明。", @"歡迎來到Alchademy！混合不同的材料來創造旖旎的發明。", @"Добро пожаловать в Алхадемию! Смешивай разные ингредиенты, чтобы создавать новых удивительных существ!"));
            Rows.Add(new GameRow(@"Tutorial_2", @"These are your ingredients.", @"Éstos son tus ingredientes. ", @"Estes são os seus ingredientes.", @"这些是你的原料。", @"這些是你的原料。", @"Это твои ингредиенты."));
            Rows.Add(new GameRow(@"Tutorial_3", @"Drag or tap TWO ingredients to add them to the cauldron.", @"Arrastra o dale tap a DOS ingredientes para añadirlos al caldero.", @"Arraste ou toque em DOIS ingredientes para adiciona-los ao caldeirão.", @"拖动或点击两个原料将它们添加到坩埚。", @"拖動或點擊兩個原料將它們添加到坩堝。", @"Перетащите или нажмите на ДВА ингредиента, чтобы добавить их в котел."));
            // The first three texts are regular strings so that \n becomes a real line break;
            // inside a verbatim @ string, \n would stay a literal backslash followed by n. The
            // Russian text stays verbatim and writes each double quote inside it as a doubled "".
            Rows.Add(new GameRow(@"Tutorial_4", "Great! \n\nPress the 'mix' button to start the process. ", "¡Bien!\n\nPresiona el botón de mezclar para comenzar el proceso.", "Ótimo!\n\nPressione o botão de misturar para começar o processo.", @"太棒了！现在点击'搅拌'键来开始制作。", @"太棒了！現在點擊'攪拌'鍵來開始製作。", @"Отлично! Нажми кнопку ""смешать"" внизу экрана, чтобы начать процесс."));
            Rows.Add(new GameRow(@"Tutorial_5", @"Let's wait for the mixture to be complete.", @"Esperemos a que termine la mezcla.", @"Vamos esperar a mistura ficar pronta.", @"让我们等待搅拌完成。", @"讓我們等待攪拌完成。", @"Давай подождем, пока смесь не будет готова."));
            Rows.Add(new GameRow(@"Tutorial_6", @"Your mixture is complete. Tap to find out what you made.", @"¡Tu mezcla está completa! Dale tap para ver qué creaste.", @"Sua mistura está pronta. Toque para descobrir o que você fez.", @"搅拌已完成了！点击来了解制作的合剂结果。", @"攪拌已完成了！點擊來了解製作的合劑結果。", @"Твоя смесь готова. Просто нажми на нее."));
            Rows.Add(new GameRow(@"Tutorial_7", @"Up there is your collection book with all the information about ingredients and your other creations.", @"Ahí arriba está tu libro con toda la información de los ingredientes y tus creaciones.", @"Ali em cima está a sua coleção de livros com todas as informações sobre os ingredientes e as suas outras criações.", @"上方是你的收藏书，里面有原料与创造物的所有信息。", @"上方是你的收藏書，裡面有原料與創造物的所有信息。", @"Вверху экрана находится твоя книга коллекций, со всей информацией об ингредиентах и существах."));
            Rows.Add(new GameRow(@"Tutorial_8", @"Here's your money and your gems.", @"Aquí está tu dinero y tus gemas.", @"Aqui está o seu dinheiro e suas joias.", @"这些是你的金币和宝石。", @"這些是你的金幣和寶石。", @"Это твои деньги и кристаллы."));
            Rows.Add(new GameRow(@"Tutorial_9", @"Completely fill your books and unlock new ones! Let's get going! Start mixing.", @"Llena tus libros completamente y desbloquea nuevos. ¡Empieza ahora mezclando algo más!", @"Encha completamente os seus livros e desbloqueie novos! Vamos continuar! Comece a misturar.", @"集齐所有的原料与创造物就可以解锁新的书籍！开始搅拌吧！", @"集合所有的原料與創造物就可以解鎖新的書籍！開始攪拌吧！", @"Заполняй свои книги и открывай новые! Давай приступим к новым творениям! "));
            Rows.Add(new GameRow(@"Tutorial_10", @"Some of the bubbles have surprises. Tap them to take what's inside.", @"Algunas burbujas tienen sorpresas. Dales tap para obtener su contenido.", @"Algumas das bolhas contêm surpresas. Toque-as para obter o que está dentro delas.", @"一些泡沫中有惊喜哦！点击来得到里面的东西。", @"一些泡沫中有驚喜哦！點擊來得到裡面的東西。", @"Некоторые пузырьки с сюрпризом. Нужно нажать на них, чтобы узнать что внутри."));
            Rows.Add(new GameRow(@"Tutorial_11", @"Want to change your alchemist?! Here are some gems. Unlock a new alchemist by tapping the button below.", @"¿Quieres cambiar tu alquimista? Toma unas gemas. Desbloquea un nuevo alquimista presionando el botón de aquí abajo.", @"Gostaria de mudar o seu alquimista? Aqui estão algumas joias. Desbloqueie um novo alquimista pressionando o botão abaixo;", @"想改变你的炼金术士吗？这里有一些宝石。点击下面的按钮解锁一个新的炼金术士。", @"想改變你的煉金術士嗎？這裡有一些寶石。點擊下面的按鈕解鎖一個新的煉金術士。", @"Хочешь сменить своего алхимика? Вот немного кристаллов. Открой нового алхимика нажатием кнопки внизу."));
            Rows.Add(new GameRow(@"Tutorial_12", @"Tired of waiting? Speed up your mixture with the hourglass. Don't worry, the first one is free.", @"¿Cansado de esperar tanto? Acelera tu mezcla con el reloj de arena. No te preocupes, el primero es gratis.", @"Cansado de esperar? Acelere a sua mistura com a ampulheta. Não se preocupe, a primera é de graça.", @"厌倦了等待？用沙漏可以立刻结束搅拌过程。别担心，第一个是免费的。", @"厭倦了等待，用沙漏可以立刻結束攪拌過程。別擔心，第一個是免費的。", @"Надоело ждать? Ускоряй приготовление с помощью песочных часов! Не переживай, в первый раз бесплатно."));
            Rows.Add(new GameRow(@"Tutorial_13", @"I have a feeling you'll be a great alchemist. If you have questions or just wanna change some configurations, try the menu in the corner. ", @"Tengo el presentimiento de que serás un gran alquimista. Si tienes alguna duda o quieres cambiar las configuraciones, entra al menú que está en la esquina.", @"Tenho um pressentimento de que você será um grande alquimista. Se você tiver alguma dúvida ou quiser alterar as configurações, entre no menu localizado ali no canto.", @"感觉到你会成为一个伟大的炼金术士。如有疑问或是想要改变设置的话可在菜单的一角找到。", @"感覺到你會成為一個偉大的煉金術士。如有疑問或是想要改變設置的話可在菜單的一角找到。", @"Мое предчувствие подсказывает, что ты станешь великим алхимиком! Если у тебя появятся вопросы, или тебе захочется поменять настройки, нажми на Меню в левом углу экрана."));
            Rows.Add(new GameRow(@"Tutorial_14", @"Huh, this alchemy thing is not as easy as it seems. Not all the combinations create something new. ", @"Huh, la alquimia no es algo tan fácil como parece. No todas las combinaciones crean algo nuevo.", @"Huh, a alquimia não é tão fácil quanto parece. Nem todas as combinações criam algo novo.", @"嗯，这个炼金过程没有看起来那么容易。不是所有的材料组合都会创造出新的创造物的。", @"嗯，這個煉金過程沒有看起來那麼容易。不是所有的材料組合都會創造出新的創造物的。", @"Эх, вся эта алхимия не так проста, как кажется. Не все комбинации создают что-то новое."));
            Rows.Add(new GameRow(@"Tutorial_15", @"Having trouble? Pay attention to the dots around the cauldron. More dots, more combos. Also, the water changes color sometimes. ", @"¿Está difícil? Pon atención a los puntos en la orilla del caldero. Entre más puntos, más combinaciones. También ve el agua, a veces cambia de color.", @"Está com dificuldades? Preste atenção nos pontos ao redor do caldeirão. Quanto mais pontos, mais combinações. A água também muda de cor às vezes.", @"太难了？注意坩埚边缘上面的亮点。亮点越多可合成的创造物组合越多。再注意一下坩埚里药剂的颜色有时候会改变哦。", @"太難了？注意坩堝邊緣上面的亮點。亮點越多可合成的創造物組合越多。再注意一下坩堝裡藥劑的顏色有時候會改變哦。", @"Возникли проблемы? Обрати внимание на точки вокруг котла. Больше точек, больше комбо. Кроме того, вода может менять цвет."));
            Rows.Add(new GameRow(@"Tutorial_16", @"Your mixtures are stored in the collections book. When you finish a book you'll unlock the next one. ", @"Tus mezclas se guardan en cada libro que tienes. Cuando completas un libro, el siguiente se desbloquea.", @"Suas misturar estão guardadas na coleção de livros. Quando você termina um livro, você desbloqueará o próximo.", @"所有的创造物都会记录在书中。当完成一本书后会解锁下一本。", @"所有的創造物都會記錄在書中。當完成一本書後會解鎖下一本。", @"Ваши смеси хранятся в книге коллекций. Открывай новую книгу, как только закончишь со старой."));
            // Labels like this are single words or short phrases in every language. The Simplified
            // and Traditional Chinese columns differ only where the characters differ, as with the
            // two spellings of books.
            Rows.Add(new GameRow(@"str_tomes", @"Books", @"Libros", @"Livros", @"书籍", @"書籍", @"Книги"));
            Rows.Add(new GameRow(@"str_alchemists", @"Alchemists", @"Alquimistas", @"Alquimistas", @"炼金术士", @"煉金術士", @"Алхимики"));
            Rows.Add(new GameRow(@"str_shop", @"Shop", @"Tienda", @"Loja", @"商店", @"商店", @"Магазин"));
            Rows.Add(new GameRow(@"str_settings", @"Settings", @"Ajustes", @"Ajustes", @"设置", @"設置", @"Настройки"));
            Rows.Add(new GameRow(@"str_cauldrons", @"Cauldrons", @"Calderos", @"Caldeirões", @"坩埚", @"坩堝", @"Котел"));
            Rows.Add(new GameRow(@"str_current", @"Current", @"Actual", @"Atual", @"当前", @"當前", @"Выбранный"));
            Rows.Add(new GameRow(@"str_buy", @"Buy", @"Comprar", @"Comprar", @"购买", @"購買", @"Купить"));
            Rows.Add(new GameRow(@"str_deal_week", @"Deal of the week", @"Oferta de la semana", @"Oferta da semana", @"本周特卖", @"本週特賣", @"Сделка недели"));
            Rows.Add(new GameRow(@"str_ingredients", @"Ingredients", @"Ingredientes", @"Ingredientes", @"原料", @"原料", @"Ингредиенты"));
            Rows.Add(new GameRow(@"str_creations", @"Creations", @"Creaciones", @"Criações", @"创造物", @"創造物", @"Творения"));
            // The notification texts contain no format placeholders such as {0}, so they can be
            // displayed exactly as stored.
            Rows.Add(new GameRow(@"notification_1", @"Your mixture is ready!", @"¡Tu mezcla está lista!", @"Sua mistura está pronta!", @"搅拌完成了！", @"攪拌完成了！", @"Твоя смесь готова!"));
            Rows.Add(new GameRow(@"notification_2", @"Psst, psst... come see what your alchemist made.", @"Psst, psst... ven a ver lo que hizo tu alquimista. ", @"Psst, psst... venha ver o que o seu alquimista fez.", @"嘿... 来看看你的炼金术士炼出了什么。", @"嘿...來看看你的煉金術士煉出了什麼。", @"Пссс, зайди в игру, чтобы посмотреть что сделал твой алхимик."));
            Rows.Add(new GameRow(@"notification_3", @"The alchemist has something to show you.", @"El alquimista tiene algo que mostrarte.", @"O alquimista tem algo para te mostrar.", @"炼金术士有东西给你看哦。", @"煉金術士有東西給你看哦。", @"У алхимика есть кое-что для тебя."));
            Rows.Add(new GameRow(@"notification_6h", @"Don't forget to check your mixture. Wonders await!", @"No olvides revisar tu mezcla. ¡Maravillas te esperan!", @"Não esqueça de verificar a sua mistura. Maravilhas te esperam!", @"别忘了看你搅拌的结果，奇迹等着你哦！", @"別忘了看你攪拌的結果，奇蹟等著你哦！", @"Не забудь проверить свою смесь. Чудеса ждут!"));
            Rows.Add(new GameRow(@"notification_12h", @"What could it be?! What curious thing have you created?!", @"¿Qué podrá ser? ¿Qué cosa curiosa has creado?", @"O que poderia ser? Que coisa curiosa você criou?", @"会是什么呢？看看你发明的有趣创造物。", @"會是什麼呢？看看你發明的有趣創造物。", @"Что это может быть? Что за удивительную вещь ты создал?!"));
            Rows.Add(new GameRow(@"notification_48h", @"Bippity boppity boo!!! What mystical thing have you created?", @"¡Bippity boppity boo! ¿Qué cosa mística has creado?", @"Bippity boppity boo!!! Que coisa mística você criou?", @"Bippity boppity boo！你发明了什么神秘的东西？", @"Bippity boppity boo！你發明了什麼神秘的東西？", @"Абракадабра! Что за таинственную вещь ты создал?"));
            Rows.Add(new GameRow(@"notification_76h", @"The Alchademy will be closing soon. Claim your mixture before your alchemist goes on break.", @"Alchademy está por cerrar. Reclama tu mezcla antes de que los alquimistas se vayan.", @"A Alchademy fechará em breve. Reivindique a sua mistura antes que o seu alquimista se vá.", @"Alchademy要关门喽。在炼金术士们走之前记得要回你的创造物。", @"Alchademy要關門嘍。在煉金術士們走之前記得要回你的創造物。", @"Алхадемия скоро закрывается. Забери свою смесь, прежде чем ваш алхимик уйдет на перерыв."));
            Rows.Add(new GameRow(@"str_yes", @"Yes", @"Sí", @"Sim", @"是", @"是", @"Да"));
            Rows.Add(new GameRow(@"str_no", @"No", @"No", @"Não", @"否", @"否", @"Нет"));
            Rows.Add(new GameRow(@"str_failed", @"Mixture failed", @"Mezcla fallida", @"A mistura falhou", @"搅拌失败", @"攪拌失敗", @"Смесь не получилась."));
            Rows.Add(new GameRow(@"str_confirm", @"Are you sure?", @"¿Estás seguro?", @"Tem certeza?", @"确定吗？", @"確定嗎？", @"Ты уверен?"));
            Rows.Add(new GameRow(@"str_forgot", @"Hey, don't forget to mix ingredients before leaving!", @"Oye, que no se te olvide mezclar ingredientes antes de irte. ", @"Ei, não se esqueça de misturar os ingredientes antes de sair.", @"嘿，离开之前别忘了搅拌原料哦。", @"嘿，離開之前別忘了攪拌原料哦。", @"Эй, не забудь смешать ингредиенты, прежде чем уйти."));
            // Each share text embeds its hashtag and link inside every translation. Changing
            // either one means editing all six strings in each of the five share rows,
            // str_share_ingredient through str_share_alchemist.
            Rows.Add(new GameRow(@"str_share_ingredient", @"Check out this creepy ingredient #Alchademy www.potion-lab.example/share", @"Mira este horripilante ingrediente #Alchademy www.potion-lab.example/share", @"Dá só uma olhada nesse ingrediente arrepiante #Alchademy www.potion-lab.example/share", @"来看看这个毛骨悚然的材料！ #Alchademy www.potion-lab.example/share", @"來看看這個毛骨悚然的材料！#Alchademy www.potion-lab.example/share", @"Проверь этот жуткий ингредиент #Alchademy www.potion-lab.example/share"));
            Rows.Add(new GameRow(@"str_share_ingredient2", @"Just like mamma's cooking #Alchademy www.potion-lab.example/share", @"Justo como lo cocinaba mamá #Alchademy www.potion-lab.example/share", @"Parece com a comida da mamãe #Alchademy www.potion-lab.example/share", @"就像妈妈的烹饪 #Alchademy www.potion-lab.example/share", @"就像媽媽的烹飪#Alchademy www.potion-lab.example/share", @"Прямо как мамина стряпня #Alchademy www.potion-lab.example/share"));
            Rows.Add(new GameRow(@"str_share_creation", @"My creation. It's alive. It's allliiivveeee #Alchademy www.potion-lab.example/share", @"Mi creación... ¡Está viva! ¡Vivaaaaaaa! #Alchademy www.potion-lab.example/share", @"Minha criação. Está viva! Viiiiiva! #Alchademy www.potion-lab.example/share", @"我的发明。它还活着呢！还活活活着！！！#Alchademy www.potion-lab.example/share", @"我的發明。它還活著呢！還活活活著!!!＃Alchademy www.potion-lab.example/share", @"Мое создание ожило! Оно ожилоооо... #Alchademy www.potion-lab.example/share"));
            Rows.Add(new GameRow(@"str_share_creation2", @"Ummm...what is this??? #Alchademy www.potion-lab.example/share", @"Mmmmm, ¿qué es esto? #Alchademy www.potion-lab.example/share", @"Hummm... o que é isto? #Alchademy www.potion-lab.example/share", @"嗯......这是什么？ #Alchademy www.potion-lab.example/share", @"嗯......這是什麼？#Alchademy www.potion-lab.example/share", @"Хмм, что это??? #Alchademy www.potion-lab.example/share"));
            Rows.Add(new GameRow(@"str_share_alchemist", @"Check out my new alchemist #Alchademy www.potion-lab.example/share", @"Mira mi nuevo alquimista #Alchademy www.potion-lab.example/share", @"Veja o meu novo alquimista #Alchademy www.potion-lab.example/share", @"看看我的新炼金术士 #Alchademy www.potion-lab.example/share", @"看看我的新煉金術士#Alchademy www.potion-lab.example/share", @"Проверь моего нового алхимика #Alchademy www.potion-lab.example/share"));
            Rows.Add(new GameRow(@"notification_dailyreward", @"Visit Alchademy and claim your daily reward!", @"Visita Alchademy y pide tu regalo del día. ", @"Visite Alchademy e garanta a sua recompensa do dia.", @"进入Alchademy来领取每日奖励！", @"進入Alchademy領取每日獎勵！", @"Заходи в Алхадемию и собирай свой ежедневный бонус!"));
            // The four deal rows hold only display names. Prices or contents for these deals do
            // not appear in this table.
            Rows.Add(new GameRow(@"str_deal_1", @"The Wizard's Bucket", @"La Cubeta del Mago", @"O Balde do Mago.", @"巫师的木桶", @"巫師的木桶", @"Ведро Волшебника"));
            Rows.Add(new GameRow(@"str_deal_2", @"Witch's Safe", @"La Caja Fuerte de la Bruja", @"O Cofre da Bruxa", @"女巫的保险箱", @"女巫的保險箱", @"Сейф Ведьмы"));
            Rows.Add(new GameRow(@"str_deal_3", @"Blackbeard's Chest", @"El Cofre de Barbanegra", @"O Baú do Barbanegra", @"黑胡子的宝箱", @"黑鬍子的寶箱", @"Сундук Черной Бороды"));
            Rows.Add(new GameRow(@"str_deal_4", @"Merlin's Treasure", @"El Tesoro de Merlin", @"O Tesouro de Merlin", @"梅林的宝藏", @"梅林的寶藏", @"Сокровища Мэрлина"));
            Rows.Add(new GameRow(@"str_language", @"Language", @"Lenguaje ", @"Idioma", @"语言", @"語言", @"Язык"));
            Rows.Add(new GameRow(@"str_audio", @"Audio", @"Audio", @"Áudio", @"音频", @"音頻", @"Звук"));
            Rows.Add(new GameRow(@"str_notifications", @"Notifications", @"Notificaciones", @"Notificações", @"通知", @"通知", @"Уведомления"));
            Rows.Add(new GameRow(@"str_restore", @"Restore Purchases", @"Restaurar Compras", @"Restaurar Compras", @"恢复购买", @"恢復購買", @"Восстановить покупки"));
            // This row is at index 52 and the next at 53. They continue the tutorial text even
            // though they sit between the settings labels and the attendance label.
            Rows.Add(new GameRow(@"Tutorial_17", @"Wow! Your first creation. Creations can’t be mixed with other Ingredients. But they sure are cool. Collect them all!", @"¡Wow! Tu primera Creación. Las Creaciones no pueden mezclarse con otros Ingredientes. Pero son muy interesantes. ¡Colecciónalas todas!", @"Wow! Sua primeira criação. Criações não podem ser misturadas com outros Ingredientes. Mas certamente são muito legais. Colecione todas!", @"哇！你的第一个创作品。创造物不能与其他原料混合，但它们非常有趣。全部集齐吧！", @"哇！你的第一個創作。創造物不能與其他原料混合，但它們非常有趣。全部集齊吧！", @"Вау! Твое первое создание. Создания не могут быть смешаны с остальными ингредиентами. Но, бесспорно, они крутые. Собери их всех!"));
            Rows.Add(new GameRow(@"Tutorial_18", @"Congrats! You just completed your first book. Go get the next one for free in the Books section.", @"¡Felicidades! Acabas de completar tu primer libro. Desbloquea el siguiente gratis en la sección de libros.", @"Parabéns! Você acabou de completar o seu primeiro livro. Garanta o próximo de graça na seção de Livros.", @"恭喜！你刚刚完成了第一本书。在'书籍'中免费解锁下一本。", @"恭喜！你剛剛完成了第一本書。在'書籍'中免費解鎖下一本。", @"Поздравляшки! Ты только что закончил свою первую книгу. Ты можешь бесплатно получить следующую в секции Книг."));
            Rows.Add(new GameRow(@"str_attendance", @"Attendance Reward", @"Premio por Asistencia", @"Prêmios por Presença", @"签到奖励", @"簽到獎勵", @"Награда за посещение"));
            Rows.Add(new GameRow(@"str_tips_tricks", @"Tips & Tricks", @"Tips y Trucos", @"Dicas e Truques", @"提示&诀窍", @"提示＆訣竅", @"Подсказки"));
            Rows.Add(new GameRow(@"str_write_spell", @"Write a spell", @"Escribe un hechizo", @"Escreva um feitiço", @"写一条咒语", @"寫一條咒語", @"Пиши заклинание"));
            Rows.Add(new GameRow(@"tutorial_tips_tricks", @"Are you still having trouble? Go read our tips and tricks.", @"¿Sigues teniendo problemas? Ve a leer nuestros tips y trucos.", @"Continua tendo problemas? Leia nossas dicas e truques.", @"还有问题吗？去看看'提示&诀窍'吧！", @"還有問題嗎？去看看'提示＆訣竅的吧！", @"Возникли проблемы? Почитай наши подсказки и хитрости."));
            Rows.Add(new GameRow(@"tips_tricks_1", @"In Alchademy nothing is random. Each combination you make has its own result. You know what they say about doing the same thing and expecting different results, right?", @"En Alchademy nada es al azar. Cada combinación que hagas da un resultado específico. Sí sabes lo que dicen de hacer las mismas cosas y esperar resultados diferentes, ¿verdad?", @"Na Alchademy nada é aleatório. Cada combinação que você faz tem os mesmos resultados. Você sabe o que dizem por aí sobre fazer a mesma coisa e esperar por resultados diferentes, certo?", @"在Alchademy没有什么是随机的。每个原料组合都有自己的搅拌结果。如果做了同样的事情就不要期待不同的结果哦。", @"在Alchademy沒有什麼是隨機的。每個原料組合都有自己的攪拌結果。如果做了同樣的事情就不要期待不同的結果哦。", @"В Алхадемии ничего не происходит случайно. Одинаковые комбинации дают одинаковый результат. Ты ведь знаешь, что говорят о людях, которые делают одно и то же, ожидая разных результатов?"));
            Rows.Add(new GameRow(@"tips_tricks_2", @"See the bubbles coming from the cauldron when performing a mixture? Tap them. Some of them have coins. You might even get a gem or two.", @"¿Ves las burbujas que salen del caldero cuando haces una mezcla? Dales tap, algunas tienen monedas o gemas.", @"Consegue ver as bolhas saindo do caldeirão enquanto você faz uma mistura? Toque nelas. Algumas têm moedas e outras até mesmo joias.", @"看到搅拌时坩埚中冒出的泡泡了吗？点击它们有时会得到一些金币和宝石哦。", @"看到攪拌時坩堝中冒出的泡泡了嗎？點擊它們有時會得到一些金幣和寶石哦。", @"Видишь пузырьки, поднимающиеся из котла во время готовки? Нажимай на них, чтобы получить монеты. Ты даже можешь получить парочку кристаллов."));
            Rows.Add(new GameRow(@"tips_tricks_3", @"When an ingredient is added to the cauldron, lights appear on the rim. The number of holes that light up represent how many combinations that ingredient still has left. Remember this.", @"Cuando un ingrediente es añadido al caldero aparecen unas luces en el borde. El número de puntos encendidos representa cuántas combinaciones tiene ese ingrediente todavía. Que no se te olvide.", @"Quando um ingrediente é adicionado ao caldeirão, luzes se acendem na borda. O número de pontos que se acende representa quantas combinações aquele ingrediente ainda tem. Lembre-se disso.", @"当一种原料添加到坩埚中，亮点会出现在锅的边缘上。亮点的数量表示此材料还剩下多少搅拌组合。别忘了哦。", @"當一種原料添加到坩堝中，亮點會出現在鍋的邊緣上。亮點的數量表示此材料還剩下多少攪拌組合。別忘了哦。", @"Когда ингредиент добавляется в котел, на нем зажигаются огоньки. Количество огоньков показывает как много комбинаций может получиться из ингредиента. Запомни это."));
            Rows.Add(new GameRow(@"tips_tricks_4", @"Pay attention to the water when a second ingredient is added to the cauldron. Does it turn red? You've already tried that combination.", @"Ponle atención al agua cuando añadas el segundo ingrediente al caldero. ¿Cambia de color a rojo? Eso significa que ya hiciste esa combinación antes.", @"Preste atenção na água quando o segundo ingrediente é adicionado ao caldeirão. A cor muda para vermelho? Você já tentou fazer essa combinação.", @"当第二种材料添加到坩埚中时注意水的颜色。它变红了吗？你已经尝试过这种组合了。", @"當第二種材料添加到坩堝中時注意水的顏色。它變紅了嗎？你已經嘗試過這種組合了。", @"Обращай внимание на воду, когда добавляешь второй ингредиент в котел. Она становиться красной? Это значит, что ты уже пробовал эту комбинацию."));
            Rows.Add(new GameRow(@"tips_tricks_5", @"Want to unlock the next book for free? Collect all the Ingredients & Creations in the prior book.", @"¿Quieres desbloquear el siguiente libro gratis? Consigue todos los ingredientes y creaciones en el libro anterior.", @"Quer desbloquear o próximo livro de graça? Colete todos os Ingredientes e Criações no livro anterior.", @"想要免费解锁下一本书吗？集齐所有前面书籍中的原料与创造物。", @"想要免費解鎖下一本書嗎？集齊所有前面書籍中的原料與創造物。", @"Хочешь открыть следующую книгу бесплатно? Собери все ингредиенты и творения в своей книге."));
            // Inside verbatim strings, each doubled quote stands for one quote character, so the
            // displayed text puts failed mixtures in quotes. The Traditional Chinese text uses
            // typographic quote marks instead, which need no escaping.
            Rows.Add(new GameRow(@"tips_tricks_6", @"Bothered by too many ""failed mixtures""? Don't be. Those things build something interesting.", @"¿Estás cansado de muchas ""mezclas fallidas""? No te preocupes. Esas cosas extrañas arman algo interesante.", @"Cansado de muitas ""misturas falhas""? Não se preocupe. Essas coisas se tornam algo interessante.", @"太多""失败的混合物""？没关系，这些东西会合成有趣的产物。", @"太多“失敗的混合物”？沒關係，這些東西會合成有趣的產物。", @"Надоели неполучившиеся смеси? Не переживай. Эти вещи могут сделать кое-что интересное."));
            // The review prompt is followed by three answer labels at 65, 66 and 67, stored as
            // separate rows so each button can be looked up on its own.
            Rows.Add(new GameRow(@"review_prompt", @"Do you love Alchademy? Leave a review on the store", @"Si te gustó Alchademy, por favor deja un comentario en la tienda", @"Gostou de Alchademy? Deixe um comentário na loja", @"喜欢Alchademy吗？请在商店留条评论吧。", @"喜歡Alchademy嗎？請在商店留條評論吧。", @"Тебе нравится Алхадемия? Оставь отзыв в магазине!"));
            Rows.Add(new GameRow(@"review_prompt_no", @"No, I don't want to help", @"No quiero ayudar", @"Não quero ajuda", @"不，我不想帮忙", @"不，我不想幫忙", @"Нет, я не хочу помогать."));
            Rows.Add(new GameRow(@"review_prompt_later", @"Remind me later", @"Pregúntame luego", @"Lembre-me mais tarde.", @"稍后提醒我", @"稍後提醒我", @"Напомни мне позже."));
            Rows.Add(new GameRow(@"review_prompt_yes", @"Of course! ", @"¡Claro!", @"Claro!", @"当然！", @"當然！", @"Конечно!"));
            Rows.Add(new GameRow(@"prompt_quit_game", @"Are you sure you want to close Alchademy?", @"¿Estás seguro de que quieras cerrar Alchademy?", @"Tem certeza que quer fechar a Alchademy?", @"确定要关闭Alchademy吗？", @"確定要關閉Alchademy嗎？", @"Ты уверен, что хочешь выйти из Алхадемии?"));
            Rows.Add(new GameRow(@"str_random", @"Random", @"Aleatorio", @"Aleatório", @"随机", @"隨機", @"Случайный."));
            // The cloud-save texts run from 70 to 83. The later four keys use CloudSave_ casing,
            // and since Enum.Parse matches case exactly, string lookups must spell them that way.
            Rows.Add(new GameRow(@"cloudsave_saveexists", @"There is a cloud save of your game, do you want to load it?", @"Hay un juego guardado en la nube, ¿quieres usarlo?", @"Tem um jogo salvo na nuvem. Você quer carrega-lo?", @"云端有你游戏的保存进度，要加载吗？", @"雲端有你游戲的保存進度，要加載嗎？", @"Твоя игра сохранена в облачном хранилище, ты хочешь загрузить последнюю сохраненную версию?"));
            Rows.Add(new GameRow(@"cloudsave_request", @"We have a cloud save system, do you want to use it?", @"Tenemos un nuevo sistema de guardado en la nube, ¿quieres usarlo?", @"Temos um novo sistema para salvar seu jogo na nuvem. Você quer utiliza-lo?", @"我们开发了一个新的云端保存系统，想使用吗？", @"我們開發了一個新的雲端保存系統，想使用嗎？", @"Ты можешь сохранить свою игру в облачном хранилище, хочешь сохранить ее сейчас?"));
            Rows.Add(new GameRow(@"cloudsave_announce", @"We now have a cloud save system!", @"¡Tenemos un nuevo sistema de guardado en la nube!", @"Temos um novo sistema para salvar seu jogo na nuvem!", @"我们开发了一个新的云端保存系统！", @"我們開發了一個新的雲端保存系統！", @"У нас новинка - облачное хранилище!"));
            Rows.Add(new GameRow(@"cloudsave_dismiss_popup", @"Dismiss", @"Cerrar", @"Fechar", @"关闭", @"關閉", @"Отклонить"));
            Rows.Add(new GameRow(@"cloudsave_device", @"Device", @"Dispositivo", @"Dispositivo", @"设备", @"設備", @"Устройство"));
            Rows.Add(new GameRow(@"cloudsave_cloud", @"Cloud", @"Nube", @"Nuvem", @"云端", @"雲端", @"Облако"));
            Rows.Add(new GameRow(@"cloudsave_usedevice", @"Use Device Data", @"Usar Información del Dispositivo", @"Usar informação do dispositivo", @"使用设备数据", @"使用設備數據", @"Использовать хранилище устройства"));
            Rows.Add(new GameRow(@"cloudsave_usecloud", @"Use Cloud Data", @"Usar Información de la Nube", @"Usar informação da Nuvem", @"使用云端数据", @"使用雲端數據", @"Использовать облачное хранилище"));
            Rows.Add(new GameRow(@"cloudsave_nocloud", @"Do you want to play offline? (No cloud save)", @"¿Quieres jugar desconectado? (Sin guardar en la nube)", @"Você deseja jogar offline? (Sem salvar na nuvem)", @"你要离线玩吗? (未保存在云端)", @"你要離線玩嗎? (未保存在雲端)", @"Хочешь играть офлайн? (не сохраняется в облаке)"));
            Rows.Add(new GameRow(@"cloudsave_title", @"Cloud Save", @"Guardado en la Nube", @"Salvo na Nuvem", @"云端保存", @"雲端保存", @"Сохранено в облаке"));
            // All six texts here are regular strings because each one contains a line break
            // written as \n\n or \n \n. Only the key stays verbatim, which makes no difference
            // because the key has no escapes.
            Rows.Add(new GameRow(@"CloudSave_Explanation", "If you don't use cloud save there won't be a backup of the game in case your data gets deleted. \n\nDo you want to use the cloud save system?", "Si no utilizas el sistema de guardado en la nube no podrás restaurar la información en caso de que se borre el juego. \n\n¿Quieres usar el sistema de guardado en la nube?", "Se você não salvar na nuvem, não terá um backup do jogo caso seus dados sejam perdidos. \n \n Quer usar o sistema de salvamento na nuvem?", "如果你不使用云存，万一你的数据被删除就无法备份游戏。\n \n 要使用云存系统吗？", "如果你未使用雲端儲存功能，萬一資料被刪除，遊戲將不會有任何備份。\n \n 是否要使用雲端儲存系統？", "Если не использовать облачное сохранение, у тебя не будет сохраненной версии игры, если твои данные будут удалены.\n \n Использовать систему облачного сохранения?"));
            Rows.Add(new GameRow(@"CloudSave_ChangeMind", @"If you change your mind you can go to settings and activate the cloud save system.", @"Si cambias de opinión siempre puedes activarlo en el menú de ajustes.", @"Se mudar de ideia, abra as configurações e ative o sistema de salvamento da nuvem.", @"如果你改变主意，可以转到设置，激活云存系统。", @"如果你改變主意，可以前往設定並啟用雲端儲存系統。", @"Если передумаешь, можешь перейти в настройки и активировать систему облачного сохранения."));
            // In this row and the next, only the English text is verbatim and has no line break.
            // The other five insert a break with \n, so the line layout differs between languages
            // in these two rows.
            Rows.Add(new GameRow(@"CloudSave_Error", @"There was an error trying to connect. Do you want to try again?", "Hubo un error tratando de conectar.\n¿Quieres volver a intentarlo?", "Erro ao tentar conectar. \n Quer tentar de novo?", "尝试连接时发生错误，\n 要再试一次吗？", "連線時發生錯誤，\n 你想再試一次嗎？", "Ошибка при попытке соединения.\n Попробовать еще раз?"));
            Rows.Add(new GameRow(@"CloudSave_Using", @"You are already using the cloud save system. Do you want to keep using it?", "Estás utilizando el sistema de guardado en la nube.\n¿Lo quieres seguirlo usando?", "Você já está usando o sistema de salvamento na nuvem.\n Quer continuar usando ele?", "你已在使用云存系统，\n 要继续使用它吗？", "你已經使用了雲端儲存系統，\n 是否要繼續使用？", "Ты уже используешь систему облачного сохранения.\n Продолжить ее использовать?"));
            // The offer-wall texts embed the number 24 directly in every translation, so changing
            // it means editing all six strings.
            Rows.Add(new GameRow(@"offerwall_exit", @"Complete an offer to earn free gems. It may take up to 24 hours to receive your reward.", @"Completa una oferta para ganar gemas gratis. Puede tomar hasta 24 horas para recibir su recompensa.", @"Complete uma oferta para ganhar joias grátis. O envio da sua recompensa pode demorar até 24 horas.", @"完成一项任务以赢得免费宝石。可能最长需要24小时收到奖励。", @"完成優惠贏得免費寶石。最多可能需要 24 小時才能收到獎勵。", @"Выполни заказ и заработай бесплатные самоцветы. Для получения награды может потребоваться до 24 часов."));
            Rows.Add(new GameRow(@"offerwall_success", @"Congrats! You completed an offer and are now ready to receive the reward.", @"Felicidades! Completó una oferta y ahora está listo para recibir la recompensa.", @"Parabéns! Você completou uma oferta e agora está pronto para receber a recompensa.", @"恭喜！你完成了一项任务，现在准备接收奖励。", @"恭喜！你完成了一個優惠，現在已經準備好獲得獎勵了。", @"Поздравляем! Дело сделано, можно ждать награду."));
            Rows.Add(new GameRow(@"offerwall_button", @"FREE GEMS!", @"¡GRATIS GEMAS!", @"GRÁTIS JOIAS!", @"免费宝石！", @"免費寶石！", @"БЕСПЛАТНО Самоцветов!"));
            Rows.Add(new GameRow(@"daily_timer", @"Daily Reward in: ", @"Recompensa Diaria en:", @"Recompensa diária em:", @"每日奖励倒计时：", @"每日獎勵倒數計時：", @"Ежедневная награда через:"));
            Rows.Add(new GameRow(@"daily_title", @"Daily Reward", @"Recompensa Diaria", @"Recompensa Diária", @"每日奖励", @"每日獎勵", @"Ежедневная награда"));
            Rows.Add(new GameRow(@"general_ok", @"Ok", @"Ok", @"OK", @"确定", @"好", @"ОК"));
            // This is the last row, at index 90, matching the final rowIds member. That gives the
            // list 91 rows, one for each enum member.
            Rows.Add(new GameRow(@"general_free", @"FREE", @"GRATIS", @"GRÁTIS", @"免费", @"免費", @"БЕСПЛАТНО"));

        }

        /// <summary>
        /// Converts the key to rowIds with Enum.Parse, which matches case exactly in this overload,
        /// and uses the resulting number as the index into Rows. Enum.Parse also accepts numeric
        /// text, so "16" returns the str_tomes row. Unknown names and the empty string raise
        /// ArgumentException, and null raises ArgumentNullException, which derives from it. All of
        /// these are caught, logged and turned into a null result.
        /// </summary>
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            // Stays null unless the indexing below succeeds, so null is what the caller receives
            // after a logged failure.
            IGoogle2uRow returnMe = null;
            try
            {
                // Example: "str_shop" parses to 18, and Rows[18] is the row added for str_shop. A
                // number beyond the list, such as "200", parses without error, but then the list
                // indexer throws ArgumentOutOfRangeException. That is also an ArgumentException,
                // so it ends as null with the same log line.
                returnMe = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (System.ArgumentException) { Debug.LogError(in_RowString + " is not a member of the rowIds enumeration."); }

            return returnMe;
        }

        /// <summary>
        /// Skips parsing, because the enum value already is the list position; rowIds.general_ok
        /// reads Rows[89] directly. The row is returned typed as IGoogle2uRow, which GameRow must
        /// implement for this assignment to compile.
        /// </summary>
        public IGoogle2uRow GetGenRow(rowIds in_RowID)
        {
            IGoogle2uRow returnMe = null;
            try
            {
                // The cast turns the member into its stored number; for example, rowIds.str_shop
                // becomes 18.
                returnMe = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e) { Debug.LogError(in_RowID + " not found: " + e.Message); }

            return returnMe;
        }

        /// <summary>
        /// Uses the same direct index lookup as the enum overload of GetGenRow, but returns the
        /// concrete GameRow, so callers can use its own members without a cast.
        /// </summary>
        public GameRow GetRow(rowIds in_RowID)
        {
            GameRow returnMe = null;
            try
            {
                // The list position equals the enum value only while the constructor's Rows.Add
                // order matches rowIds, so this line depends on the two staying in step.
                returnMe = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e) { Debug.LogError(in_RowID + " not found: " + e.Message); }

            return returnMe;
        }

        /// <summary>
        /// Follows the same parse-then-index path as the string overload of GetGenRow. It gives the
        /// same null result and log message when Enum.Parse rejects the string or the parsed number
        /// falls outside the list, but the row is typed as GameRow.
        /// </summary>
        public GameRow GetRow(string in_RowString)
        {
            GameRow returnMe = null;
            try
            {
                // Enum.Parse returns an object, so the result is cast to int before it indexes the
                // list; for example, "tips_tricks_1" becomes 58.
                returnMe = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (System.ArgumentException) { Debug.LogError(in_RowString + " is not a member of the rowIds enumeration."); }

            return returnMe;
        }
    }
}
