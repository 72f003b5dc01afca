/*
 * A ball variant without platform or colour handling. Hitting objectname or objectnamebox sleeps
 * the body, starts the People_Disappear fade and spawns the optional particle on every matching
 * hit. A box hit also keeps the body asleep. The ball is destroyed once the child reports
 * parentdestroy.
 */
using UnityEngine;

[System.Serializable]
public class Redsphere_iron : MonoBehaviour
{
    public string objectname;
    public string objectnamebox;
    public People_Disappear childdisable1;
    private bool slep;
    private bool test;
    public GameObject part;
    public Redsphere_iron()
    {
        objectname = string.Empty;
        objectnamebox = string.Empty;
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == objectname)
        {
            rigidbody.Sleep();
            childdisable1.star = true;
            if (part)
                Instantiate(part, transform.position, transform.rotation);
        }
        if (collision.gameObject.name == objectnamebox)
        {
            slep = true;
            rigidbody.Sleep();
            childdisable1.star = true;
            if (part)
                Instantiate(part, new Vector3(transform.position.x, transform.position.y, transform.position.z - 0.5f), transform.rotation);
        }
    }

    public virtual void Update()
    {
        // The body is woken every frame, so only the slep sleep below holds it still after a box
        // hit.
        rigidbody.WakeUp();

        if (childdisable1.parentdestroy)
            Destroy(gameObject);

        if (slep)
            rigidbody.Sleep();
    }
}
