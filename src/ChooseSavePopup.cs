/*
 * Shows two caller-supplied summaries in separate labels, one for device data and one for cloud
 * data.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class ChooseSavePopup : MonoBehaviour
{
	public TextMeshProUGUI deviceData;
	public TextMeshProUGUI cloudData;

	public void DataShown(string device, string cloud)
	{
		deviceData.text = device;
		cloudData.text = cloud; 
	}
}
