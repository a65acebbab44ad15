using UnityEngine;

/// <summary>
/// A language button of the settings: a tap sets its language, then every shown LocalizedGameText reads its
/// text, font and material again in its OnEnable.
/// </summary>
public class LanguageButton : MonoBehaviour
{
	public int languageID;

	public void OnTap()
	{
		LanguageWizard.setCurrentLangaugeByID(languageID);
		foreach (LocalizedGameText text in FindObjectsOfType<LocalizedGameText>())
		{
			text.enabled = false;
			text.enabled = true;
		}
	}
}
