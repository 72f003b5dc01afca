/// <summary>
/// Plays the Level41 or Level42 clip when another script sets anim or animin, clearing each flag so
/// a request plays once.
/// </summary>
[System.Serializable]
public class world : UnityEngine.MonoBehaviour
{
    public bool anim;
    public bool animin;
    public virtual void Update()
    {
        if (anim)
        {
            anim = false;
                animation.Play("Level41");}

        if (animin)
        {
            animin = false;
                animation.Play("Level42");}
    }
}
