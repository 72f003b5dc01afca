/*
 * Shows the stored current score on a TextMesh once each time ones is set.
 */
using System;
using UnityEngine;


[Serializable]
public class score : MonoBehaviour
{
	public bool ones;
	private int temp;
	public TextMesh textdisplay;
	
	public virtual void Update()
	{
		if (ones)
		{
			ones = false;
			// The score is read from the MadLevelManager profile key unisuperhero_currentscore, so
			// it shows what was last saved there.
			temp=MadLevelManager.MadLevelProfile.GetProfileInteger("unisuperhero_currentscore");
			textdisplay.text = "Score :" + temp;
		}
	}
}
