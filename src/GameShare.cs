/*
 * Stages the screen for a social share by hiding gameplay UI and listed objects, showing share
 * backdrops, then waiting for the end of the frame so the capture shows that layout. The
 * ingredient path hands a random localized caption to a screenshot component found by name; the
 * alchemist path reads the screen into a texture and passes it to SocialShareState. Both paths
 * grant 50 coins and re-enable what they hid.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
public class GameShare : MonoBehaviour
{
	private bool hasWritePermission = false;
	private bool Continue = false;
	public GameObject GameUI;
	public GameObject PurpleBG;
	public GameObject ShareBG;
	/// <summary>
	/// Set in Awake; with several instances, the last one to wake is kept.
	/// </summary>
	public static GameShare instance;
	public GameObject ShareButton;
	public GameObject[] DisableObjects;
	public GameObject[] DisableAlchemistObjects;
	public RectTransform[] PushAlchemistShare;

											  
	Google2u.Game.rowIds[] IngredientsShares = { Google2u.Game.rowIds.str_share_ingredient, Google2u.Game.rowIds.str_share_ingredient2 };
	Google2u.Game.rowIds[] CreationShares = { Google2u.Game.rowIds.str_share_creation, Google2u.Game.rowIds.str_share_creation2 };


	void Awake()
	{
		instance = this;
	}
	public void IngredientShare()
	{
		Debug.Log("IngredientShare");
		ShareButton.SetActive(false);
		StartCoroutine(GenericPostSocialImage());
	}
	public void AlchemistShare()
	{
		Debug.Log("AlchemistShare");
		ShareButton.SetActive(false);
		StartCoroutine(GenericAlchemistSocialImage());
	}
	IEnumerator GenericPostSocialImage(bool reward = true)
	{
		Debug.Log("GenericPostSocialImage");
		hasWritePermission = true;
		if (!hasWritePermission)
		{
			Continue = false;
			while (!Continue)
			{
				yield return null;
			}
		}
		yield return null;
		// Remembered so the purple backdrop is turned off afterwards only if this coroutine turned
		// it on.
		bool wasBGEnabled = PurpleBG.activeInHierarchy;
		if (hasWritePermission)
		{
			GameUI.SetActive(false);
			PurpleBG.SetActive(true);
			ShareBG.SetActive(true);

			for (int i = 0; i < DisableObjects.Length; i++)
			{
				DisableObjects[i].SetActive(false);
			}

			yield return new WaitForEndOfFrame();
			// Random.Range with int bounds excludes the upper bound, so each of the two rows is
			// equally likely, taken from the ingredient set when LANDADORActivator.wasIngredient
			// is set.
			string ShareMessage = LanguageWizard.GetGameText(LANDADORActivator.wasIngredient ?
			                               IngredientsShares[UnityEngine.Random.Range(0, IngredientsShares.Length)] :
			                                                 CreationShares[UnityEngine.Random.Range(0, CreationShares.Length)]);
			Debug.Log("ShareIntent");
			// GameObject.Find only finds active objects, so an active GameObject with this exact
			// name must exist.
			LANDADORTakeScreenshotAndShare screenShootAndShare = GameObject.Find("LANDADORTakeScreenshoot").GetComponent<LANDADORTakeScreenshotAndShare>();
			screenShootAndShare.FillShareData("Caption", ShareMessage);
			screenShootAndShare.TakeFullRoomScreenShot();
			Inventory.AddCoins(50);

		}
		// GameUI stays hidden and ShareBG shown after this point; OnFinishedSharing restores them.
		for (int i = 0; i < DisableObjects.Length; i++)
		{
			DisableObjects[i].SetActive(true);
		}
		if (!wasBGEnabled)
			PurpleBG.SetActive(false);
	}
	public void OnFinishedSharing()
	{
		Debug.Log(this + "-OnFinishedSharing");
		GameUI.SetActive(true);
		ShareBG.SetActive(false);
	}
	IEnumerator GenericAlchemistSocialImage(bool reward = true)
	{
		for (int i = 0; i < DisableAlchemistObjects.Length; i++)
		{
			DisableAlchemistObjects[i].SetActive(false);
		}

		// Created before the wait but filled after it, reading the whole screen as RGB24 with no
		// mipmaps.
		var tex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		yield return new WaitForEndOfFrame();
		tex.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		tex.Apply();
		string ShareMessage = LanguageWizard.GetGameText(Google2u.Game.rowIds.str_share_alchemist);
		SocialShareState.ShareMedia(ShareMessage, tex, null, null);
		Inventory.AddCoins(50);

		for (int i = 0; i < DisableAlchemistObjects.Length; i++)
		{
			DisableAlchemistObjects[i].SetActive(true);
		}
	}
}
