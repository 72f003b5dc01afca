/*
 * Destroys this GameObject as soon as the child it watches has been destroyed or was never
 * assigned.
 */
using System;
using UnityEngine;


[Serializable]
public class parentdestory : MonoBehaviour
{
	public GameObject child;
	
	
	public virtual void Update()
	{
		if (!child)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
