/*
 * Points the Button on the same object at the assigned game's store page, rewiring its click
 * handler whenever the game or the Button is set.
 */
using UnityEngine;
using UnityEngine.UI;
using RensaVia.CrossPromotion;

[RequireComponent(typeof(Button))]
public class HyperCrossInstallButton : MonoBehaviour {

	private Button _button;
		
	public Button button
	{
		get
		{
			if(_button == null)
			{
				_button = GetComponent<Button>();
			}
			return _button;
		}
		set
		{
			_button = value;
			Refresh();
		}
	}
	
	private HyperGame _game;
	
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
	
	void Awake()
	{
		Refresh();
	}

	public void Refresh()
	{
		if(game == null)
		{
			return;
		}
		
		// Clearing first keeps repeated Refresh calls from stacking handlers, so one click opens
		// the link once; only listeners added from code are removed, and ones set in the Inspector
		// stay.
		button.onClick.RemoveAllListeners();
		button.onClick.AddListener(()=>{
			InstallGame();
		});
	}

	public void InstallGame()
	{
		// The link depends on the platform, Android or otherwise iOS.
		Application.OpenURL(Application.platform == RuntimePlatform.Android ? game.androidLink : game.iOSLink);
	}

}
