/*
 * Picks which buttons the cloud prompt shows when it opens, and stores the player's answer as
 * PlayerPrefs flags. Accepting sets CanDownload to 0, so on non-Android platforms the next opening
 * shows only the dismiss button.
 */
using UnityEngine;

public class CloudDialogBox : MonoBehaviour
{
	public GameObject yesNoBtns;
	public GameObject dismissBtn;

	public void OnEnable()
	{
		if (PlayerPrefs.HasKey("CanDownload") && PlayerPrefs.GetInt("CanDownload") == 0 && Application.platform != RuntimePlatform.Android)
		{
			yesNoBtns.SetActive(false);
			dismissBtn.SetActive(true);
		}
		else
		{
			yesNoBtns.SetActive(true);
			dismissBtn.SetActive(false);
		}
	}

	public void AcceptConnection()
	{
		Debug.Log(this + "-AcceptConnection");
		PlayerPrefs.SetInt("IsCloudSaveAccepted", 1);
		PlayerPrefs.SetInt("CanDownload", 0);
		PlayerPrefs.SetInt("RestartAfterLoad", 1);
		

	}

	public void DenyConnection()
	{
		PlayerPrefs.SetInt("IsCloudSaveAccepted", 0);
		PlayerPrefs.SetInt("CanDownload", 1);
	}
}
