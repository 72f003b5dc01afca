/*
 * Spawns one ball or box when ones is set, chosen by ballnumber 1 to 6, and launches it along the
 * spawner's up direction. Each object is renamed, and other scripts test these names, such as
 * destroyobject's trigger.
 */
using System;
using UnityEngine;


[Serializable]
public class emitballs : MonoBehaviour
{
	public GameObject redball;
	public GameObject blueball;
	public GameObject yellowball;
	public GameObject redbox;
	public GameObject bluebox;
	public GameObject yellowbox;
	public bool ones;
	public int ballnumber;
	public int power;
	private GameObject obj;
	
	public emitballs()
	{
		// ballnumber 1 to 6 picks the prefab. Any other value, or an empty prefab field, spawns
		// nothing but still clears ones.
		ballnumber = 1;
		power = 500;
	}
	
	public virtual void Update()
	{
		
		// ones is a one-shot request: it is cleared before spawning, so one set spawns one object.
		if (ones)
		{
			ones = false;
			if (ballnumber == 1 && redball)
			{
				obj = (GameObject) UnityEngine.Object.Instantiate(redball,transform.position,transform.rotation);
				// The name given here, not the field name, is what name checks see: redball
				// becomes "GreenBall", blueball "RedBall" and bluebox "GreenBox".
				obj.name="GreenBall";
				// With the default power of 500, the push is 500 along the spawner's up direction.
				obj.rigidbody.AddForce(transform.up * power);
			}
			if (ballnumber == 2 && blueball)
			{
				obj = (GameObject) UnityEngine.Object.Instantiate(blueball,transform.position,transform.rotation);
				obj.name="RedBall"; 
				obj.rigidbody.AddForce(transform.up * power);
			}
			if (ballnumber == 3 && yellowball)
			{
				obj = (GameObject) UnityEngine.Object.Instantiate(yellowball,transform.position,transform.rotation);
				obj.name="YellowBall";
				obj.rigidbody.AddForce(transform.up * power);
			}
			if (ballnumber == 4 && redbox)
			{
				obj = (GameObject) UnityEngine.Object.Instantiate(redbox,transform.position,transform.rotation);
				obj.name="RedBox";
				obj.rigidbody.AddForce(transform.up * power);
			}
			if (ballnumber == 5 && bluebox)
			{
				obj = (GameObject) UnityEngine.Object.Instantiate(bluebox,transform.position,transform.rotation);
				obj.name="GreenBox";
				obj.rigidbody.AddForce(transform.up * power);
			}
			if (ballnumber == 6 && yellowbox)
			{
				// Only the yellow box gets its own rotation, with a y angle of -180 degrees,
				// instead of the spawner's rotation.
				obj = (GameObject) UnityEngine.Object.Instantiate(yellowbox,transform.position,UnityEngine.Quaternion.Euler(transform.rotation.x,-180,transform.rotation.z));
				obj.name="YellowBox";
				obj.rigidbody.AddForce(transform.up * power);
			}
		}
	}
}
