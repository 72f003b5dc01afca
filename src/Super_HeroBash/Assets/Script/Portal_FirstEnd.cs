/*
 * One end of a portal pair. An object entering this trigger is moved to the portal transform's
 * position on the next Update. The shared Portal_Controller flags gate entry: this end accepts
 * only while portal2 is 0, then marks portal1 and records the object's name. Both flags are
 * cleared when an object with the recorded name leaves this trigger. Objects named wooden or
 * wooden1 are ignored.
 */
using UnityEngine;

[System.Serializable]
public class Portal_FirstEnd : MonoBehaviour
{
    public Transform portal;
    public Portal_Controller portal_global;
    private GameObject Obj;
    private string Objname = string.Empty;
    private bool ones;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name != "wooden" && other.gameObject.name != "wooden1")
            if (portal_global.portal2 == 0)
            {
                ones = true;
                portal_global.portal1 = 1;
                Obj = other.gameObject;
                Objname = other.gameObject.name;
                portal_global.objectname = Objname;
            }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        // The match is by name, so any object with the recorded name clears the flags.
        if (portal_global.objectname == other.gameObject.name)
        {
            portal_global.portal1 = 0;
            portal_global.portal2 = 0;
        }
    }

    public virtual void Update()
    {
        // ones makes the move happen once per accepted entry.
        if (Obj && ones)
        {
            ones = false;
            Obj.transform.position = portal.transform.position;
        }
    }
}
