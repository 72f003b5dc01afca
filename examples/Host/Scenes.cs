// The host's part: the scenes that Unity would load from the game's scene files, built in code from the game's
// own classes with their inspector values, blank placeholder art and the animation clips that the scripts play.
// The camera looks along +z from (0, 0, -10) with a half height of 5 units: world (x, y) is screen (480 + 64x, 320 + 64y).
using UnityEngine;

public static class Scenes
{
    public static readonly string[] levels = { "Story", "Level01", "Level02", "LevelSelect" };

    // A level the host cannot build loads an empty scene.
    public static void Build(string level)
    {
        if (level == "Story") Story();
        // Level01 builds this scene with nexleve true and Level02 with it false; everything else
        // in the two levels is the same.
        if (level == "Level01" || level == "Level02") Level(level == "Level01");
    }

    static void Story()
    {
        GameObject camera = Camera();
        // As the first clip added, "first" also becomes the Animation's default clip. Its length
        // of 2 keeps it enabled for about 120 frames of 1/60 s waiting once it plays.
        camera.AddComponent<Animation>().AddClip(new AnimationClip { name = "first", length = 2 }, "first");
        var story = camera.AddComponent<maincamera_story>();
        story.ski = new GUISkin();
        story.f_3G = new Font { name = "3G" };
        story.f_4G = new Font { name = "4G" };
        story.f_ipad = new Font { name = "ipad" };
        story.sound1 = Sound("story");
        story.sound4 = Sound("swoosh");
        story.sound5 = Sound("cheer");
        story.disappear = Sound("disappear");
        story.bg = Art("loading");
        story.@object = "wall";
        // Scaled to 1 by 4, the wall's collider spans x -0.5 to 0.5 and y -2 to 2, which is screen
        // x 448 to 512 and y 192 to 448.
        Thing("wall", 0, 0).transform.localScale = new Vector3(1, 4, 1);
        story.people1 = StoryPerson("RedBall", -3);
        story.people2 = StoryPerson("GreenBall", 3);
    }

    static GameObject StoryPerson(string name, float x)
    {
        GameObject ball = Thing(name, x, 0);
        ball.AddComponent<Rigidbody>();
        var person = ball.AddComponent<Redsphere_story>();
        // RedBall gives RedBox and GreenBall gives GreenBox, and a box of that name is then built
        // three units below the ball.
        person.objectnamebox = name.Replace("Ball", "Box");
        person.childdisable1 = Body(ball);
        Thing(person.objectnamebox, x, -3);
        return ball;
    }

    static void Level(bool nexleve)
    {
        GameObject camera = Camera();
        var main = camera.AddComponent<MainCamera>();
        main.factor = 20;
        main.nexleve = nexleve;
        main.@object = "wooden";
        main.object1 = "jail";
        main.star = new[] { Art("star"), Art("nostar") };
        main.soundonoff = new[] { Art("pause") };
        main.timebar = Art("timebar");
        main.bar = Art("bar");
        main.menubg = Art("menubg");
        main.finalmenubg = new[] { Art("final"), Art("finalhiscore") };
        main.escapeBG = Art("escapebg");
        main.ski1 = new GUISkin();
        main.ski2 = new GUISkin();
        main.disappear = Sound("disappear");
        main.levelname1 = 0.4f;
        main.levelname2 = 0.05f;
        // The help menu is added to the camera object beside MainCamera rather than to an object
        // of its own.
        main.helpscreen = camera.AddComponent<HelpMenu_Numbers>();
        main.helpscreen.helppage = Art("helppage");

        main.finalscreen = new GameObject("finalscreen").AddComponent<finalscreen>();
        // One happy and one sad effect are made once and shared by all three stars. The stars sit
        // at x -1, 0 and 1 on y 3, which is screen x 416, 480 and 544 at y 512.
        GameObject happy = Effect("happystar"), sad = Effect("sadstar");
        star[] stars = new star[3];
        for (int i = 0; i < 3; i++)
        {
            stars[i] = new GameObject("star" + (i + 1)).AddComponent<star>();
            stars[i].transform.position = new Vector3(i - 1, 3, 0);
            stars[i].happy_star = happy;
            stars[i].sad_star = sad;
        }
        main.finalscreen.star1 = stars[0];
        main.finalscreen.star2 = stars[1];
        main.finalscreen.star3 = stars[2];

        GameObject jail = Thing("jail", 2, 1);
        // The jails object carries both TouchingEffects and jail_sound, and each gets its own
        // one-element array holding the same jail.
        GameObject jails = new GameObject("jails");
        jails.AddComponent<AudioSource>();
        var breaking = jails.AddComponent<TouchingEffects>();
        breaking.jail = new[] { jail };
        // The broken halves are prefab copies with Rigidbodies, while the intact jail is a live
        // scene object.
        breaking.jailbroken = new[] { Half("jailleft"), Half("jailright") };
        breaking.score = Effect("scorepopup");
        var jailSound = jails.AddComponent<jail_sound>();
        jailSound.jail = new[] { jail };
        jailSound.sound = Sound("jailbreak");

        GameObject ball = Thing("RedBall", 2, 1);
        // The ball shares the jail's x and y but is moved to z 1. A ray from the camera at z -10
        // therefore meets the jail's box at distance 9.5 and the ball's at 10.5, so a tap on that
        // spot reaches the jail.
        ball.transform.position = new Vector3(2, 1, 1);
        ball.AddComponent<Rigidbody>();
        var person = ball.AddComponent<People_Controller>();
        person.part = new[] { Effect("redparticles"), Effect("greenparticles"), Effect("yellowparticles") };
        person.score = Effect("scorepopup");
        person.childdisable1 = Body(ball);
        // People_TextureAnimation goes on the body child that carries People_Disappear, not on the
        // ball itself.
        person.childdisable2 = person.childdisable1.gameObject.AddComponent<People_TextureAnimation>();
        person.childdisable2.jail = jail;
        person.childdisable2.texcolor1 = new[] { Art("red") };
        person.childdisable2.texcolor2 = new[] { Art("green") };
        person.childdisable2.texcolor3 = new[] { Art("yellow") };
        person.childdisable2.tex1color1 = new[] { Art("redjoy") };
        person.childdisable2.tex1color2 = new[] { Art("greenjoy") };
        person.childdisable2.tex1color3 = new[] { Art("yellowjoy") };
        // The ball's box sits at (5, -3), screen (800, 128); the villain's objectnamebox names
        // this same box.
        Thing("RedBox", 5, -3);

        GameObject villain = Thing("villen", -2, -1);
        villain.AddComponent<Rigidbody>();
        var villainControl = villain.AddComponent<Villen_Controller>();
        villainControl.objectname = "RedBall";
        villainControl.objectnamebox = "RedBox";
        villainControl.part = Effect("smoke");
        villainControl.score = Effect("scorepopup");
        villainControl.childdisable1 = Body(villain);
        // Villen_TextureAnimation goes on the villain's body child, as the person's texture
        // animation does.
        villainControl.childdisable1.gameObject.AddComponent<Villen_TextureAnimation>().tex = new[] { Art("villen") };

        GameObject wooden = Thing("wooden", -5, 2);
        wooden.AddComponent<AudioSource>().clip = Sound("knock");
        wooden.AddComponent<woodensound>();
        // The floor is 20 by 1 at y -6, so its box spans x -10 to 10 and y -6.5 to -5.5, below
        // every other object built here.
        Thing("floor", 0, -6).transform.localScale = new Vector3(20, 1, 1);
        GameObject.Find("floor").AddComponent<destroyobject>();

        var end = new GameObject("finalwinorlose").AddComponent<finalwinorlose>();
        end.gameObject.AddComponent<AudioSource>().clip = Sound("win");
        end.maintime = main;
        end.finalscreen = main.finalscreen;
        end.gameobj = new[] { ball };
        // Each flag array has one entry, the same count as gameobj and villen.
        end.updatescorepeople = new bool[1];
        end.villen = new[] { villain };
        end.updatescore = new bool[1];
    }

    /// <summary>
    /// The camera sits at z -10, so rays from ScreenPointToRay start in front of every object here,
    /// all of which lie at z 0 or 1. The Camera's default orthographicSize of 5 supplies the half
    /// height.
    /// </summary>
    static GameObject Camera()
    {
        var camera = new GameObject("MainCamera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>();
        return camera;
    }

    // An object that can be touched and tapped: a collider of its transform's scale.
    static GameObject Thing(string name, float x, float y)
    {
        // The default localScale of 1 gives a unit box, so larger things such as the wall and the
        // floor are scaled after they are built.
        var thing = new GameObject(name);
        thing.transform.position = new Vector3(x, y, 0);
        thing.AddComponent<Collider>();
        return thing;
    }

    // The person's or villain's body: its "redbal" clip fades People_Disappear.lerpedColor.a to 0 in a second.
    static People_Disappear Body(GameObject owner)
    {
        // The body copies the owner's position because a parent does not move its children here.
        // Its Renderer gives it a material.
        var body = new GameObject(owner.name + "Body");
        body.transform.parent = owner.transform;
        body.transform.position = owner.transform.position;
        body.AddComponent<Renderer>();
        var fade = new AnimationClip { name = "redbal" };
        // Linear(0, 1, 1, 0) makes the clip one second long; at 0.5 s the alpha is 0.5. As the
        // body's first clip, "redbal" is also what a plain Play() starts.
        fade.SetCurve("", typeof(People_Disappear), "lerpedColor.a", AnimationCurve.Linear(0, 1, 1, 0));
        body.AddComponent<Animation>().AddClip(fade, "redbal");
        var disappear = body.AddComponent<People_Disappear>();
        disappear.stopanimtion = "redball_normal";
        return disappear;
    }

    // A short-lived effect: the score popup shows the current score, and each removes itself.
    static GameObject Effect(string name)
    {
        var effect = new GameObject(name);
        // Every effect gets destroyme. The score popup also gets a score script with ones set,
        // plus a TextMesh as its textdisplay.
        effect.AddComponent<destroyme>();
        if (name == "scorepopup")
        {
            effect.AddComponent<score>().ones = true;
            effect.GetComponent<score>().textdisplay = effect.AddComponent<TextMesh>();
        }
        // The object built here goes to Engine.Prefab, and Engine.Prefab's result is what callers
        // store.
        return Engine.Prefab(effect);
    }

    static GameObject Half(string name)
    {
        var half = new GameObject(name);
        half.AddComponent<Rigidbody>();
        return Engine.Prefab(half);
    }

    static Texture2D Art(string name)
    {
        return new Texture2D { name = name };
    }

    static AudioClip Sound(string name)
    {
        // A one-second length keeps AudioSource.isPlaying true for one second of Time.time after
        // Play.
        return new AudioClip { name = name, length = 1 };
    }
}
