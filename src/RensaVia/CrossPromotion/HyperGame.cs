namespace RensaVia.CrossPromotion
{
	/// <summary>
	/// One game of the cross-promotion list. The images are URLs that the HyperCross components download.
	/// cross_promotion ranks the game: 0 is not promoted, 1 promoted, 2 or more top promoted.
	/// </summary>
	[System.Serializable]
	public class HyperGame
	{
		public string name;
		public string socialImage;
		public string storeIcon;
		public string intersitial;
		public string androidLink;
		public string iOSLink;
		public int cross_promotion;
	}
}
