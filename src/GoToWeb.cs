using UnityEngine;

/// <summary>
/// A button that opens a web link (the promoted game's store page).
/// </summary>
public class GoToWeb : MonoBehaviour
{
	public string webLink;

	public void SetWebLink(string link)
	{
		webLink = link;
	}

	public void OnTap()
	{
		Application.OpenURL(webLink);
	}
}
