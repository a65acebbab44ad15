using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The discovery popup's share button: LANDADORActivator turns it on for new discoveries only.
/// </summary>
public class ShareButton : MonoBehaviour
{
	private Button _button;
	public Button button
	{
		get
		{
			if (_button == null)
			{
				_button = GetComponent<Button>();
			}
			return _button;
		}
	}

	public void EnableShareInteraction()
	{
		button.interactable = true;
	}

	public void DisableShareInteraction()
	{
		button.interactable = false;
	}
}
