/*
 * Turns to face the main camera each frame while the unisuperhero_invertworld pref is nonzero, and
 * destroys par once kill is set.
 */
using System;
using UnityEngine;


[Serializable]
public class killme : MonoBehaviour
{
	public bool kill;
	public GameObject par;
	
	public virtual void Update()
	{
		if (PlayerPrefs.GetInt("unisuperhero_invertworld") != 0)
		{
			transform.LookAt(Camera.main.transform);
		}
		if (kill)
		{
			// Runs every frame while kill is true, not just once.
			UnityEngine.Object.Destroy(par);
		}
	}
}
