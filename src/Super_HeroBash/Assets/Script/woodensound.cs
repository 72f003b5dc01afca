/*
 * Plays the collision sound on hitting a wall, SteelBox, ironball or wooden object, but only once
 * i, growing at twice real time, passes 1, about half a second after start. Volume follows the
 * stored music setting.
 */
using UnityEngine;

[System.Serializable]
public class woodensound : MonoBehaviour
{
    private bool ones;
    private float i;
    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "wall" || collision.gameObject.name == "SteelBox" || collision.gameObject.name == "ironball" || collision.gameObject.name == "wooden")
            if (ones == true)
                audio.Play();
    }

    public virtual void Update()
    {
        i = i + 2 * Time.deltaTime;
        if (i > 1)
            ones = true;
        audio.volume = PlayerPrefs.GetFloat("uisuperhero_Music");
    }
}
