/*
 * Pushes listed balls, boxes, the iron ball and villen along this object's up axis with force
 * power when they enter the trigger. The clip plays for every entering object, matched or not.
 * Audio volume follows the stored music setting each frame.
 */
using UnityEngine;

[System.Serializable]
public class PowerUpArea : MonoBehaviour
{
    public float power = 500f;

    public AudioClip soud;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "RedBall" || other.gameObject.name == "GreenBall" || other.gameObject.name == "YellowBall" || other.gameObject.name == "YellowBox" || other.gameObject.name == "GreenBox" || other.gameObject.name == "RedBox" || other.gameObject.name == "ironball" || other.gameObject.name == "villen")
            other.rigidbody.AddForce(transform.up * power);
        audio.PlayOneShot(soud);
    }

    public virtual void Update()
    {
        audio.volume = PlayerPrefs.GetFloat("uisuperhero_Music");
    }
}
