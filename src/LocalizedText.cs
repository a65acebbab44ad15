/*
 * A MonoBehaviour with empty Start and Update hooks, so attaching it adds no behaviour.
 */
using UnityEngine;
using Google2u;

public class LocalizedText : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}
}
