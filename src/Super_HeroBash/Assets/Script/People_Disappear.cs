/*
 * Runs a one-shot disappear effect when a parent sets star: it stops the named clip, cross-fades
 * to redbal and applies lerpedColor. When lerpedColor's alpha is 0.15 or below, it raises
 * parentdestroy for the parent and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class People_Disappear : MonoBehaviour
{
    public bool star;
    public Color lerpedColor = Color.white;
    public string stopanimtion;
    public bool parentwake;
    public bool parentdestroy;

    public virtual void Update()
    {
        if (this.star) {
            this.star = false;
            animation.Stop(stopanimtion);
            animation.CrossFade("redbal");
            renderer.material.SetColor("_Color", lerpedColor);
        }
        if (lerpedColor.a <= 0.15f)
        {
            parentdestroy = true;
            Destroy(gameObject);
        }
    }
}
