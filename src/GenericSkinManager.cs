/*
 * Applies a numbered skin to several sprite renderers at once, each target building a Resources
 * path from its folder, first name, skin ID and second name. The chosen ID is saved in PlayerPrefs
 * under ManagerName and reapplied on Awake.
 */
using System;
using UnityEngine;

[Serializable]
class SpriteTarget
{
	public SpriteRenderer renderer;
	public string pathFolder = "/";
	public string firstName = string.Empty;
	public string secondName = string.Empty;
}

[Serializable]
public class SpriteData
{
	private Sprite _sprite;
	public Sprite GetSprite(int index, string folder, string firstName, string secondName)
	{
		if (_sprite == null)
		{
			// For example, folder "Skins/", first name "hat_", index 3 and second name "_a" give
			// "Skins/hat_3_a".
			_sprite = Resources.Load<Sprite>(folder + firstName + index + secondName);
		}
		return _sprite;
	}
	public Vector3 fixedPosition;
}
[Serializable]
public class SpriteChunks
{
	public SpriteData[] spriteChunks;
}

public class GenericSkinManager : MonoBehaviour
{
	[SerializeField]
	private SpriteTarget[] targets;
	[SerializeField]
	private SpriteChunks[] chunks;

	public int currentID = 0;
	public string ManagerName ="default";
	public void Awake()
	{
		SetSkin(PlayerPrefs.GetInt(ManagerName));
	}
	public Sprite GetCurrentSelected()
	{
		return targets[0].renderer.sprite;
	}
	public void SetSkin(int ID)
	{
		for (int i = 0; i < targets.Length; i++)
		{
			// chunks[ID] needs at least as many entries as there are targets, matched by index.
			targets[i].renderer.sprite = chunks[ID].spriteChunks[i].GetSprite(ID, targets[i].pathFolder, targets[i].firstName, targets[i].secondName);
			// A zero fixedPosition leaves the renderer where it is.
			if (chunks[ID].spriteChunks[i].fixedPosition != Vector3.zero)
			{
				targets[i].renderer.transform.localPosition = chunks[ID].spriteChunks[i].fixedPosition;
			}
			currentID = ID;
			PlayerPrefs.SetInt(ManagerName, ID);
		}
	}
}
