/*
 * Chooses the character's texture and identity from changecolor each frame: 1 is red, 2 green and
 * 3 yellow, and any other value changes nothing. Each colour renames the parent and sets the ball
 * and box names that People_Controller compares against. While jail exists and box is off, the
 * texcolor arrays are used. Otherwise the tex1color arrays are used, and a joy clip plays once.
 * When no animation is playing, idleanimation replays the normal clip after random waits.
 */
using UnityEngine;

[System.Serializable]
public class People_TextureAnimation : MonoBehaviour
{
    public Texture2D[] texcolor1;
    public Texture2D[] tex1color1;
    public Texture2D[] texcolor2;
    public Texture2D[] tex1color2;
    public Texture2D[] texcolor3;
    public Texture2D[] tex1color3;
    public int changecolor = 1;
    public GameObject jail;
    public float levelnum;
    private float idletime;
    private bool ones = true;
    public string objectname = string.Empty;
    public string objectnamebox = string.Empty;
    public bool box;

    public virtual void Start()
    {
        if (!box)
            animation.Play("redball_normal");
    }

    public virtual void Update()
    {
        if (!animation.isPlaying)
            idleanimation();
        // Unity treats a destroyed jail as false, so freeing the character switches it to the
        // branch below.
        if (jail && !box)
        {
            if (changecolor == 1)
            {
                // Other scripts such as PowerUpArea and PeopleColorChanger recognise the character
                // by this parent name.
                transform.parent.name = "RedBall";
                objectname = "RedBall";
                objectnamebox = "RedBox";
                // levelnum is rounded up to pick the entry, so 0 uses index 0 and 1.2 uses index
                // 2. Each array needs CeilToInt(levelnum)+1 entries.
                renderer.material.SetTexture("_MainTex", texcolor1[Mathf.CeilToInt(levelnum)]);
            }
            if (changecolor == 2)
            {
                renderer.material.SetTexture("_MainTex", texcolor2[Mathf.CeilToInt(levelnum)]);
                transform.parent.name = "GreenBall";
                objectname = "GreenBall";
                objectnamebox = "GreenBox";
            }
            if (changecolor == 3)
            {
                renderer.material.SetTexture("_MainTex", texcolor3[Mathf.CeilToInt(levelnum)]);
                transform.parent.name = "YellowBall";
                objectname = "YellowBall";
                objectnamebox = "YellowBox";
            }
        }
        else
        {
            // Box objects skip the joy clip but still get the freed textures and names below.
            if (ones && !box)
            {
                ones = false;
                animation.Play("joyanimaton");
            }
            if (changecolor == 1)
            {
                renderer.material.SetTexture("_MainTex", tex1color1[Mathf.CeilToInt(levelnum)]);
                transform.parent.name = "RedBall";
                objectname = "RedBall";
                objectnamebox = "RedBox";
            }
            if (changecolor == 2)
            {
                renderer.material.SetTexture("_MainTex", tex1color2[Mathf.CeilToInt(levelnum)]);
                transform.parent.name = "GreenBall";
                objectname = "GreenBall";
                objectnamebox = "GreenBox";
            }
            if (changecolor == 3)
            {
                renderer.material.SetTexture("_MainTex", tex1color3[Mathf.CeilToInt(levelnum)]);
                transform.parent.name = "YellowBall";
                objectname = "YellowBall";
                objectnamebox = "YellowBox";
            }
        }
    }

    public virtual void idleanimation()
    {
        // idletime grows at twice real time and is compared with a fresh random integer from 5 to
        // 14 every frame, so the wait length varies.
        idletime = idletime + Time.deltaTime * 2;
        if (idletime > Random.Range(5, 15))
        {
            idletime = 0;
            animation.Play("redball_normal");
        }
    }
}
