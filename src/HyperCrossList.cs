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
		// Subscribed in Awake and never removed.
		CrossPromotionState.SuccessGamesEvent += HandleGames;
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

		// Assumes games has at least as many entries as items. Otherwise indexing throws.
		for(int i = 0; i < items.Length; i++)
		{
			items[i].game = games[i];
		}
	}
}
