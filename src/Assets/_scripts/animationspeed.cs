/*
 * Sets the playback speed of the animation state named animationstate to speed every frame.
 */
using System;
using UnityEngine;


[Serializable]
public class animationspeed : MonoBehaviour
{
	public float speed;
	public string animationstate;
	
	public animationspeed()
	{
		animationstate = string.Empty;
	}
	
	public virtual void Update()
	{ 
		// The state is looked up by name each frame, so later changes to speed or animationstate
		// take effect.
		animation[animationstate].speed = speed;
	}
}
