/*
 * Runs screen-capture sharing. A button call swaps two sets of scene objects and asks ScreenTaker
 * to capture a rect, and the capture callback swaps them back and passes the image to the static
 * share helper. SocialShareActions keeps the last caption, message and texture in fields, and
 * SocialShareState.ShareMedia turns the message and texture into a native share sheet.
 * SocialShareState also keeps an on/off flag backed by PlayerPrefs and, per share, an optional end
 * callback and a canvas to hide when the sheet reports a result.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;

/// <summary>
/// Drives the share flow: toggles the share overlay objects, captures landadorShareArea and restores the
/// objects in the capture callback.
/// </summary>
public class SocialShareActions : MonoBehaviour 
{
	/// <summary>
	/// The first instance to wake becomes the singleton; later ones leave it unchanged.
	/// </summary>
	public static SocialShareActions instance;
	public RectTransform landadorShareArea;
	bool askingPermission = false;
    public GameObject[] ShareObjects;
    public GameObject[] DisableShareObjects;
    private bool rewarded = true;
    private void Awake() {
		if (instance == null) {
			instance = this;
		}
	}
	/// <summary>
	/// Last values passed to TryShareMedia. The capture callback reuses the caption and message, so
	/// they are null until TryShareMedia has run once.
	/// </summary>
	private string captionHolder, messageHolder; 
	Texture2D textureHolder;
	/// <summary>
	/// Stores its arguments before sharing; only the message and texture reach the share sheet.
	/// </summary>
	public void TryShareMedia(string caption, string message, Texture2D texture) {
        Debug.Log("TryShareMedia");
        captionHolder = caption; 
		messageHolder = message; 
		textureHolder = texture;

		ShareMedia ();
	}
	public void ShareMedia() {
		SocialShareState.ShareMedia (messageHolder, textureHolder);
	}
	public void EnablePermissionPopUp() {
	}
    /// <summary>
    /// Undoes the toggling done by NormalShare and ShareLANDADOR once the capture is delivered, then
    /// shares the captured texture.
    /// </summary>
    public void LANDADORScreenCallBack(Texture2D screen)
    {
        for (int i = 0; i < DisableShareObjects.Length; i++)
        {
            DisableShareObjects[i].SetActive(true);
        }
        for (int i = 0; i < ShareObjects.Length; i++)
        {
            ShareObjects[i].SetActive(false);
        }
        // Reuses the stored caption and message, with the new capture as the texture.
        TryShareMedia(captionHolder, messageHolder, screen);
    }
    /// <summary>
    /// Same steps as ShareLANDADOR, except that rewarded is set to false instead of true.
    /// </summary>
    public void NormalShare() {
        rewarded = false;
        for (int i = 0; i < DisableShareObjects.Length; i++)
        {
            DisableShareObjects[i].SetActive(false);
        }
        for (int i = 0; i < ShareObjects.Length; i++)
        {
            ShareObjects[i].SetActive(true);
        }
        // The toggling must happen before the capture so that ShareObjects appear in the image and
        // DisableShareObjects do not.
        ScreenTaker.instance.CaptureRect(landadorShareArea, LANDADORScreenCallBack);
    }
    public void ShareLANDADOR() {
        rewarded = true;
        for (int i = 0; i < DisableShareObjects.Length; i++)
        {
            DisableShareObjects[i].SetActive(false);
        }
        for (int i = 0; i < ShareObjects.Length; i++)
        {
            ShareObjects[i].SetActive(true);
        }
        ScreenTaker.instance.CaptureRect(landadorShareArea, LANDADORScreenCallBack);
    }
    private void HandleActionPermissionsRequestCompleted()
    {
        Debug.Log("HandleActionPermissionsRequestCompleted");
    }
}

public static class SocialShareState {
	public const string SOCIAL_SHARE_ENABLED_KEY = "SOCIAL_SHARE_ENABLED";

	private static bool? _socialShareEnabled;

	/// <summary>
	/// Reads PlayerPrefs once and caches the result. When the key is missing it writes 0, because
	/// the cache is still null at that point, so sharing defaults to disabled.
	/// </summary>
	public static bool socialShareEnabled {
		get {
			if (_socialShareEnabled == null) {
				if (!PlayerPrefs.HasKey (SOCIAL_SHARE_ENABLED_KEY)) {
					PlayerPrefs.SetInt (SOCIAL_SHARE_ENABLED_KEY, _socialShareEnabled == true ? 1 : 0);
				}
				_socialShareEnabled = PlayerPrefs.GetInt (SOCIAL_SHARE_ENABLED_KEY) == 1 ? true : false;
			}
			return (bool)_socialShareEnabled;
		}
		// Updates the cache and PlayerPrefs together so the two agree.
		set {
			_socialShareEnabled = value;
			PlayerPrefs.SetInt (SOCIAL_SHARE_ENABLED_KEY, _socialShareEnabled == true ? 1 : 0);
		}
	}

	/// <summary>
	/// These are static, so each ShareMedia call replaces the callback and canvas of any earlier
	/// share that has not finished.
	/// </summary>
	private static Action rewardCallback;
    private static CanvasGroup canvasToDisable = null;
    public static void ShareMedia(string message, Texture2D texture, CanvasGroup toDisable = null, Action endCallback = null) {
        Debug.Log("ShareMedia");
        rewardCallback = endCallback;
        canvasToDisable = toDisable;

        ShareSheet _shareSheet = new ShareSheet();
		_shareSheet.Text			= message ;
		_shareSheet.AttachImage(texture);
		// With no URL, the sheet carries only the text and the image.
		_shareSheet.URL				=  null;

		// Optional parameters
		NPBinding.UI.SetPopoverPointAtLastTouchPosition();

		// Show sharesheet composer
		NPBinding.Sharing.ShowView(_shareSheet, FinishedShare);
	}

	/// <summary>
	/// Runs the callback and hides the canvas whatever the result, so a cancelled share is handled
	/// the same as a completed one. Calls from SocialShareActions pass neither, so for them this
	/// does nothing.
	/// </summary>
	public static void FinishedShare(eShareResult _result)
    {
        if (rewardCallback != null)
        {
            rewardCallback();
        }
        if (canvasToDisable != null)
        {
            canvasToDisable.alpha = 0;
            canvasToDisable.interactable = false;
        }
    }
}
