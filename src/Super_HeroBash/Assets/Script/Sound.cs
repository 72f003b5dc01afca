/*
 * Every frame, sets the audio volume to the saved music setting times factor; an unsaved setting
 * gives zero volume.
 */
using UnityEngine;

[System.Serializable]
public class Sound : MonoBehaviour
{
    public float factor = 1f;

    public virtual void Update()
    {
        audio.volume = PlayerPrefs.GetFloat("uisuperhero_Music") * factor;
    }
}
