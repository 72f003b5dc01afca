/*
 * Plays a sound once for each jail object that is destroyed, and records which ones have already
 * played.
 */
using UnityEngine;

[System.Serializable]
public class jail_sound : MonoBehaviour
{
    public GameObject[] jail;
    public int[] jailbroken;
    public AudioClip sound;
    public virtual void Awake()
    {
        // Every slot starts at 1, meaning still standing. A slot set to 0 never plays again.
        jailbroken = new int[jail.Length];
        for (var a = 0; a < jail.Length; a++)
            jailbroken[a] = 1;
    }

    public virtual void Update()
    {
        if (jail.Length > 0)
        {
            for (var a = 0; a < jail.Length; a++)
                if (!jail[a] && jailbroken[a] != 0)
                {
                    jailbroken[a] = 0;
                    audio.PlayOneShot(sound);
                }
        }
    }
}
