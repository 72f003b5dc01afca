/// <summary>
/// Spins this object about its Z axis at speed degrees per second, independent of frame rate.
/// </summary>
[System.Serializable]
public class sunray : UnityEngine.MonoBehaviour
{
    public float speed = 1.0f;
    public virtual void Update()
    {
        transform.Rotate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * speed);
    }
}
