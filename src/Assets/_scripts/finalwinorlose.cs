/*
 * Checks each frame whether the level is won, awards points for each destroyed object, and
 * restarts the level when the profile value End_un is set. DoUpdate is run from a coroutine after
 * each frame has rendered. When every gameobj entry is gone it stops the MainCamera timer and, two
 * seconds later, asks finalscreen to show stars. When every villen entry is gone it sets
 * destroyjail on the MainCamera.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


[Serializable]
public class finalwinorlose : MonoBehaviour
{
	public GameObject[] gameobj;
	public int objectdestroyed;
	public int villenobjectdestroyed;
	public MainCamera maintime;
	private bool ones;
	private bool ones1;
	private GameObject @object;
	public GameObject[] villen;
	public bool ipad;
	public finalscreen finalscreen;
	public bool[] updatescore;
	public bool[] updatescorepeople;
	
	public finalwinorlose()
	{
		ones = true;
		ones1 = true;
	}
	
	public virtual void Awake()
	{  
		StartCoroutine(CoroutineUpdate());
	}
	
	public virtual System.Collections.IEnumerator CoroutineUpdate()
	{
		while (true)
		{
			 // WaitForEndOfFrame runs DoUpdate after the frame has rendered, so it sees the
			 // objects destroyed during that frame.
			 yield return new UnityEngine.WaitForEndOfFrame();
			 DoUpdate();
		}
	}
	
	public virtual void DoUpdate()
	{
		
			 int i = 0;
			// updatescorepeople must be at least as long as gameobj. Each missing entry adds 1000
			// once, tracked by its flag.
			while (i < gameobj.Length)
			{
			if (!gameobj[i])
			{
				if (!updatescorepeople[i])
				{
				 	maintime.score = maintime.score + 1000;
				 	updatescorepeople[i] = true;
				 }
				objectdestroyed = objectdestroyed + 1;
			}
			else
			{
				// Any entry still present resets the count. So it reaches gameobj.Length only when
				// all are gone: [gone, present, gone] ends at 1, and three gone ends at 3.
				objectdestroyed = 0;
			}
				i++;
			}
			// An empty gameobj meets this test at once. ones makes the win steps run only once.
			if (objectdestroyed >= gameobj.Length && ones)
			{
				ones = false;
				maintime.timer = false;
				StartCoroutine_Auto(waitfunction());
			}
			 if(MadLevelManager.MadLevelProfile.GetProfileInteger("End_un") != 0)
			 {
			 	MadLevelManager.MadLevelProfile.SetProfileInteger("End_un",0);
			 	Application.LoadLevel(Application.loadedLevel);
			 }
			 i = 0;
			// Same counting as above: each missing villen gives 5000 once, and updatescore must be
			// at least as long as villen.
			while (i < villen.Length)
			{
			if (!villen[i])
			{
				villenobjectdestroyed++;
				if (!updatescore[i])
				{
				 	maintime.score = maintime.score + 5000;
				 	updatescore[i] = true;
				}
			}
			else
			{
				villenobjectdestroyed = 0;
			}
				i++;
			}
			if (villenobjectdestroyed >= villen.Length && ones1)
			{
				ones1 = false;
				maintime.destroyjail = true;
			}
	}
	
	public virtual System.Collections.IEnumerator waitfunction()
	{
		// The two-second delay comes before finalscreen is told to show stars and the clip plays.
		yield return new UnityEngine.WaitForSeconds(2);
		finalscreen.wait = true;
		audio.Play();
	}
}
