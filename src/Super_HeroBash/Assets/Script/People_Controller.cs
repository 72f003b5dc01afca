/*
 * Drives a character's rigidbody and passes state between its two child components. Each frame it
 * pushes its colour index into People_TextureAnimation and pulls back the object names to compare
 * against, and it reads the wake and destroy flags from People_Disappear. A collision with the
 * matching ball or box name sleeps the body, starts the People_Disappear fade through star, and
 * spawns a particle and a score once. Touching an object named left makes the character ride that
 * transform, shifted by the platform's movement each frame.
 */
using UnityEngine;

[System.Serializable]
public class People_Controller : MonoBehaviour
{
    public string objectname;
    public string objectnamebox;
    public People_Disappear childdisable1;
    public People_TextureAnimation childdisable2;
    private bool slep;
    private bool test;
    public GameObject[] part;
    public bool rig;
    private bool rigones = true;
    public int changecolor = 1;
    public GameObject score;
    private Transform activePlatform;
    private Vector3 activeLocalPlatformPoint;
    private Vector3 activeGlobalPlatformPoint;
    private bool ones = true;
    private Vector3 lastPlatformVelocity;
    public People_Controller()
    {
        objectname = string.Empty;
        objectnamebox = string.Empty;
    }

    public virtual void Start()
    {
        // Starts asleep and is woken in Update only after People_Disappear raises parentwake.
        rigidbody.Sleep();
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "changecolor")
            changecolor = PlayerPrefs.GetInt("ui_superhero_color");
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == objectname)
        {
            rigidbody.Sleep();
            childdisable1.star = true;
            // ones limits the particle and score to a single spawn even if several matching
            // collisions happen.
            if (ones == true)
            {
                // part is indexed by the child's colour index, so changecolor 1 uses part[0].
                Instantiate(part[childdisable2.changecolor - 1], transform.position, transform.rotation);
                Instantiate(score, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1f), Quaternion.identity);
                ones = false;
            }
        }
        if (collision.gameObject.name == objectnamebox)
        {
            // slep makes Update force the body asleep every frame after a box hit, unlike a plain
            // ball hit.
            slep = true;
            rigidbody.Sleep();
            childdisable1.star = true;
            if (ones == true)
            {
                // The particle is placed 0.5 units lower on z than for a ball hit.
                Instantiate(part[childdisable2.changecolor - 1], new Vector3(transform.position.x, transform.position.y, transform.position.z - 0.5f), transform.rotation);
                Instantiate(score, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1f), Quaternion.identity);
                ones = false;
            }
        }
        if (collision.gameObject.name == "left")
        {
            // The contact point is stored both in world space and in the platform's local space,
            // so Update can compare them to see how far the platform moved.
            activePlatform = collision.collider.transform;
            activeGlobalPlatformPoint = transform.position;
            activeLocalPlatformPoint = activePlatform.InverseTransformPoint(transform.position);
        }
    }

    public virtual void Update()
    {
        // The names come from People_TextureAnimation, which derives them from changecolor in its
        // own Update, so they can lag a frame depending on script order.
        childdisable2.changecolor = changecolor;
        objectname = childdisable2.objectname;
        objectnamebox = childdisable2.objectnamebox;

        if (activePlatform != null)
        {
            // Example: if the stored local point now maps to (0.5,1,0) in world space and was last
            // at (0,1,0), the character is shifted by (0.5,0,0).
            var newGlobalPlatformPoint = activePlatform.TransformPoint(activeLocalPlatformPoint);

            var moveDistance = (newGlobalPlatformPoint - activeGlobalPlatformPoint);

            transform.position = transform.position + moveDistance;

            lastPlatformVelocity = (newGlobalPlatformPoint - activeGlobalPlatformPoint) / Time.deltaTime;
        }
        else
            lastPlatformVelocity = Vector3.zero;

        // The point is re-sampled after the move, so the next frame measures only new platform
        // motion.
        if (activePlatform != null)
        {
            activeGlobalPlatformPoint = transform.position;
            activeLocalPlatformPoint = activePlatform.InverseTransformPoint(transform.position);
        }

        rig = childdisable1.parentwake;

        // rigones makes the wake-up a one-time step.
        if (rig && rigones)
        {
            rigidbody.WakeUp();
            rigones = false;
        }

        if (childdisable1.parentdestroy)
            Destroy(gameObject);

        // Sleep is reapplied every frame, so collisions and forces do not keep a box-hit character
        // moving.
        if (slep)
            rigidbody.Sleep();
    }
}
