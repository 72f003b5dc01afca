/*
 * Holds two portal integers and an object name; the constructor makes the name start empty rather
 * than null.
 */
using UnityEngine;

[System.Serializable]
public class Portal_Controller : MonoBehaviour
{
    public int portal1;
    public int portal2;
    public string objectname;
    public Portal_Controller()
    {
        objectname = string.Empty;
    }
}
