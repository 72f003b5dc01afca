/*
 * Sets the main texture to tex[CeilToInt(levelnum)] every frame; a levelnum of 0.5 selects tex[1].
 */
using System;
using UnityEngine;


[Serializable]
public class invertworldarrow : MonoBehaviour
{
	public Texture2D[] tex;
	public float levelnum;
	
	public virtual void Update()
	{
		renderer.material.SetTexture("_MainTex",tex[UnityEngine.Mathf.CeilToInt(levelnum)]);
	}
}
