/// <summary>
/// Plays a random clip from sound about every three seconds while villen exists, waiting for any
/// current clip to end. Once villen is gone it switches to sound[5] and stops the random clips.
/// </summary>
[System.Serializable]
public class villensound : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip[] sound = null;
    public int playsound;
    public bool playsoundfile;
    private float timevar;
    public UnityEngine.GameObject villen;
    public bool stop = true;
    public bool ones = true;
    public virtual void Update()
    {
        playsound = UnityEngine.Random.Range(0, 4);
        // !villen becomes true after the villen object is destroyed; ones keeps this from
        // restarting each frame and clearing stop blocks the random clips afterwards.
        if (!villen && ones)
        {
            ones = false;
                audio.Stop();
                audio.clip = sound[5];
                audio.Play();
                stop = false;}

        if (playsoundfile && playsound <= 4 && stop && !audio.isPlaying)
        {
            playsoundfile = false;
            audio.PlayOneShot(sound[playsound]);
        }

        soundplay();
    }

    public virtual void soundplay()
    {
        // timevar grows by 2 per second, so it reaches 6 after about 3 seconds, e.g. 180 frames at
        // 60 fps.
        timevar = timevar + 2.0f * UnityEngine.Time.deltaTime;
        if (timevar >= 6)
        {
            timevar = 0;
            playsoundfile = true;
        }
    }
}
