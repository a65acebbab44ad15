/*
 * Spins its object about the local z axis by turnSpeed degrees each frame, so the rate depends on
 * frame rate.
 */
using UnityEngine;

public class turnImg : MonoBehaviour
{
	public float turnSpeed = 10;
	void Update ()
	{
		this.transform.localEulerAngles = new Vector3 (this.transform.localEulerAngles.x, this.transform.localEulerAngles.y, this.transform.localEulerAngles.z + turnSpeed);
	}
}
