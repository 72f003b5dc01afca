/*
 * Puts the attached rigidbody to sleep once at startup, so physics leaves it at rest until
 * something wakes it.
 */
using UnityEngine;

[System.Serializable]
public class Rigidbodysleep : MonoBehaviour
{
    public virtual void Start()
    {
        rigidbody.Sleep();
    }
}
