/*
 * Shows the end-screen stars once finalwinorlose sets wait, turning on 3 - starcount stars.
 */
using System;
using UnityEngine;


[Serializable]
public class finalscreen : MonoBehaviour
{
	public star star1;
	public star star2;
	public star star3;
	public int starcount;
	public bool wait;
	
	public virtual void Update()
	{
		// wait is cleared in the branch that runs, so av is set once for each request. starcount 1
		// sets av to 1 on the first two stars and 0 on the third.
		if (starcount == 0 && wait)
		{
			wait = false;
			star1.av = 1;
			star2.av = 1;
			star3.av = 1;
		}
		if (starcount == 1 && wait)
		{
			wait = false;
			star1.av = 1;
			star2.av = 1;
			star3.av = 0;
		}
		if (starcount == 2 && wait)
		{
			wait = false;
			star1.av = 1;
			star2.av = 0;
			star3.av = 0;
		}
		if (starcount == 3 && wait)
		{
			wait = false;
			star1.av = 0;
			star2.av = 0;
			star3.av = 0;
		}
	}
}
