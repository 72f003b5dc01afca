/*
 * Scrolls the main texture sideways over time to animate the clouds.
 */
using System;
using UnityEngine;


[Serializable]
public class clouds_move : MonoBehaviour
{
	public float scrollSpeed;
	
	public clouds_move()
	{
		scrollSpeed = 0.1f;
	}
	
	public virtual void Update()
	{
		float offsetx = UnityEngine.Time.time * scrollSpeed;
		// With scrollSpeed 0.1 at 50 seconds, offsetx is 5, so the x offset is 0.5; y stays at 1.
		renderer.material.SetTextureOffset("_MainTex",new UnityEngine.Vector2(offsetx / 10,1));
	}
}
