/*
 * Hands one game to its icon, name and install button parts, so assigning game here updates all
 * three together.
 */
using UnityEngine;
using UnityEngine.UI;
using RensaVia.CrossPromotion;

public class HyperCrossGameObject : MonoBehaviour {
		
	private HyperGame _game;
	public HyperCrossGameIcon storeIcon;
	public HyperCrossGameName gameName;
	public HyperCrossInstallButton installButton;
	
	public HyperGame game
	{
		get
		{
			return _game;
		}
		set
		{
			_game = value;
			Refresh();
		}
	}

	public void Refresh()
	{
		// Parts left unassigned are skipped.
		if(storeIcon != null)
		{
			storeIcon.game = game;
		}
		if(gameName != null)
		{
			gameName.game = game;
		}
		if(installButton != null)
		{
			installButton.game = game;
		}
	}

}
