/*
 * Plays the attached audio at random intervals. i grows at twice real time, and once it passes a
 * target drawn from tempinit to temp-1 while nothing is playing, the clip plays and a new target
 * is drawn.
 */
using UnityEngine;

[System.Serializable]
public class Sound_rnd : MonoBehaviour
{
    public int a;
    public int temp = 12;
    public int tempinit = 8;
    public float i;
    public virtual void Start()
    {
        a = Random.Range(tempinit, temp);
    }

    public virtual void LateUpdate()
    {
        i = i + 2 * Time.deltaTime;
        if (i > a && (!audio.isPlaying))
        {
            i = 0;
            a = Random.Range(tempinit, temp);
            audio.Play();
        }
        audio.volume = PlayerPrefs.GetFloat("uisuperhero_Music");
    }
}
