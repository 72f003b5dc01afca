/*
 * Drives a villain body that stays asleep until childdisable1 reports parentwake, and rides any
 * object named "left" it lands on. A hit from an object named objectname, objectnamebox or
 * objectnamebox1 defeats it once: it sleeps, sets star on childdisable1 and spawns the optional
 * particle and score objects. It is destroyed when childdisable1 reports parentdestroy.
 */
using System;
using UnityEngine;


[Serializable]
public class Villen_Controller : MonoBehaviour
{
	public string objectname;
	public string objectnamebox;
	public string objectnamebox1;
	public People_Disappear childdisable1;
	private bool slep;
	private bool test;
	public GameObject part;
	public GameObject score;
	public bool rig;
	private bool rigones;
	private UnityEngine.Transform activePlatform;
	private UnityEngine.Vector3 activeLocalPlatformPoint;
	private UnityEngine.Vector3 activeGlobalPlatformPoint;
	private bool ones;
	private UnityEngine.Vector3 lastPlatformVelocity;
	
	public Villen_Controller()
	{
		objectname = string.Empty;
		objectnamebox = string.Empty;
		objectnamebox1 = string.Empty;
		// ones starts true and is cleared by the first matching hit, so later hits spawn nothing
		// more.
		rigones = true;
		ones = true;
	}
	
	public virtual void Start()
	{
		rigidbody.Sleep();
	}
	
	public virtual void OnCollisionEnter(Collision collision)
	{
		// objectname and objectnamebox1 share this branch; only objectnamebox also sets slep.
		if (collision.gameObject.name == objectname || collision.gameObject.name == objectnamebox1)
		{
			 
			if (ones)
			{ 
				ones=false;
				rigidbody.Sleep();
				childdisable1.star=true;
				if (part)
				{
					UnityEngine.Object.Instantiate(part,transform.position,transform.rotation);
				}
				if (score)
				{
					UnityEngine.Object.Instantiate(score,new UnityEngine.Vector3(transform.position.x,transform.position.y,transform.position.z - 1),UnityEngine.Quaternion.identity);
				}
			}
		}
		if (collision.gameObject.name == objectnamebox)
		{
			if (ones)
			{ 
				// slep makes Update put the body back to sleep every frame, so it never wakes
				// again.
				slep=true;
				ones=false;
				rigidbody.Sleep();
				childdisable1.star=true;
				if (part)
				{
					UnityEngine.Object.Instantiate(part,new UnityEngine.Vector3(transform.position.x,transform.position.y,transform.position.z - 0.5f),transform.rotation);
				}
				if (score)
				{
					UnityEngine.Object.Instantiate(score,new UnityEngine.Vector3(transform.position.x,transform.position.y,transform.position.z - 1),UnityEngine.Quaternion.identity);
				} 
			}
		}
		if (collision.gameObject.name == "left")
		{
			// Stores the contact point in the platform's local space, so Update can see how far
			// the platform moved.
			activePlatform = collision.collider.transform;
			activeGlobalPlatformPoint = transform.position;
			activeLocalPlatformPoint = activePlatform.InverseTransformPoint(transform.position);
		}
		
	}
	
	public virtual void Update()
	{
		if (activePlatform != null)
		{
			// The stored local point is mapped back to world space and the body is moved by the
			// same amount. Example: platform moved +0.2 in x, so the body moves +0.2 in x.
			UnityEngine.Vector3 newGlobalPlatformPoint = activePlatform.TransformPoint(activeLocalPlatformPoint);
			UnityEngine.Vector3 moveDistance = (newGlobalPlatformPoint - activeGlobalPlatformPoint);
			transform.position = transform.position + moveDistance;
			lastPlatformVelocity = (newGlobalPlatformPoint - activeGlobalPlatformPoint) / UnityEngine.Time.deltaTime;
		}
		else
		{
			lastPlatformVelocity = UnityEngine.Vector3.zero;
		}
		if (activePlatform != null)
		{
			// The point is stored again after the move, so the next frame only measures that
			// frame's platform motion.
			activeGlobalPlatformPoint = transform.position;
			activeLocalPlatformPoint = activePlatform.InverseTransformPoint(transform.position);
		}
		rig = childdisable1.parentwake;
		// rigones makes the wake-up happen only once, even though parentwake is read every frame.
		if (rig && rigones)
		{
			rigidbody.WakeUp(); 
			rigones = false;
		}
		if (childdisable1.parentdestroy)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		if (slep)
		{
			rigidbody.Sleep();
		}
	}
}
