/*
 * Each time it is enabled, shows all linked objects when a PlayerPrefs entry named Key exists, and
 * hides them otherwise.
 */
using UnityEngine;

public class DisableOnKey : MonoBehaviour {
    public string Key;
    public GameObject[] linkedObjects;

	// Use this for initialization
	void OnEnable () {
        bool hasKey = PlayerPrefs.HasKey(Key);
        for (int i = 0; i < linkedObjects.Length; i++)
        {
            linkedObjects[i].SetActive(hasKey);
        }
    }
}
