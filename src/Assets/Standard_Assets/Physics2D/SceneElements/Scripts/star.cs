/*
 * Shows a one-time result star once other code sets av from its default 4 to 0 or 1. A value of 0
 * spawns happy_star, then one second later adds 1000 to the camera's score and sets endlevel. A
 * value of 1 spawns sad_star and only sets endlevel after the same delay.
 */
using System.Collections.Generic;

[System.Serializable]
public class star : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject happy_star;
    public UnityEngine.GameObject sad_star;
    public int av = 4;
    public bool ones = true;
    private UnityEngine.GameObject obj;
    public MainCamera maintime;
    public bool iphone3G;
    /// <summary>
    /// Caches the MainCamera component from the object named MainCamera, so the scene needs an
    /// object with that exact name and component before score or score1 runs.
    /// </summary>
    public virtual void Awake()
    {
        UnityEngine.GameObject camera = UnityEngine.GameObject.Find("MainCamera");
        maintime = (MainCamera)camera.GetComponent(typeof(MainCamera));
    }

    public virtual System.Collections.IEnumerator score()
    {
        yield return new UnityEngine.WaitForSeconds(1.0f);
        maintime.score = maintime.score + 1000;
        maintime.endlevel = true;
    }

    public virtual void Update()
    {
        // The ones flag lets only the first matching branch fire, so the prefab and coroutine
        // start once even though Update runs every frame.
        if (av == 0 && ones)
        {
            obj = (UnityEngine.GameObject)UnityEngine.MonoBehaviour.Instantiate(happy_star, transform.position, transform.rotation);
            StartCoroutine(score());
            ones = false;
        }

        if (av == 1 && ones)
        {
            obj = (UnityEngine.GameObject)UnityEngine.MonoBehaviour.Instantiate(sad_star, transform.position, transform.rotation);
            ones = false;
            StartCoroutine(score1());
        }
    }

    public virtual System.Collections.IEnumerator score1()
    {
        yield return new UnityEngine.WaitForSeconds(1.0f);
        maintime.endlevel = true;
    }
}
