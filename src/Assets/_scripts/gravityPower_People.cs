/*
 * Makes its body float upward briefly after it touches a pickup named "gravitypower". It spawns
 * eff as a child at its own position, destroys the pickup and turns off the body's gravity.
 */
using System;
using UnityEngine;


[Serializable]
public class gravityPower_People : MonoBehaviour
{
	public GameObject eff;
	private GameObject obj;
	public bool test;
	private bool ones;
	private int i;
	
	public gravityPower_People()
	{
		ones = true;
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "gravitypower")
		{
			test = true;
			obj = (GameObject) UnityEngine.Object.Instantiate(eff,transform.position,UnityEngine.Quaternion.identity);
			obj.transform.parent = transform;
			UnityEngine.Object.Destroy(other.gameObject);
		}
	}
	
	public virtual void Update()
	{
		if (test)
		{
			// test is cleared once i reaches 2, but the force below is still applied that frame,
			// so the first pickup pushes for three frames.
			if (i >= 2)
			{
				test = false;
			}
			// ones is never set back, so only the first pickup puts the body to sleep.
			if (ones)
			{
				rigidbody.Sleep();
				ones = false;
			}
			// Gravity stays off after test ends, since nothing here turns it back on.
			rigidbody.useGravity = false;
			rigidbody.AddForce(UnityEngine.Vector3.up * 5);
			// i is never reset, so any later pickup sees i at 2 or more and pushes for only one
			// frame.
			i++;
		}
	}
}
