/*
 * Holds a fixed table of 19 speech bubble lines, each translated into six languages, and serves it
 * through one shared instance. The private constructor fills Rows once, in the same order as
 * rowIds and rowNames, so a bubble's enum value is also its list index. Callers reach a row
 * through Instance, either by rowIds value or by the enum member's name as a string. They then
 * read one language from that row by column index or by column ID. The string lookups log an error
 * and return null when the name is not an enum member.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace Google2u {
	/// <summary>
	/// One bubble line in six languages; the texts are trimmed when the row is built and read back
	/// by column index or column ID.
	/// </summary>
	[Serializable]
	public class Speech_BubblesRow : IGoogle2uRow {
		/// <summary>
		/// The six language texts, in the column order that GetStringDataByIndex and GetStringData
		/// use: ENG is index 0 through RUS at index 5.
		/// </summary>
		public string _ENG;
		public string _ESP;
		public string _pt_BR;
		public string _CN_Simplificado;
		public string _CN_Tradicional;
		public string _RUS;
		
		/// <summary>
		/// Trims leading and trailing whitespace from each text, so "Is your homework finished?  "
		/// is stored without its two trailing spaces; a null text argument throws at Trim. The
		/// first argument, the row name, is not stored.
		/// </summary>
		public Speech_BubblesRow( string __conf, string __ENG, string __ESP, string __pt_BR, string __CN_Simplificado, string __CN_Tradicional, string __RUS )
        {
			_ENG = __ENG.Trim();
			_ESP = __ESP.Trim();
			_pt_BR = __pt_BR.Trim();
			_CN_Simplificado = __CN_Simplificado.Trim();
			_CN_Tradicional = __CN_Tradicional.Trim();
			_RUS = __RUS.Trim();
		}
		
		/// <summary>
		/// Fixed at 6, the number of language columns; valid indexes for the indexer are 0 to 5.
		/// </summary>
		public int Length { get { return 6; } }
		/// <summary>
		/// Indexes by column position through GetStringDataByIndex, so row[5] gives the RUS text
		/// and any index outside 0 to 5 gives an empty string.
		/// </summary>
		public string this[ int i ] { get { return GetStringDataByIndex( i ); } }
		
		public string GetStringDataByIndex( int index ) {
			// Starts as the empty string, so an index that matches no case, such as -1 or 6,
			// returns it instead of throwing.
			string rawData = string.Empty;
			switch( index ) {
				case 0: rawData = _ENG.ToString(); break;
				case 1: rawData = _ESP.ToString(); break;
				case 2: rawData = _pt_BR.ToString(); break;
				case 3: rawData = _CN_Simplificado.ToString(); break;
				case 4: rawData = _CN_Tradicional.ToString(); break;
				case 5: rawData = _RUS.ToString(); break;
			}
			return rawData;
		}
		
		/// <summary>
		/// Matches the column ID exactly and case-sensitively, without the field's leading
		/// underscore: "pt_BR" returns _pt_BR, while "PT_BR" or "_pt_BR" falls through and returns
		/// an empty string.
		/// </summary>
		public string GetStringData( string colID ) {
			string rawData = string.Empty;
			switch( colID ) {
				case "ENG": rawData = _ENG.ToString(); break;
				case "ESP": rawData = _ESP.ToString(); break;
				case "pt_BR": rawData = _pt_BR.ToString(); break;
				case "CN_Simplificado": rawData = _CN_Simplificado.ToString(); break;
				case "CN_Tradicional": rawData = _CN_Tradicional.ToString(); break;
				case "RUS": rawData = _RUS.ToString(); break;
			}
			return rawData;
		}
		
		/// <summary>
		/// Joins every column as a "{ID : text} " pair with a trailing space; for speech_bubble_12
		/// the result begins "{ENG : Mmmmmmmm, smells nice.} {ESP : Mmmmmmmmmmmm, huele rico.} "
		/// and ends with a space after the RUS pair.
		/// </summary>
		public override string ToString()
		{
			string retval = string.Empty;			
			retval += "{" + "ENG : " + _ENG.ToString() + "} ";
			retval += "{" + "ESP : " + _ESP.ToString() + "} ";
			retval += "{" + "pt_BR : " + _pt_BR.ToString() + "} ";
			retval += "{" + "CN_Simplificado : " + _CN_Simplificado.ToString() + "} ";
			retval += "{" + "CN_Tradicional : " + _CN_Tradicional.ToString() + "} ";
			retval += "{" + "RUS : " + _RUS.ToString() + "} ";
			return retval;
		}
	}
	
	/// <summary>
	/// Sealed and built only through its private constructor, so the instance returned by Instance
	/// is the one copy of the table.
	/// </summary>
	public sealed class Speech_Bubbles : IGoogle2uDB {
		/// <summary>
		/// Row names in the same order as Rows and rowIds, so rowNames[i] names Rows[i].
		/// </summary>
		public string[] rowNames = new string[] {
			"speech_bubble_1",
			"speech_bubble_2",
			"speech_bubble_3",
			"speech_bubble_4",
			"speech_bubble_5",
			"speech_bubble_6",
			"speech_bubble_7",
			"speech_bubble_8",
			"speech_bubble_9",
			"speech_bubble_10",
			"speech_bubble_11",
			"speech_bubble_12",
			"speech_bubble_13",
			"speech_bubble_14",
			"speech_bubble_15",
			"speech_bubble_16",
			"speech_bubble_17",
			"speech_bubble_18",
			"speech_bubble_19",
		};
		/// <summary>
		/// Filled once by the constructor; its order is what makes the enum-to-index casts in the
		/// lookup methods land on the matching row. The list is public, so adding, removing or
		/// reordering entries would shift those lookups.
		/// </summary>
		public List<Speech_BubblesRow> Rows = new List<Speech_BubblesRow>();
		
		/// <summary>
		/// Each member's underlying value is its position: speech_bubble_1 is 0 and
		/// speech_bubble_19 is 18, which is that bubble's index in Rows.
		/// </summary>
		public enum rowIds {
			speech_bubble_1,
			speech_bubble_2,
			speech_bubble_3,
			speech_bubble_4,
			speech_bubble_5,
			speech_bubble_6,
			speech_bubble_7,
			speech_bubble_8,
			speech_bubble_9,
			speech_bubble_10,
			speech_bubble_11,
			speech_bubble_12,
			speech_bubble_13,
			speech_bubble_14,
			speech_bubble_15,
			speech_bubble_16,
			speech_bubble_17,
			speech_bubble_18,
			speech_bubble_19,
		}
		
		/// <summary>
		/// Holder for the lazily created single instance.
		/// </summary>
		class NestedSpeech_Bubbles
		{
			/// <summary>
			/// An explicit static constructor keeps the type from being marked beforefieldinit, so
			/// instance is created on first access rather than at an earlier point the runtime
			/// picks; the runtime runs this initialization once, even across threads.
			/// </summary>
			static NestedSpeech_Bubbles() { }
			internal static readonly Speech_Bubbles instance = new Speech_Bubbles();
		}

		/// <summary>
		/// Every access returns the same object; the first access triggers construction of all 19
		/// rows.
		/// </summary>
		public static Speech_Bubbles Instance
		{
			get { return NestedSpeech_Bubbles.instance; }
		}

		/// <summary>
		/// Adds the rows in enum order; inserting a row in the middle without updating rowIds and
		/// rowNames would make every later lookup return the wrong bubble.
		/// </summary>
		private Speech_Bubbles() {
			Rows.Add( new Speech_BubblesRow( "speech_bubble_1",
                "So... If you get stuck you be sure to check the Tips & Tricks section in the main menu.",
                "Si te atoras en algún momento, no olvides revisar los Tips y Trucos. ",
                "Se você empacar em algum momento, não se esqueça de verificar as Dicas e Truques no menu principal.",
                "如果遇到瓶颈，记得查看菜单中的'提示&诀窍'部分。",
                "如果遇到瓶頸，記得查看菜單中的'提示&訣竅'部分。",
                "Если ты вдруг застрял, проверь наш раздел Подсказок и Хитростей в главном меню."
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_2",
                "How long has it been since you called that special someone?  ",
                "¿Desde hace cuánto no has llamado a ese alguien especial?",
                "Quanto tempo faz que você ligou para aquele alguém especial?  ",
                "你有多久没有给那个特别的人打电话了？  ",
                "你有多久沒有給那個特別的人打電話了？  ",
                "Как давно ты не призывал кого-то особенного?      "
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_3",
                "Why not try going outside? Is it a nice day?  ",
                "¿Es un bonito día? ¿Por qué no sales? ",
                "O dia tá bonito? Que tal dar uma saidinha?  ",
                "多美好的一天！不去外面走走嘛？  ",
                "多美好的一天！不去外面走走嘛？   ",
                "Почему-бы не прогуляться по улочке? Как погодка?   "
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_4",
                "Do the dishes while you wait. They're not gonna do themselves.  ",
                "Puedes lavar los trastes mientras esperas, no se van a lavar solos.  ",
                "Lave a louça enquanto espera. Elas não vão se lavar sozinhas.  ",
                "在制作等待的同时可以洗洗碗碟，它们可不会自己洗干净。  ",
                "在製作等待的同時可以洗洗碗碟，它們可不會自己洗乾淨。   ",
                "Ты можешь помыть посудку, пока ждешь. Сама себя она не помоет."
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_5",
                "Maybe there's a game you haven't played in a while. Go play for a bit and come back :D  ",
                "Tal vez tienes otro juego que no has jugado en un rato. Juégalo un poco y aquí te espero :D  ",
                "Talvez tenha algum jogo que você não joga há um tempo. Vá jogar um pouquinho e volte depois :D  ",
                "也许有个你很久没碰的游戏，可以去玩一会儿。我在这等你。:D  ",
                "也許有個你很久沒碰的遊戲，可以去玩一會兒。我在這等你。 :D   ",
                "Возможно, есть игра, в которую ты давно не играл? Поиграй в нее немножко и возвращайся :D  "
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_6",
                "I heard that KleptoCats game is pretty good.  ",
                "Escuché que el juego de KleptoCats es muy bueno.",
                "Fiquei sabendo que o KleptoCats é um jogo muito bom. ",
                "听说KleptoCats这款游戏相当不错。 ",
                "聽說KleptoCats這款遊戲相當不錯。 ",
                "Я слышал, что игра KleptoCats безумно хороша."
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_7",
                "Maybe this is a good time to clean your room.  ",
                "Tal vez este sea un buen momento para limpiar tu cuarto.  ",
                "Talvez seja o momento certo para limpar o seu quarto.  ",
                "也许是个打扫你房间的好机会。    ",
                "也許是個打掃你房間的好機會。      ",
                "Возможно, это хорошая возможность убрать свою комнату?     "
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_8",
                "You could read a book while you wait.   ",
                "Podrías leer un libro mientras esperas.     ",
                "Você pode ler um livro enquanto espera.   ",
                "制作等待的同时可以读本书。  ",
                "製作等待的同時可以讀本書。   ",
                "Ты мог бы немного почитать, пока ждешь."
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_9",
                "Is your homework finished?  ",
                "¿Ya terminaste tu tarea?   ",
                "Já terminou sua lição de casa? ",
                "作业写完了吗？  ",
                "作業寫完了嗎？    ",
                "Ты сделал свою домашнюю работу?   "
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_10",
                "I bet you could watch an episode of that special show while this mixture is mixing.  ",
                "Apuesto a que podrías terminar un episodio de alguna serie mientras termino la mezcla.  ",
                "Aposto que você poderia assistir um episódio daquela série especial enquanto a sua mistura está sendo feita.  ",
                "我打赌在这个制作的时候你可以看完一集电视节目。  ",
                "我打賭在這個製作的時候你可以看完一集電視節目。  ",
                "Спорим, ты можешь посмотреть серию любимого сериала, пока ждешь?     "
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_11",
                "I hope this mixture is successful. ",
                "Espero que esta mezcla sea exitosa. ",
                "Espero que esta mistura seja um sucesso. ",
                "我希望这次制作能成功。",
                "我希望這次製作能成功。",
                "Я надеюсь, что смесь удалась. "
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_12",
                "Mmmmmmmm, smells nice.",
                "Mmmmmmmmmmmm, huele rico.",
                "Mmmmmmmm, que cheiro bom.",
                "Mmmmmmmm，闻起来不错。",
                "Mmmmmmmm，聞起來不錯。",
                "Ммммммм, какой аромат!"
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_13",
                "Am I being graded on this?",
                "¿Me van a calificar con esto?  ",
                "Vão me dar alguma nota por isso?  ",
                "要以这个来给我分数吗？ ",
                "要以這個來給我分數嗎？  ",
                "Это будут оценивать?       "
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_14",
                "I had a weird dream... A cat stole my cauldron.  ",
                "El otro día soñé algo extraño... Un gato se robaba mi caldero.   ",
                "Tive um sonho esquisito... Um gato roubou o meu caldeirão.  ",
                "我做了一个奇怪的梦...一只猫偷走了我的坩埚。  ",
                "我做了一個奇怪的夢...一隻貓偷走了我的坩堝。  ",
                "У меня был странный сон...Котик украл мой котел."
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_15",
                "I like robes! They're comfy and easy to wear.  ",
                "Me gustan las túnicas, son cómodas y fáciles de vestir.  ",
                "Adoro capas, são confortáveis e fáceis de vestir.  ",
                "我喜欢长袍！ 它们舒适，容易穿。  ",
                "我喜歡長袍！它們舒適，容易穿。   ",
                "Мне нравятся мантии! Они удобные и их легко носить."
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_16",
                "I am filled with determination... to keep stirring.",
                "Estoy lleno de determinación... a seguir batiendo.",
                "Estou muito determinado... a continuar misturando.",
                "我充满了决心...继续搅拌！",
                "我充滿了決心...繼續攪拌！",
                "Я полон решимости...продолжить готовить смеси!"
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_17",
                "na na nanana nana na naaaaa...",
                "na na nanana nana na naaaaa...",
                "na na nanana nana na naaaaa...",
                "na na nanana nana na naaaaa...",
                "na na nanana nana na naaaaa...",
                "На-на-нананананана-на-нана-на-на-на-нана..."
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_18",
                "I'm very ticklish so please don't tickle me. I might lose control and stir even faster.  ",
                "Tengo muchas cosquillas así que por favor no me toques. Podría perder el control y batir más rápido.  ",
                "Tenho muitas cócegas, então por favor, não encoste em mim. Eu posso perder o controle e mexer ainda mais rápido.  ",
                "我很怕痒的，所以千万别挠我痒痒。我可能会失去控制搅拌地更快。  ",
                "我很怕癢的，所以千萬別撓我癢癢。我可能會失去控制攪拌地更快。   ",
                "Я очень боюсь щекотки поэтому, пожалуйста, не делай этого. Я могу потерять контроль и начну мешать еще быстрее.  "
          ));
			Rows.Add( new Speech_BubblesRow( "speech_bubble_19",
                "This is taking quite a while but it has to be perfect.",
                "Esta mezcla está tomando su tiempo pero necesita ser perfecta.",
                "Esta mistura está demorando um pouco, mas precisa ser perfeita.",
                "这剂需要相当长的时间，因为一定得是完美的。",
                "這劑需要相當長的時間，因為一定得是完美的。",
                "Это был долгий процесс, но результат должен быть идеален."
          ));
		}

        /// <summary>
        /// Resolves a bubble by its enum member name: "speech_bubble_3" parses to
        /// rowIds.speech_bubble_3, whose value 2 selects the third row added. The row is returned
        /// through the row interface.
        /// </summary>
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            IGoogle2uRow row = null;

            try
            {
                // Enum.Parse is case-sensitive here, so "Speech_Bubble_3" is rejected; it also
                // accepts a digit string such as "2", which selects the same row as
                // speech_bubble_3.
                row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {
                // A name that is not an enum member, and also an empty or null string, ends up
                // here: the error is logged and null is returned.
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }

            return row;
        }

        /// <summary>
        /// Resolves a bubble directly from its enum value, which equals its index in Rows.
        /// </summary>
        public IGoogle2uRow GetGenRow( rowIds in_RowID )
        {
			IGoogle2uRow row = null;

            try
            {
                row = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }

            return row;
        }

        /// <summary>
        /// Same lookup as GetGenRow by enum value, but returns the concrete row type so callers can
        /// read the language fields directly.
        /// </summary>
        public Speech_BubblesRow GetRow(rowIds in_RowID)
        {
			Speech_BubblesRow row = null;

            try
            {
                row = Rows[(int)in_RowID];
            }
            catch (KeyNotFoundException e)
            {
                Debug.LogError(in_RowID + " not found: " + e.Message);
            }

            return row;
        }

        /// <summary>
        /// String counterpart of GetRow: it parses the member name, converts it to a Rows index,
        /// and logs an error and returns null when the name is not a member.
        /// </summary>
        public Speech_BubblesRow GetRow(string in_RowString)
        {
			Speech_BubblesRow row = null;

            try
            {
                row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
            }
            catch (ArgumentException)
            {
                Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }

            return row;
        }
    }
}
