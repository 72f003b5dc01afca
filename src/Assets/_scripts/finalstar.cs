/*
 * When emitscore becomes 1, spawns the optional score object, a particle effect and eleven star
 * copies under this transform, then destroys starobject.
 */
using System;
using UnityEngine;


[Serializable]
public class finalstar : MonoBehaviour
{
	public GameObject starobject;
	public GameObject starpartical;
	public GameObject score;
	public GameObject star;
	public float emitscore;
	private bool ones;
	private bool twos;
	private GameObject obj;
   
	public finalstar()
	{
		ones = true;
		twos = true;
	}
	
	public virtual void Update()
	{
		// ones keeps this from running again while emitscore stays 1.
		if (emitscore == 1 && ones)
		{ 
			if (score)
			{
				UnityEngine.Object.Instantiate(score,transform.position,UnityEngine.Quaternion.identity);
			}
			UnityEngine.Object.Instantiate(starpartical,transform.position,UnityEngine.Quaternion.identity);
			// i runs from 0 to 10, making 11 copies; each copy is parented here so it moves with
			// this object.
			for (int i = 0; i <= 10; i++)
			{
				UnityEngine.Vector3 randomVector = new UnityEngine.Vector3(UnityEngine.Random.Range(0,0.1f),UnityEngine.Random.Range(0,0.1f),0);
				obj = (GameObject) UnityEngine.Object.Instantiate(star,transform.position,transform.rotation);
				obj.transform.parent = transform;
			}
			ones=false;
			// twos makes sure starobject is destroyed only on this first pass.
			if (twos)
			{
				twos = false; 
				UnityEngine.Object.Destroy(starobject);
			}
		}
	}
}
