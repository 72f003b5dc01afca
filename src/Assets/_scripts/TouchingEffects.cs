/*
 * Watches a set of jail objects and, once each one is destroyed, spawns its broken form at the
 * spot it occupied when Awake ran: two pieces pushed apart sideways, plus an optional score
 * effect. Positions are captured only in Awake, so a jail that moves later still breaks at its
 * starting point.
 */
using System;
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
		jailtransform = new UnityEngine.Vector3[jail.Length];
		ivalue = new int[jail.Length];
		if (jailbroken.Length > 0)
		{
			// Each broken jail fills two slots, so twice the jail count is exactly enough: 3 jails
			// give 6 slots.
			@object = new GameObject[2 * jail.Length];
		}
		for (int i = 0; i < jail.Length; i++)
		{
			ivalue[i] = 0;
			jailtransform[i] = jail[i].transform.position;
		}
	}
	
	public virtual void Update()
	{
		i = 0;
		while (i < jail.Length)
		{
			// A destroyed GameObject tests false, and ivalue stays 0 until that index has been
			// handled, so each jail breaks once.
			if (!jail[i] && ones < jail.Length && ivalue[i] == 0)
			{
				ivalue[i] = jail.Length + 1;
				ones++;
				if (jailbroken.Length > 0)
				{
					// Both pieces appear 1 unit lower in z than the saved position; the first is
					// pushed along its -right and the second along +right, each with force 400.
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
				// After a break i is set to 0 and the i++ below moves it to 1, so the scan carries
				// on from index 1.
				i = 0;
			}
			i++;
		}
	}
}
