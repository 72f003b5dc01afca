/// <summary>
/// Each frame, a set flag is cleared so its branch runs only once: anim plays clip Level41 and
/// saves profile integer unisuperhero_invertworld as 1, and animin1 plays Level42 and saves it as
/// 0.
/// </summary>
[System.Serializable]
public class BG : UnityEngine.MonoBehaviour
{
    public bool anim;
    public bool animin1;
    public virtual void Update()
    {
        if (anim)
        {
            anim = false;
                animation.Play("Level41");
                MadLevelManager.MadLevelProfile.SetProfileInteger("unisuperhero_invertworld", 1);}

        if (animin1)
        {
            animin1 = false;
                animation.Play("Level42");
                MadLevelManager.MadLevelProfile.SetProfileInteger("unisuperhero_invertworld", 0);}
    }
}
