using UnityEngine;
using UnityEngine.UI;
using RensaVia.CrossPromotion;

/// <summary>
/// Fills the listed items with games, in order, whenever the game list arrives or this object is
/// enabled.
/// </summary>
public class HyperCrossList : MonoBehaviour {

	public HyperCrossGameObject[] items;

	public void Awake()
	{
		// Subscribed in Awake and removed in OnDestroy.
		CrossPromotionState.SuccessGamesEvent += HandleGames;
	}

	void OnDestroy()
	{
		CrossPromotionState.SuccessGamesEvent -= HandleGames;
	}

	void OnEnable()
	{
		HandleGames(CrossPromotionState.games);
	}

	private void HandleGames(HyperGame[] games)
	{
		if(games == null)
		{
			return;
		}

		// Items past the end of a shorter list keep their game.
		for(int i = 0; i < items.Length && i < games.Length; i++)
		{
			items[i].game = games[i];
		}
	}
}
