using System;
using Boo.Lang.Runtime;
using UnityEngine;


[Serializable]
public class TouchingEffects : MonoBehaviour
{
	public GameObject[] jail;
	public GameObject[] jailbroken;
	public int ones;
	public Vector3[] jailtransform;
	public GameObject[] @object;
	private int numobject;
	public int[] ivalue;
	private int i;
	private int l;
	public GameObject score;
	
	public virtual void Awake()
	{
		jailtransform = new UnityEngine.Vector3[UnityScript.Lang.Extensions.get_length(jail)];
		ivalue = new int[UnityScript.Lang.Extensions.get_length(jail)];
		if (UnityScript.Lang.Extensions.get_length(jailbroken) > 0)
		{
			@object = new GameObject[2 * UnityScript.Lang.Extensions.get_length(jail)];
		}
		for (int i = 0; i < UnityScript.Lang.Extensions.get_length(jail); i++)
		{
			ivalue[i] = 0;
			jailtransform[i] = jail[i].transform.position;
		}
	}
	
	public virtual void Update()
	{
		i = 0;
		while (i < UnityScript.Lang.Extensions.get_length(jail))
		{
			if (!jail[i] && ones < UnityScript.Lang.Extensions.get_length(jail) && ivalue[i] == 0)
			{
				ivalue[i] = UnityScript.Lang.Extensions.get_length(jail) + 1;
				ones++;
				if (UnityScript.Lang.Extensions.get_length(jailbroken) > 0)
				{
					@object[numobject] = (GameObject) UnityEngine.Object.Instantiate(jailbroken[0],new UnityEngine.Vector3(jailtransform[i].x,jailtransform[i].y,jailtransform[i].z - 1),transform.rotation);
					numobject++;
					@object[numobject] = (GameObject) UnityEngine.Object.Instantiate(jailbroken[1],new UnityEngine.Vector3(jailtransform[i].x,jailtransform[i].y,jailtransform[i].z - 1),transform.rotation);
					@object[numobject - 1].rigidbody.AddForce(@object[numobject - 1].transform.right * 400 * -1);
					@object[numobject].rigidbody.AddForce(@object[numobject].transform.right * 400);
					numobject++;
				}
				if (score)
				{
					UnityEngine.Object.Instantiate(score,new UnityEngine.Vector3(jailtransform[i].x,jailtransform[i].y,jailtransform[i].z - 1),UnityEngine.Quaternion.identity);
				}
				i = 0;
			}
			i++;
		}
	}
}
