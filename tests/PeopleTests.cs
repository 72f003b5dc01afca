using UnityEngine;
using Xunit;

public class PeopleTests
{
    // A person touching its own box sleeps, spawns its particles and score, fades out and counts 1000.
    [Fact]
    public void PersonTouchingItsBoxIsRescued()
    {
        Play.Load("Level01");
        // The wait lets Start run on every object before the hit.
        Play.Run("wait 0.05", "hit RedBall RedBox");
        Assert.True(Play.Get<Rigidbody>("RedBall").IsSleeping());
        Assert.True(GameObject.Find("redparticles(Clone)"));
        Assert.True(GameObject.Find("scorepopup(Clone)"));
        Play.Run("wait 0.5");
        Assert.True(GameObject.Find("RedBall"));
        Play.Run("wait 1");
        Assert.False(GameObject.Find("RedBall"));
        Assert.Contains("Score : 1000", Play.Labels());
    }

    // The colour changer recolours a person (name, box name, texture) and removes a villain with smoke and score.
    [Fact]
    public void ColourChangerRecoloursThePersonAndRemovesVillains()
    {
        Play.Load("Level01");
        PeopleColorChanger changer = null;
        // Built inside Engine.Build so Awake runs only after these fields are set, as for objects
        // loaded with a scene.
        Engine.Build(() =>
        {
            changer = Play.New<PeopleColorChanger>("changecolor");
            changer.colo = 2;
            changer.mat = new Material();
            changer.smokecolor = new[] { Play.Prefab("redsmoke"), Play.Prefab("greensmoke"), Play.Prefab("yellowsmoke") };
            changer.smoke = Play.Prefab("smoke");
            changer.score = Play.Prefab("points");
        });
        Play.Run("wait 0.05");
        Assert.Equal("red", Play.Get<Renderer>("RedBallBody").material.GetTexture("_MainTex").name);
        Play.Run("enter RedBall changecolor", "wait 0.05");
        Assert.Equal(Color.blue, changer.mat.GetColor("_Color"));
        Assert.True(GameObject.Find("greensmoke(Clone)"));
        // The person is renamed with its colour, so it is found as GreenBall while its body child
        // is still RedBallBody.
        Assert.Equal("GreenBox", Play.Get<People_Controller>("GreenBall").objectnamebox);
        Assert.Equal("green", Play.Get<Renderer>("RedBallBody").material.GetTexture("_MainTex").name);
        Play.Run("enter villen changecolor", "wait 0.05");
        Assert.False(GameObject.Find("villen"));
        Assert.True(GameObject.Find("smoke(Clone)"));
        Assert.True(GameObject.Find("points(Clone)"));
    }

    // A box person hit by the object it names fades with its clip and is removed when the clip ends; others leave it be.
    [Fact]
    public void BoxPersonHitByItsObjectFadesAndIsRemoved()
    {
        People_Disappear_Cube box = null;
        Play.Load("Test", () =>
        {
            box = Play.New<People_Disappear_Cube>("RedCube");
            box.objectname = "RedBox";
            box.gameObject.AddComponent<Rigidbody>();
            box.gameObject.AddComponent<Renderer>();
            var fade = new AnimationClip { name = "redbal1" };
            // The clip takes lerpedColor.a from 1 to 0 over 0.5 s, so 0.25 s in it is about 0.5,
            // hence the range below.
            fade.SetCurve("", typeof(People_Disappear_Cube), "lerpedColor.a", AnimationCurve.Linear(0, 1, 0.5f, 0));
            box.gameObject.AddComponent<Animation>().AddClip(fade, "redbal1");
            new GameObject("RedBox").AddComponent<Collider>();
            new GameObject("wooden").AddComponent<Collider>();
        });
        // Hitting an object other than the one named leaves the box untouched, alpha 1.
        Play.Run("wait 0.05", "hit RedCube wooden", "wait 1");
        Assert.False(box.star);
        Assert.Equal(1, box.lerpedColor.a);
        Play.Run("hit RedCube RedBox", "wait 0.25");
        Assert.True(box.rigidbody.IsSleeping());
        Assert.InRange(box.renderer.material.GetColor("_Color").a, 0.4f, 0.6f);
        // 0.6 s after the hit the 0.5 s clip has ended, so the box is gone.
        Play.Run("wait 0.35");
        Assert.False(GameObject.Find("RedCube"));
    }

    // A villain hit by the named ball spawns smoke and score, fades, is removed and counts 5000.
    [Fact]
    public void VillainHitByTheBallIsKnockedOut()
    {
        Play.Load("Level01");
        Play.Run("wait 0.05");
        Assert.Equal("villen", Play.Get<Renderer>("villenBody").material.GetTexture("_MainTex").name);
        Play.Run("hit villen wooden");
        Assert.False(GameObject.Find("smoke(Clone)"));
        Play.Run("hit villen RedBall");
        Assert.True(GameObject.Find("smoke(Clone)"));
        Play.Run("wait 2");
        Assert.False(GameObject.Find("villen"));
        Assert.True(Play.Get<MainCamera>("MainCamera").destroyjail);
        Assert.Contains("Score : 5000", Play.Labels());
    }

    // A person, a villain or the story's person that lands on the platform "left" moves with it.
    [Fact]
    public void PeopleAndVillainsRideThePlatformTheyLandOn()
    {
        foreach (string[] rider in new[] { new[] { "Level01", "RedBall" }, new[] { "Level01", "villen" }, new[] { "Story", "RedBall" } })
        {
            Play.Load(rider[0]);
            // Added after loading, inside Build so its Awake waits as a loaded object's would.
            Engine.Build(() => new GameObject("left").AddComponent<Collider>());
            Play.Run("wait 0.05", "hit " + rider[1] + " left", "wait 0.05");
            Vector3 start = GameObject.Find(rider[1]).transform.position;
            GameObject.Find("left").transform.position += new Vector3(1, 0.5f, 0);
            Play.Run("wait 0.05");
            Vector3 end = GameObject.Find(rider[1]).transform.position;
            // The rider follows the platform's move of (1, 0.5) to three decimals.
            Assert.Equal(start.x + 1, end.x, 3);
            Assert.Equal(start.y + 0.5f, end.y, 3);
        }
    }

    // The villain's sound plays at intervals, and changes to its last sound once the villain is gone.
    [Fact]
    public void VillainSoundChangesWhenItIsGone()
    {
        villensound sound = null;
        Play.Load("Test", () =>
        {
            sound = new GameObject("villainsound").AddComponent<villensound>();
            sound.gameObject.AddComponent<AudioSource>();
            sound.sound = new AudioClip[6];
            // Six one-second clips; laugh5, the last, is the one kept for after the villain is
            // gone.
            for (int i = 0; i < 6; i++) sound.sound[i] = new AudioClip { name = "laugh" + i, length = 1 };
            sound.villen = new GameObject("villen");
        });
        // Over 3.1 s exactly one sound plays, and it is not the last clip.
        Play.Run("wait 3.1");
        Assert.Single(Engine.sounds);
        Assert.NotEqual("laugh5", Engine.sounds[0]);
        UnityEngine.Object.Destroy(sound.villen);
        Engine.sounds.Clear();
        Play.Run("wait 4");
        Assert.Equal(new[] { "laugh5" }, Engine.sounds);
    }

    // A broken jail leaves two halves pushed apart and a score popup, plays its sound once, and the person cheers.
    [Fact]
    public void BrokenJailSplitsAndSoundsOnce()
    {
        Play.Load("Level01");
        Play.Run("wait 0.05");
        // The jail is destroyed directly, without a tap, to test only what follows its removal.
        UnityEngine.Object.Destroy(GameObject.Find("jail"));
        Play.Run("wait 0.05");
        Assert.True(GameObject.Find("jailleft(Clone)").rigidbody.velocity.x < 0);
        Assert.True(GameObject.Find("jailright(Clone)").rigidbody.velocity.x > 0);
        Assert.True(GameObject.Find("scorepopup(Clone)"));
        Play.Run("wait 1");
        Assert.Single(Engine.sounds.FindAll(s => s == "jailbreak"));
        Assert.Equal("redjoy", Play.Get<Renderer>("RedBallBody").material.GetTexture("_MainTex").name);
    }
}
