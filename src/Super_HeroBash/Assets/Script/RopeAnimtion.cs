/*
 * Shows the rope texture tex[CeilToInt(levelnum)], so levelnum 2.3 uses index 3, and plays the
 * default animation once on the frame after any collision.
 */
using UnityEngine;

[System.Serializable]
public class RopeAnimtion : MonoBehaviour
{
    public Texture2D[] tex;
    public float levelnum;
    public bool anim;

    public virtual void Update()
    {
        renderer.material.SetTexture("_MainTex", tex[Mathf.CeilToInt(levelnum)]);

        if (anim) {
            anim = false;
            animation.Play();
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        anim = true;
    }
}
