/*
 * Scales an object that enters this trigger by scalevalue on all three axes, once, in the next
 * Update. twos blocks further entries from queuing another shrink until something exits. With 0.5,
 * a unit cube becomes 0.5 on its first entry.
 */
using UnityEngine;

[System.Serializable]
public class Shrinker : MonoBehaviour
{
    private GameObject obj;
    private bool ones;
    private bool twos = true;
    public float scalevalue = 0.5f;

    public virtual void OnTriggerEnter(Collider other)
    {
        // obj is replaced on every entry, so the shrink applies to the object that entered most
        // recently.
        obj = other.gameObject;
        if (twos == true)
        {
            ones = true;
            twos = false;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        ones = false;
        twos = true;
    }

    public virtual void Update()
    {
        if (ones && obj)
        {
            ones = false;
            obj.transform.localScale = new Vector3(obj.transform.localScale.x * scalevalue, obj.transform.localScale.y * scalevalue, obj.transform.localScale.z * scalevalue);
        }
    }
}
