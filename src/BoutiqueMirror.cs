/*
 * Shows a skin sprite and keeps its ID, so a tap can apply that skin to the wizard.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoutiqueMirror : MonoBehaviour
{
    public Image mRenderer;

	int skinID;
	public void SetSprite (Sprite iSprite, int iD)
	{
		skinID = iD;
		mRenderer.sprite = iSprite;
	}

	public void SetAsWizard()
	{
		WizardSkinManager.instance.SetSkin(skinID);
	}
}
