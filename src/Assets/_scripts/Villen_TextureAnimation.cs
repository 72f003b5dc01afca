using System;
using UnityEngine;


[Serializable]
public class Villen_TextureAnimation : MonoBehaviour
{
	public Texture2D[] tex;
	public float levelnum;
	public string animstate;
	private float b;
	
	public Villen_TextureAnimation()
	{
		animstate = "villen";
	}
	
	public virtual void Update()
	{
		if (!animation.isPlaying)
		{
			idealaniamtion();
		}
		renderer.material.SetTexture("_MainTex",tex[UnityEngine.Mathf.CeilToInt(levelnum)]);
	}
	
	public virtual void idealaniamtion()
	{
		b += UnityEngine.Time.deltaTime * 2;
		if (b > UnityEngine.Random.Range(5,15))
		{ 
			b=0;
			animation.Play(animstate);
		}
	}
}
