/*
 * Sets the villain's texture from levelnum each frame and, while no animation is playing, starts
 * animstate again after a random idle wait.
 */
using System;
using UnityEngine;


[Serializable]
public class Villen_TextureAnimation : MonoBehaviour
{
	public Texture2D[] tex;
	public float levelnum;
	public string animstate;
	private float idletime;
	
	public Villen_TextureAnimation()
	{
		animstate = "villen";
	}
	
	public virtual void Update()
	{
		if (!animation.isPlaying)
		{
			idleanimation();
		}
		// CeilToInt rounds up, so a levelnum of 1.2 selects tex[2].
		renderer.material.SetTexture("_MainTex",tex[UnityEngine.Mathf.CeilToInt(levelnum)]);
	}
	
	public virtual void idleanimation()
	{
		// idletime grows at twice real time and is checked against an integer limit drawn anew
		// each frame from 5 to 14.
		idletime += UnityEngine.Time.deltaTime * 2;
		if (idletime > UnityEngine.Random.Range(5,15))
		{ 
			idletime=0;
			animation.Play(animstate);
		}
	}
}
