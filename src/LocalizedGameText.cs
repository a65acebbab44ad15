/*
 * Fills a TextMeshPro or TextMeshProUGUI label with the localized game text for one row each time
 * the object is enabled, using the font of the current language.
 */
using UnityEngine;
using TMPro;

public class LocalizedGameText : MonoBehaviour {

    public Google2u.Game.rowIds ids;
    public TextMeshPro label;
    public TextMeshProUGUI Ulabel;
    public bool isBookText;
    public bool hasOutline;
    
    void OnEnable ()
    {
		// The world-space label wins when both are set, isBookText turns both branches off, and
		// without an outline the font's own default material is used.
		if(label != null && isBookText == false)
        {
            label.font = LanguageWizard.GetCurrentFont();
            label.text = LanguageWizard.GetGameText(ids);
            label.fontMaterial = hasOutline ? LanguageWizard.GetOutlinedMaterial() : LanguageWizard.GetCurrentFont().material;
        }
        else if(Ulabel != null && isBookText == false)
        {
            Ulabel.font = LanguageWizard.GetCurrentFont();
            Ulabel.text = LanguageWizard.GetGameText(ids);
            Ulabel.fontMaterial = hasOutline ? LanguageWizard.GetOutlinedMaterial() : LanguageWizard.GetCurrentFont().material;
        }
	}
	
}
