/*
 * Spins the object about its Z axis at valu degrees per second, using deltaTime; the default 45
 * makes one full turn every eight seconds.
 */
using UnityEngine;

[System.Serializable]
public class Object_RotAnimation : MonoBehaviour
{
    public int valu = 45;

    public virtual void Update()
    {
        transform.Rotate(new Vector3(0, 0, valu) * Time.deltaTime);
    }
}
