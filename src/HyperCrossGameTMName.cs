using UnityEngine;
using UnityEngine.UI;
using RensaVia.CrossPromotion;

/// <summary>
/// Empty component with no behaviour.
/// </summary>
public class HyperCrossGameTMName : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
