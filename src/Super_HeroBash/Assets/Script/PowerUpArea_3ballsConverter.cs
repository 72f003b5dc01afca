/*
 * Converts a ball that enters this trigger into shots from three emitballs emitters. It copies
 * power into each emitter, sets the same ballnumber on each and raises its ones flag, then plays a
 * sound, spawns smoke and destroys the ball. Red maps to ballnumber 2, green to 1 and yellow to 3.
 * Audio volume follows the stored music setting.
 */
using UnityEngine;

[System.Serializable]
public class PowerUpArea_3ballsConverter : MonoBehaviour
{
    public emitballs obj1;
    public emitballs obj2;
    public emitballs obj3;
    public float power = 500f;
    public AudioClip soud;
    public GameObject smoke;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "RedBall" || other.gameObject.name == "GreenBall" || other.gameObject.name == "YellowBall")
        {
            // power is cast to int, so 500.7 becomes 500.
            obj1.power = (int)power;
            obj2.power = (int)power;
            obj3.power = (int)power;
            audio.PlayOneShot(soud);
            Instantiate(smoke, transform.position, Quaternion.identity);
            if (other.gameObject.name == "RedBall")
            {
                obj1.ones = true;
                obj2.ones = true;
                obj3.ones = true;
                obj1.ballnumber = 2;
                obj2.ballnumber = 2;
                obj3.ballnumber = 2;
            }
            if (other.gameObject.name == "GreenBall")
            {
                obj1.ones = true;
                obj2.ones = true;
                obj3.ones = true;
                obj1.ballnumber = 1;
                obj2.ballnumber = 1;
                obj3.ballnumber = 1;
            }
            if (other.gameObject.name == "YellowBall")
            {
                obj1.ones = true;
                obj2.ones = true;
                obj3.ones = true;
                obj1.ballnumber = 3;
                obj2.ballnumber = 3;
                obj3.ballnumber = 3;
            }
            if (other.gameObject.name == "RedBox")
            {
                obj1.ones = true;
                obj2.ones = true;
                obj3.ones = true;
                obj1.ballnumber = 4;
                obj2.ballnumber = 4;
                obj3.ballnumber = 4;
            }
            if (other.gameObject.name == "GreenBox")
            {
                obj1.ones = true;
                obj2.ones = true;
                obj3.ones = true;
                obj1.ballnumber = 5;
                obj2.ballnumber = 5;
                obj3.ballnumber = 5;
            }
            if (other.gameObject.name == "YellowBox")
            {
                obj1.ones = true;
                obj2.ones = true;
                obj3.ones = true;
                obj1.ballnumber = 6;
                obj2.ballnumber = 6;
                obj3.ballnumber = 6;
            }
            // The ball is destroyed only after every name check has read its name.
            Destroy(other.gameObject);
        }
    }

    public virtual void Update()
    {
        audio.volume = PlayerPrefs.GetFloat("uisuperhero_Music");
    }
}
