/*
 * A story-mode ball with names set in the Inspector. A hit on objectname or objectnamebox1 starts
 * the People_Disappear fade and spawns the optional particle and score. A hit on objectnamebox
 * does the same with the particle 0.5 units lower on z. ones lets only the first such hit count.
 * Touching an object named left makes the ball follow that transform's movement, and the ball is
 * destroyed when the child sets parentdestroy.
 */
using UnityEngine;

[System.Serializable]
public class Redsphere_story : MonoBehaviour
{
    public string objectname;
    public string objectnamebox;
    public string objectnamebox1;
    public People_Disappear childdisable1;
    private bool slep;
    private bool test;
    public GameObject part;
    public GameObject score;
    public bool rig;
    private bool rigones = true;
    private Transform activePlatform;
    private Vector3 activeLocalPlatformPoint;
    private Vector3 activeGlobalPlatformPoint;
    private bool ones = true;
    private Vector3 lastPlatformVelocity;
    public Redsphere_story()
    {
        objectname = string.Empty;
        objectnamebox = string.Empty;
        objectnamebox1 = string.Empty;
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        // The ball and second-box names share one path; the first box name is handled separately
        // below.
        if (collision.gameObject.name == objectname || collision.gameObject.name == objectnamebox1)
            if (ones == true)
            {
                ones = false;
                childdisable1.star = true;
                if (part)
                    Instantiate(part, transform.position, transform.rotation);
                if (score)
                    Instantiate(score, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1f), Quaternion.identity);
            }
        if (collision.gameObject.name == objectnamebox)
            if (ones == true)
            {
                slep = true;
                ones = false;
                childdisable1.star = true;
                if (part)
                    Instantiate(part, new Vector3(transform.position.x, transform.position.y, transform.position.z - 0.5f), transform.rotation);
                if (score)
                    Instantiate(score, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1f), Quaternion.identity);
            }
        if (collision.gameObject.name == "left")
        {
            // The contact point is stored in world and platform-local space, so Update can measure
            // the platform's motion.
            activePlatform = collision.collider.transform;
            activeGlobalPlatformPoint = transform.position;
            activeLocalPlatformPoint = activePlatform.InverseTransformPoint(transform.position);
        }
    }

    public virtual void Update()
    {
        if (activePlatform != null)
        {
            // Example: if the local point now maps to (1,2,0) and was last at (1,1.5,0), the ball
            // moves by (0,0.5,0).
            var newGlobalPlatformPoint = activePlatform.TransformPoint(activeLocalPlatformPoint);

            var moveDistance = (newGlobalPlatformPoint - activeGlobalPlatformPoint);

            transform.position = transform.position + moveDistance;

            // This divides the same displacement by the frame time, so 0.1 units over 0.02 s gives
            // 5 units per second.
            lastPlatformVelocity = (newGlobalPlatformPoint - activeGlobalPlatformPoint) / Time.deltaTime;
        }
        else
            lastPlatformVelocity = Vector3.zero;

        // The point is re-sampled after the move, so the next frame counts only new platform
        // motion.
        if (activePlatform != null)
        {
            activeGlobalPlatformPoint = transform.position;
            activeLocalPlatformPoint = activePlatform.InverseTransformPoint(transform.position);
        }

        // rig mirrors the child's parentwake flag, and rigones is cleared on the first frame it is
        // set.
        rig = childdisable1.parentwake;

        if (rig && rigones)
            rigones = false;

        if (childdisable1.parentdestroy)
            Destroy(gameObject);
    }
}
