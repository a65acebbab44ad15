using UnityEngine;

/// <summary>
/// An owned item shown in the room. Its collider lets PlayerInputManager pick it up; its sprite is
/// named by its ID, which PotManager reads back.
/// </summary>
public class ScreenIngredient : MonoBehaviour
{
    public int ID;
    public SpriteRenderer renderer;

    public void SetIngredient(int iID, Sprite iSprite)
    {
        ID = iID;
        if (renderer == null)
        {
            renderer = GetComponent<SpriteRenderer>();
        }
        renderer.sprite = iSprite;
    }
}
