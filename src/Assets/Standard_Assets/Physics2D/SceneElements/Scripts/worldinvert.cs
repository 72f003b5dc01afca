/// <summary>
/// Trigger that fires when one of six named balls or boxes enters. It sets the anim flags on world
/// and world1, then destroys itself. With invert set, it also sets animin and animin1.
/// </summary>
[System.Serializable]
public class worldinvert : UnityEngine.MonoBehaviour
{
    public world world;
    public BG world1;
    public bool invert;
    private UnityEngine.GameObject hand;
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // Matching uses exact object names, so an object with any other name passes through
        // without effect.
        if (other.gameObject.name == "RedBall" || other.gameObject.name == "GreenBall" || other.gameObject.name == "YellowBall" || other.gameObject.name == "YellowBox" || other.gameObject.name == "GreenBox" || other.gameObject.name == "RedBox")
        {
            this.world.anim = true;
            world1.anim = true;
            Destroy(gameObject);
        }

        // Destroy takes effect only at the end of the frame, so this check still runs in the same
        // call. An inverting trigger therefore sets both the anim and animin flags.
        if (other.gameObject.name == "RedBall" || other.gameObject.name == "GreenBall" || other.gameObject.name == "YellowBall" || other.gameObject.name == "YellowBox" || other.gameObject.name == "GreenBox" || other.gameObject.name == "RedBox")
        {
            if (invert)
            {
                this.world.animin = true;
                world1.animin1 = true;
                Destroy(gameObject);
            }
        }
    }
}
