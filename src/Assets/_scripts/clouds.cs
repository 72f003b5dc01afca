/*
 * Moves a cloud in +x at a steady rate and destroys it once its x reaches point2.
 */
using System;
using UnityEngine;


[Serializable]
public class clouds : MonoBehaviour
{
	public float point1;
	public float point2;
	public float dela;
	
	public clouds()
	{
		dela = 2;
	}
	
	public virtual void Update()
	{
		// Speed is 2 / dela units per second; the default dela of 2 gives 1 unit per second.
		float xpos = transform.position.x + 2 * UnityEngine.Time.deltaTime / dela;
		
		UnityEngine.Vector3 position = transform.position;
		position.x = xpos;
		transform.position = position;
		if (transform.position.x >= point2)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
