/*
 * Fires the UnityEvent listeners configured in the Inspector through one public method call.
 */
using UnityEngine;
using UnityEngine.Events;

public class GenericEventCaller : MonoBehaviour
{
	public UnityEvent callEvents;

	public void CallLinkedEvents()
	{
		callEvents.Invoke();
	}
}
