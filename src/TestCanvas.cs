/*
 * Holds an Upload and a Download button that start hidden and are shown or hidden together;
 * DontDestroyOnLoad keeps the object across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestCanvas : MonoBehaviour
{
    public Button Upload;
    public Button Download;
    void Start()
    {
        HideButtons();
        DontDestroyOnLoad(this);
    }
    public void HideButtons()
    {
        Upload.gameObject.SetActive(false);
        Download.gameObject.SetActive(false);
    }
    public void ShowButtons()
    {
        Upload.gameObject.SetActive(true);
        Download.gameObject.SetActive(true);
    }
}
