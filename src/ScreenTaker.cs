using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Captures the screen, or a RectTransform's area of it, once the frame has been drawn and hands
/// the Texture2D to a callback.
/// </summary>
public class ScreenTaker : MonoBehaviour
{
	public static ScreenTaker instance;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// The area's screen position comes through the camera when one is given (a camera or world
	/// canvas); without one the area is taken as already in screen space (an overlay canvas).
	/// </summary>
	public void CaptureRect(RectTransform area, Action<Texture2D> callback, TextureFormat format = TextureFormat.RGB24, Camera camera = null)
	{
		Vector3 position = area.position;
		if (camera != null)
		{
			position = camera.WorldToScreenPoint(position);
		}
		Rect local = area.rect;
		Rect screenRect = new Rect(position.x + local.x, position.y + local.y, local.width, local.height);
		StartCoroutine(CaptureRoutine(screenRect, callback, format));
	}

	public void CaptureScreen(Action<Texture2D> callback, TextureFormat format)
	{
		StartCoroutine(CaptureRoutine(new Rect(0, 0, Screen.width, Screen.height), callback, format));
	}

	IEnumerator CaptureRoutine(Rect screenRect, Action<Texture2D> callback, TextureFormat format)
	{
		// ReadPixels needs the finished frame.
		yield return new WaitForEndOfFrame();
		Texture2D texture = new Texture2D((int)screenRect.width, (int)screenRect.height, format, false);
		texture.ReadPixels(screenRect, 0, 0);
		texture.Apply();
		callback(texture);
	}
}
