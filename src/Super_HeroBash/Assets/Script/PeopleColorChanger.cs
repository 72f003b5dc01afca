/*
 * Keeps a shared material tinted by the colour index colo (1 red, 2 blue, 3 yellow) and stores
 * that index in PlayerPrefs each frame, where People_Controller reads it when it touches a
 * changecolor trigger. On trigger entry it spawns colour-matched smoke for ball objects, and an
 * object named villen is destroyed and replaced by smoke and a score prefab.
 */
using UnityEngine;

[System.Serializable]
public class PeopleColorChanger : MonoBehaviour
{
    public float colo = 1f;

    public GameObject smoke;

    public Material mat;

    public GameObject score;

    public GameObject[] smokecolor;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "RedBall" || other.gameObject.name == "GreenBall" || other.gameObject.name == "YellowBall")
            Instantiate(smokecolor[(int)(colo - 1f)], transform.position, Quaternion.identity);
        if (other.gameObject.name == "villen")
        {
            Destroy(other.gameObject);
            Instantiate(smoke, transform.position, Quaternion.identity);
            // The score prefab is placed one unit lower on z than this object.
            Instantiate(score, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1f), Quaternion.identity);

        }
    }

    public virtual void Update()
    {
        // Written every frame, so the stored value follows colo even when it is changed in the
        // Inspector.
        PlayerPrefs.SetInt("ui_superhero_color", (int)colo);

        if (colo == 1f)
            mat.SetColor("_Color", Color.red);
        if (colo == 2f)
            mat.SetColor("_Color", Color.blue);
        if (colo == 3f)
            mat.SetColor("_Color", Color.yellow);
    }
}
