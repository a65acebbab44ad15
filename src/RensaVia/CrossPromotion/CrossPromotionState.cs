namespace RensaVia.CrossPromotion
{
	/// <summary>
	/// The last games list that arrived, and the event raised when a list arrives.
	/// </summary>
	public static class CrossPromotionState
	{
		public delegate void GamesEvent(HyperGame[] games);

		public static HyperGame[] games;
		public static event GamesEvent SuccessGamesEvent;

		public static void SetGames(HyperGame[] newGames)
		{
			games = newGames;
			if(SuccessGamesEvent != null)
			{
				SuccessGamesEvent(games);
			}
		}
	}
}
