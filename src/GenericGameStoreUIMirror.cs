/*
 * Holds the item ID a store slot shows, read back when the slot is tapped, and sets its sprite.
 */
using UnityEngine;
using UnityEngine.UI;
public class GenericGameStoreUIMirror : MonoBehaviour
{
	public Image mRenderer;
	public int currentID= 0;

	public void SetSprite(Sprite iSprite, int ID)
	{
		currentID = ID;
		if(mRenderer == null)
		{
			mRenderer = GetComponent<Image>();
		}
		mRenderer.sprite = iSprite;
	}
}
