/*
 * Destroys anything that enters its trigger, and restarts the current level when the object is one
 * of the six named balls or boxes.
 */
using System;
using UnityEngine;


[Serializable]
public class destroyobject : MonoBehaviour
{
	public bool obj;
	
	public virtual void OnTriggerEnter(Collider other)
	{
		// These names are the ones emitballs gives its spawned objects.
		if (other.gameObject.name == "RedBall" || other.gameObject.name == "GreenBall" || other.gameObject.name == "YellowBall" || other.gameObject.name == "YellowBox" || other.gameObject.name == "GreenBox" || other.gameObject.name == "RedBox")
		{
			obj = true;
			// End_un is set to 1 before the reload, so code run after the restart can see that the
			// level restarted this way.
			PlayerPrefs.SetInt("End_un",1);
			Application.LoadLevel(Application.loadedLevelName);
		}
		// Runs for every entering object, whether or not it matched a name.
		UnityEngine.Object.Destroy(other.gameObject);
	}
}
