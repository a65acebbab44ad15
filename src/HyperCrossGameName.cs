/*
 * Writes the assigned game's name into the Text on the same object whenever the game or the Text
 * is set, and again in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using RensaVia.CrossPromotion;

public class HyperCrossGameName : MonoBehaviour {

	private Text _text;

	public Text text
	{
		get
		{
			if(_text == null)
			{
				_text = GetComponent<Text>();
			}
			return _text;
		}
		set
		{
			_text = value;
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

		text.text = game.name;
	}

}
