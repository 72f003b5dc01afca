/*
 * Destroys its GameObject 0.4 seconds after del is true; del starts true.
 */
using System;
using UnityEngine;


[Serializable]
public class destroyme : MonoBehaviour
{
	public bool del;
	
	public destroyme()
	{
		del = true;
	}
	
	public virtual void Update()
	{
		if (del)
		{
			des();
		}
	}
	
	public virtual void des()
	{
		// Runs every frame while del is true; the delay starts from the first call.
		UnityEngine.Object.Destroy(gameObject,0.4f);
	}
}
