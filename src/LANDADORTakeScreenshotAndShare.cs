/*
 * Captures screenshots for sharing. The rect and full-screen methods hide some objects, show
 * others and blank the listed canvases before asking ScreenTaker to capture. ImageTaken then waits
 * one real-time second, restores the UI and shares the image with the toShare text. The full-room
 * path instead renders a dedicated camera into a RenderTexture sized from the screenshot area. It
 * reads that texture at the end of the frame, shares it with the caption and message from
 * FillShareData, and then releases the camera and texture.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LANDADORTakeScreenshotAndShare : MonoBehaviour
{
    public GameObject[] goToHide;
    public GameObject[] goToShow;
    public CanvasGroup[] canvasToHide;

    public RectTransform screeenShotArea;

    public CanvasGroup toDisableAtEnd;

    public GameObject logo;

    public GameShare gameShare;
    public string toShare = "this is a kc2 share";
    int coinReward;

    public Camera screenshotCamera;
    RenderTexture roomCameraTexture;

    /// <summary>
    /// Toggles the UI the same way as TakeScreenshot. Only the capture call differs: it limits the
    /// capture to screeenShotArea through the main camera.
    /// </summary>
    public void TakeRectScreenshot()
    {
        for (int i = 0; i < goToHide.Length; i++)
        {
            if (goToHide[i] != null)
            {
                goToHide[i].SetActive(false);
            }
        }
        for (int i = 0; i < goToShow.Length; i++)
        {
            if (goToShow[i] != null)
            {
                goToShow[i].SetActive(true);
            }
        }

        for (int i = 0; i < canvasToHide.Length; i++)
        {
            if (canvasToHide[i] != null)
            {
                canvasToHide[i].alpha = 0f;
                canvasToHide[i].interactable = false;
            }
        }

        if (logo != null)
        {
            logo.SetActive(true);
        }

        ScreenTaker.instance.CaptureRect(screeenShotArea, ImageTaken, TextureFormat.RGB24, Camera.main);
    }
    public void TakeScreenshot()
    {
        for (int i = 0; i < goToHide.Length; i++)
        {
            if (goToHide[i] != null)
            {
                goToHide[i].SetActive(false);
            }
        }
        for (int i = 0; i < goToShow.Length; i++)
        {
            if (goToShow[i] != null)
            {
                goToShow[i].SetActive(true);
            }
        }
        for (int i = 0; i < canvasToHide.Length; i++)
        {
            if (canvasToHide[i] != null)
            {
                canvasToHide[i].alpha = 0f;
                canvasToHide[i].interactable = false;
            }
        }

        if (logo != null)
        {
            logo.SetActive(true);
        }



        ScreenTaker.instance.CaptureScreen(ImageTaken, TextureFormat.RGB24);
    }

    public void TakeFullRoomScreenShot()
    {

        Debug.Log("TakeFullRoomScreenShot");
        screenshotCamera.gameObject.SetActive(true);

        
        // The size comes from the area's rect, cast down to whole units, with a 24-bit depth
        // buffer.
        roomCameraTexture = new RenderTexture((int)screeenShotArea.rect.width, (int)screeenShotArea.rect.height, 24) ;



        screenshotCamera.targetTexture = roomCameraTexture;
        FullRoomImageTaken();
    }

    void FullRoomImageTaken()
    {
        StartCoroutine(FullRoomImageTakenCo());
    }
    string fcaption;
    string fmessage;
    /// <summary>
    /// Call this before TakeFullRoomScreenShot, because the coroutine reads these fields once the
    /// frame ends.
    /// </summary>
    public void FillShareData(string caption, string message)
    {
        fcaption = caption;
        fmessage = message;
    }

    IEnumerator FullRoomImageTakenCo()
    {
        // Waits for the end of the frame so the camera has rendered into its target texture before
        // the read.
        yield return new WaitForEndOfFrame();

        toShare = "This is the text to share";
        coinReward = 0;

        if (UnbiasedTime.Instance.Now().DayOfWeek == System.DayOfWeek.Saturday)
        {
            toShare += " #Caturday";
        }

        // With ints, Random.Range excludes 100, so only the values 0 and 1 out of 0 to 99 pass.
        if (Random.Range(0, 100) < 2) //2%
        {
            toShare += " owo";
        }

        yield return new WaitForEndOfFrame();
        Texture2D screenshot = new Texture2D(roomCameraTexture.width, roomCameraTexture.height);
        // ReadPixels copies from the active RenderTexture, so that texture must be made active
        // first. Apply then uploads the pixels.
        RenderTexture.active = roomCameraTexture;

        screenshot.ReadPixels(new Rect(0, 0, roomCameraTexture.width, roomCameraTexture.height), 0, 0);
        screenshot.Apply();

        SocialShareActions shareActions = GetComponent<SocialShareActions>();

        shareActions.TryShareMedia(fcaption, fmessage, screenshot);

        gameShare.OnFinishedSharing();

        // Detaches the texture from reads and from the camera before it is destroyed.
        RenderTexture.active = null;
        screenshotCamera.targetTexture = null;
        screenshotCamera.gameObject.SetActive(false);
        Destroy(roomCameraTexture);

    }


    void ImageTaken(Texture2D screenshot)
    {
        StartCoroutine(ImageTakenCo(screenshot));
    }


    IEnumerator ImageTakenCo(Texture2D screenshot)
    {
        if (logo != null)
        {
            logo.SetActive(false);
        }

        // The real-time wait ignores timeScale, so the UI returns after one real second even when
        // the game is paused.
        yield return new WaitForSecondsRealtime(1f);

        // Reverses the hiding done in TakeScreenshot or TakeRectScreenshot.
        for (int i = 0; i < goToHide.Length; i++)
        {
            if (goToHide[i] != null)
            {
                goToHide[i].SetActive(true);
            }
        }
        for (int i = 0; i < goToShow.Length; i++)
        {
            if (goToShow[i] != null)
            {
                goToShow[i].SetActive(false);
            }
        }

        for (int i = 0; i < canvasToHide.Length; i++)
        {
            if (canvasToHide[i] != null)
            {
                canvasToHide[i].alpha = 1f;
                canvasToHide[i].interactable = true;
            }
        }

        SocialShareState.ShareMedia(toShare, screenshot, null, null);
    }



    void TriggerCoinsToGemsReward()
    {
        Inventory.AddCoins(coinReward - 5);
    }

    void AddSingleCoin()
    {
        Inventory.AddCoins(1);
    }
}
