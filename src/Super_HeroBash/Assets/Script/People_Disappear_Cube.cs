/*
 * Handles a box-like object that fades out after being hit. A collision with any of the three
 * configured names, or any collision while die is set, spawns an optional particle and score once,
 * sleeps the rigidbody and sets star. While star is set, Update plays anim1 and applies
 * lerpedColor each frame. When lerpedColor's alpha is exactly zero, it sets parentdestroy and
 * destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class People_Disappear_Cube : MonoBehaviour
{
    public bool star;
    public Color lerpedColor = Color.white;
    private Color color1 = new Color(1f, 1f, 1f, 1f);
    private Color color2 = new Color(1f, 1f, 1f, 0f);
    public string objectname;
    public string objectname1;
    public string objectname2;
    public bool parentdestroy;
    public string anim1 = "redbal1";
    public GameObject part;
    public GameObject score;
    private bool ones = true;
    public bool die;
    public People_Disappear_Cube()
    {
        objectname = string.Empty;
        objectname1 = string.Empty;
        objectname2 = string.Empty;
    }

    public virtual void Update()
    {
        if (this.star) {
            animation.Play(anim1);
            renderer.material.SetColor("_Color", lerpedColor);
        }
        // This needs alpha to reach exactly zero, unlike the 0.15 threshold in People_Disappear.
        if (lerpedColor.a == 0)
        {
            parentdestroy = true;
            Destroy(gameObject);

        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == objectname || collision.gameObject.name == objectname1 || collision.gameObject.name == objectname2 || die)
        {
            // ones lets only the first qualifying hit spawn effects and start the fade.
            if (ones == true)
            {
                ones = false;
                if (part)
                    Instantiate(part, transform.position, Quaternion.identity);
                if (score)
                    Instantiate(score, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1f), Quaternion.identity);

                rigidbody.Sleep();

                this.star = true;
            }
        }
    }
}
