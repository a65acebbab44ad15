/*
 * Holds one fixed, in-memory table of item names in six languages and hands out its rows by key.
 * The private constructor fills Rows once, in the same order as rowIds, and the nested holder
 * class creates the only instance the first time Instance is read. Each lookup turns a key into a
 * list index, either by casting a rowIds value or by parsing a string into one. The enum, rowNames
 * and Rows must therefore stay in the same order. The string lookups log an error and return null
 * when the key cannot be matched.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Google2u
{
    public sealed class Book_1_Names : IGoogle2uDB
    {
		#region enums
		/// <summary>
		/// Row keys. Each member's ordinal is the position of its row in Rows, so a1 is 0, b1 is 3
		/// and b43 is 45. Inserting or reordering a member without moving the matching Rows.Add
		/// shifts every lookup after it.
		/// </summary>
		public enum rowIds{a1,a2,a3,b1,b2,b3,b4,b5,b6,b7,b8,b9,b10,b11,b12,b13,b14,b15,b16,b17,b18,b19,b20,b21,b22,b23,b24,b25,b26,b27,b28,b29,b30,b31,b32,b33,b34,b35,b36,b37,b38,b39,b40,b41,b42,b43}
		#endregion
		 #region "Property Declarations"
         /// <summary>
         /// The same 46 keys as rowIds, written as text and kept in the same order, so rowNames[i]
         /// names the row stored at Rows[i].
         /// </summary>
         public string[] rowNames = new string[]{"a1","a2","a3","b1","b2","b3","b4","b5","b6","b7","b8","b9","b10","b11","b12","b13","b14","b15","b16","b17","b18","b19","b20","b21","b22","b23","b24","b25","b26","b27","b28","b29","b30","b31","b32","b33","b34","b35","b36","b37","b38","b39","b40","b41","b42","b43"};
        /// <summary>
        /// Filled only by the constructor below; the list position of each row is its key's enum
        /// ordinal.
        /// </summary>
        public List<Book_1_NamesRow> Rows = new List<Book_1_NamesRow>();
		#endregion

		/// <summary>
		/// Private so that the single instance can only come from the nested holder. The row
		/// constructor trims each text column, so trailing spaces such as the one in "Sangre de
		/// Fuego " do not reach the stored values.
		/// </summary>
		private Book_1_Names()
        {
            // Index 0, matching rowIds.a1; every following Add must keep the enum order.
            Rows.Add( new Book_1_NamesRow("a1","Fire Blood","Sangre de Fuego ","Sangue de Fogo","火焰之血","火焰之血","Огненная Кровь") );
            Rows.Add( new Book_1_NamesRow("a2","Weed Lips","Labios de Hierba","Lábios de Erva Daninha","唇草","唇草","Травогубки") );
            Rows.Add( new Book_1_NamesRow("a3","Orc Berries","Bayas Orco ","Frutinhas Orc","兽人浆果","獸人漿果","Ягоды Орков") );
            Rows.Add( new Book_1_NamesRow("b1","Fairy Water ","Agua de Hada ","Água de Fada","精灵之露","精靈之露","Вода Фей") );
            Rows.Add( new Book_1_NamesRow("b2","Bloody Fang","Colmillo Sangriento ","Presa Sangrenta","血角","血角","Окровавленный Клык") );
            Rows.Add( new Book_1_NamesRow("b3","Poison Eyes","Ojos Venenosos ","Olhos Venenosos","毒眼","毒眼","Ядовитые Глаза") );
            Rows.Add( new Book_1_NamesRow("b4","Crystal Dust","Polvo de Cristal ","Poeira de Cristal","水晶粉末","水晶粉末","Кристальная Пыль") );
            Rows.Add( new Book_1_NamesRow("b5","Floaty Eye","Ojito Alado ","Olhos Flutuantes","浮动之眼","浮動之眼","Парящий Глаз") );
            Rows.Add( new Book_1_NamesRow("b6","Biteyshroom","Hongo Mordelón","Cogumelo Mordisco","噬咬菇","噬咬菇","Кусучий Гриб") );
            Rows.Add( new Book_1_NamesRow("b7","Clay Mortar","Mortero de Barro","Morteiro de Barro","黏土灰浆","黏土灰漿","Глиняная Ступка") );
            Rows.Add( new Book_1_NamesRow("b8","Eye Fly","Mosca Ojona","Mosca Zoiúda","眼蝇","眼蠅","Мухоглазка") );
            Rows.Add( new Book_1_NamesRow("b9","Blood Leech","Sanguijuela de Sangre","Sanguessuga de Sangue","血蛭","血蛭","Кровавая Пиявка") );
            Rows.Add( new Book_1_NamesRow("b10","Gilly Salad","Ensalada Gilly ","Salada de Gilly","吉利沙拉","吉利沙拉","Салат Джилли") );
            Rows.Add( new Book_1_NamesRow("b11","Fossileye","Fosilojo ","Fossiolho","化石眼","化石眼","Глаз Ископаемого") );
            Rows.Add( new Book_1_NamesRow("b12","Crystalized Apple","Manzana Cristalizada","Maçã Cristalizada","结晶苹果","結晶蘋果","Кристальное Яблоко") );
            Rows.Add( new Book_1_NamesRow("b13","Tiny Demon ","Demonito","Demoniozinho","小恶魔","小惡魔","Худосочный Демон") );
            Rows.Add( new Book_1_NamesRow("b14","Fire Larva","Larva de Fuego ","Larva de Fogo","火焰幼虫","火焰幼蟲","Огненная Личинка") );
            Rows.Add( new Book_1_NamesRow("b15","Unicorn Eggs","Huevos de Unicornio","Ovos de Unicórnio","独角兽蛋","獨角獸蛋","Яйца Единорога") );
            Rows.Add( new Book_1_NamesRow("b16","Flame-eater","Come-fuego ","Come-fogo","食焰者","食焰者","Газоед") );
            Rows.Add( new Book_1_NamesRow("b17","Pixie Cat","Gato Pixie ","Gato Fadinha","精灵猫","精靈貓","Котофей") );
            Rows.Add( new Book_1_NamesRow("b18","Baobab Sprout","Retoño de Baobab","Broto de Baobá","猴面包树新芽","猴麵包樹新芽","Побег Баобаба") );
            Rows.Add( new Book_1_NamesRow("b19","Trilamander","Trilamandra","Trilamandra","三头蜥蜴","三頭蜥蜴","Триламандра") );
            Rows.Add( new Book_1_NamesRow("b20","Icycool","Gélido","Gelinho","冰冻精灵","冰凍精靈","Холодец") );
            Rows.Add( new Book_1_NamesRow("b21","Depression","Depresión","Depressão","抑郁合剂","抑鬱合劑","Депрессия") );
            Rows.Add( new Book_1_NamesRow("b22","Diamondfolk Baby","Bebé Diamante","Bebê Diamante","钻石宝宝","鑽石寶寶","Малец Алмазец") );
            Rows.Add( new Book_1_NamesRow("b23","Crystal-bird Sword","Espada de Pájaro de Cristal ","Espada de Passáro de Cristal","晶鸟之剑","晶鳥之劍","Меч Кристалоптиц") );
            Rows.Add( new Book_1_NamesRow("b24","Tongue of the Ancients","Lengua de los Antiguos","Língua dos Antigos","古人之舌","古人之舌","Язык Древних") );
            Rows.Add( new Book_1_NamesRow("b25","Future-seeing Pearl","Perla Previsora","Pérola Premonitória","预言球","預言球","Жемчужина Предсказаний") );
            Rows.Add( new Book_1_NamesRow("b26","Plantfolk Child","Niño Planta","Criança Planta","树人宝宝","樹人寶寶","Лучок") );
            Rows.Add( new Book_1_NamesRow("b27","Kong Calyx","Cáliz de Kong","Cálice de Kong","水晶猩杯","水晶猩杯","Чашечка Конга") );
            Rows.Add( new Book_1_NamesRow("b28","Minor Mirror","Espejo Menor","Espelho Menor","小镜子","小鏡子","Маленькое Зеркальце") );
            Rows.Add( new Book_1_NamesRow("b29","Crystal Comb","Peine de Cristal ","Pente de Cristal","水晶梳","水晶梳","Кристальный Гребешок") );
            Rows.Add( new Book_1_NamesRow("b30","Big-eye Leech","Sanguijuela Ojona","Sanguessuga com Olho Grande","巨眼水蛭","巨眼水蛭","Пучеглазая Пиявка") );
            Rows.Add( new Book_1_NamesRow("b31","Suspicious Lizard","Lagartija Sospechosa","Lagarto Suspeito","多疑蜥蜴","多疑蜥蜴","Подозревака") );
            Rows.Add( new Book_1_NamesRow("b32","Marakawaii","Marakalinda","Maracafofa","卡哇伊沙锤","卡哇伊沙錘","Маракавай") );
            Rows.Add( new Book_1_NamesRow("b33","Stare Shield","Escudo Mirada","Escudo de Olhar","凝视盾","凝視盾","Старый Щит") );
            Rows.Add( new Book_1_NamesRow("b34","Clay Pot","Olla de Barro ","Pote de Barro","陶罐","陶罐","Глиняный Горшок") );
            Rows.Add( new Book_1_NamesRow("b35","Red-eyed Frog","Rana Ojos Rojos ","Sapo de Olho Vermelho","红眼蛙","紅眼蛙","Красноглазая Лягушка") );
            Rows.Add( new Book_1_NamesRow("b36","Tox Dog","Salchicha Tóxica ","Cachorro-quente Venenoso","毒热狗","毒熱狗","Токсичный Хотдог") );
            Rows.Add( new Book_1_NamesRow("b37","Stone Ban-Hammer","Martillo de Piedra ","Martelo de Pedra","驱逐石锤","驅逐石鎚","Каменный Молот") );
            Rows.Add( new Book_1_NamesRow("b38","Weed Dagger","Data de Hierba ","Adaga de Erva Daninha","杂草匕首","雜草匕首","Кинжал-Секатор") );
            Rows.Add( new Book_1_NamesRow("b39","Mimic","Mimic","Mímico","模仿怪","模仿怪","Сундучок") );
            Rows.Add( new Book_1_NamesRow("b40","Eel-Dragon","Dragón Anguila ","Dragão Enguia","鳗龙","鰻龍","Угорь-Дракон") );
            Rows.Add( new Book_1_NamesRow("b41","Beast Feather","Pluma Bestial ","Pena de Besta","飞兽羽毛","飛獸羽毛","Перо Чудозверя") );
            Rows.Add( new Book_1_NamesRow("b42","Petey Plantfolk","Pedro Planta","Pedrinho Planta","树人皮特","樹人皮特","Охранник Травянников Валера") );
            Rows.Add( new Book_1_NamesRow("b43","Gorgon's Head","Cabeza de Gorgón","Cabeça de Gorgon","戈耳工的头颅","戈耳工的頭顱","Голова Горгоны") );
		}

		/// <summary>
		/// Returns the one shared table; the first read triggers the holder's initializer, which
		/// runs the constructor above.
		/// </summary>
		public static Book_1_Names Instance
		{
			get
			{
				return NestedBook_1_Names.instance;
			}
		}
		/// <summary>
		/// A type with an explicit static constructor is initialized on its first use, so the table
		/// is built when Instance is first read rather than earlier. The runtime runs that
		/// initialization once, even if several threads reach it at the same time.
		/// </summary>
		class NestedBook_1_Names
		{
			static NestedBook_1_Names() { }
			internal static readonly Book_1_Names instance = new Book_1_Names();
		}

		/// <summary>
		/// Parses the name case-sensitively into rowIds and uses its ordinal as the index, so "b2"
		/// gives 4, which is the "Bloody Fang" row. Enum.Parse also accepts numeric text, so "4"
		/// reaches the same row. An unknown, empty or null name throws an exception derived from
		/// ArgumentException, as does a number past the end of Rows. Each of these is logged, and
		/// null is returned.
		/// </summary>
		public IGoogle2uRow GetGenRow( string in_RowString )
		{
			IGoogle2uRow row = null;
			try 
            {
                row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(ArgumentException) { Debug.LogError(in_RowString + " is not a member of the rowIds enumeration."); }
			// Still null when the catch ran.
			return row;
		}

		/// <summary>
		/// Indexes Rows directly by the enum's ordinal, with no string parsing. The row is returned
		/// through the interface type for callers that only need column access.
		/// </summary>
		public IGoogle2uRow GetGenRow( rowIds in_RowID ) 
		{
			IGoogle2uRow row = null;
			try 
            {
                row = Rows[(int)in_RowID];
			}
			catch(KeyNotFoundException e) { Debug.LogError(in_RowID + " not found: " + e.Message); }
			return row;
		}

		/// <summary>
		/// Same lookup as the enum overload of GetGenRow, but typed as Book_1_NamesRow so callers
		/// can read the language fields directly.
		/// </summary>
		public Book_1_NamesRow GetRow( rowIds in_RowID ) 
		{
			Book_1_NamesRow row = null;
			try 
            {
                row = Rows[(int)in_RowID];
			}
			catch(KeyNotFoundException e) { Debug.LogError(in_RowID + " not found: " + e.Message); }
			return row;
		}
		/// <summary>
		/// Typed counterpart of the string overload of GetGenRow: it uses the same parse and index
		/// and gives the same null result when a name cannot be matched.
		/// </summary>
		public Book_1_NamesRow GetRow( string in_RowString ) 
		{
			Book_1_NamesRow row = null;
			try 
            {
                row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch(ArgumentException) { Debug.LogError(in_RowString + " is not a member of the rowIds enumeration."); }
			return row;
		}
    }
}
