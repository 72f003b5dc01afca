/*
 * Checks scene behaviours one at a time, each in a small scene that the test builds itself: the
 * callback given to Play.Load replaces the host's scene builder, so only the objects made there
 * exist. Each test then drives the scene with host commands ("enter", "exit", "hit", "wait") and
 * asserts on positions, velocities, scales, animations, PlayerPrefs and Engine.sounds. Play.Load
 * clears PlayerPrefs, the sound list and the time scale before each load, and the assembly runs
 * its tests one after another, so the tests share no state.
 */
using UnityEngine;
using Xunit;

public class WorldTests
{
    // A ball in the converter becomes three balls of its colour launched up; the converter's colours.
    [Theory]
    [InlineData("RedBall")]
    [InlineData("GreenBall")]
    [InlineData("YellowBall")]
    public void ConverterTurnsABallIntoThreeOfItsColour(string ball)
    {
        // Play.New places each object at (x, y, 0) and gives it a Collider, so the "enter" and
        // "hit" commands can name it.
        Play.Load("Test", () =>
        {
            var converter = Play.New<PowerUpArea_3ballsConverter>("converter");
            converter.gameObject.AddComponent<AudioSource>();
            converter.smoke = Play.Prefab("smoke");
            var emitters = new emitballs[3];
            for (int i = 0; i < 3; i++)
            {
                emitters[i] = new GameObject("emitter" + i).AddComponent<emitballs>();
                // All three colour slots of an emitter point to one prefab with a Rigidbody, so
                // the result does not depend on which slot the converter's colour selects.
                emitters[i].redball = emitters[i].blueball = emitters[i].yellowball = Play.Prefab("ballprefab");
                emitters[i].redball.AddComponent<Rigidbody>();
            }
            converter.obj1 = emitters[0];
            converter.obj2 = emitters[1];
            converter.obj3 = emitters[2];
            Play.New<Rigidbody>(ball);
        });
        // The short wait lets frames run so that the launch and the smoke have happened before the
        // count.
        Play.Run("enter " + ball + " converter", "wait 0.05");
        var balls = Engine.scene.FindAll(g => g.name == ball);
        Assert.Equal(3, balls.Count);
        // Each of the three balls must move up at 10 units per second, compared to three decimal
        // places.
        Assert.All(balls, b => Assert.Equal(10, b.rigidbody.velocity.y, 3));
        Assert.True(GameObject.Find("smoke(Clone)"));
    }

    // A portal moves what enters to the other end, one way at a time, and never wood.
    [Fact]
    public void PortalMovesOneWayAtATimeAndNeverWood()
    {
        Play.Load("Test", () =>
        {
            var portals = new GameObject("portals").AddComponent<Portal_Controller>();
            // The two ends sit at x = -5 and x = 5; each end's portal field points at the other
            // end, and both share one Portal_Controller.
            var first = Play.New<Portal_FirstEnd>("portal1", -5);
            var second = Play.New<Portal_SecondEnd>("portal2", 5);
            first.portal = second.transform;
            second.portal = first.transform;
            first.portal_global = second.portal_global = portals;
            Play.New<Rigidbody>("wooden", -5);
            Play.New<Rigidbody>("RedBall", -5);
            Play.New<Rigidbody>("GreenBall", 5);
        });
        // Wood enters portal1 at -5 and must still be at -5 after the wait.
        Play.Run("enter wooden portal1", "wait 0.05");
        Assert.Equal(-5, GameObject.Find("wooden").transform.position.x);
        // RedBall goes from -5 to 5, while GreenBall, entering portal2 before RedBall has left
        // portal1, stays at 5.
        Play.Run("enter RedBall portal1", "enter GreenBall portal2", "wait 0.05");
        Assert.Equal(5, GameObject.Find("RedBall").transform.position.x);
        Assert.Equal(5, GameObject.Find("GreenBall").transform.position.x);
        // Once RedBall exits portal1, GreenBall's next entry is allowed and takes it from 5 to -5.
        Play.Run("exit RedBall portal1", "enter GreenBall portal2", "wait 0.05");
        Assert.Equal(-5, GameObject.Find("GreenBall").transform.position.x);
    }

    // The shrinker halves what enters, once for each entry.
    [Fact]
    public void ShrinkerHalvesOncePerEntry()
    {
        Play.Load("Test", () =>
        {
            Play.New<Shrinker>("shrinker");
            Play.New<Rigidbody>("RedBall");
        });
        // Two entries with no exit between them halve the scale only once: 1 to 0.5.
        Play.Run("enter RedBall shrinker", "wait 0.05", "enter RedBall shrinker", "wait 0.05");
        Assert.Equal(0.5f, GameObject.Find("RedBall").transform.localScale.x);
        // After an exit the next entry halves it again: 0.5 to 0.25.
        Play.Run("exit RedBall shrinker", "enter RedBall shrinker", "wait 0.05");
        Assert.Equal(0.25f, GameObject.Find("RedBall").transform.localScale.x);
    }

    // The boost pad pushes only balls, boxes and villains up; the gravity power lifts what it reaches.
    [Fact]
    public void BoostPadPushesBallsAndGravityPowerLifts()
    {
        Play.Load("Test", () =>
        {
            Play.New<PowerUpArea>("pad").gameObject.AddComponent<AudioSource>();
            Play.New<Rigidbody>("RedBall");
            Play.New<Rigidbody>("wall");
            var lifted = Play.New<gravitypower>("lifted");
            lifted.gameObject.AddComponent<Rigidbody>();
            lifted.eff = Play.Prefab("glow");
            Play.New<Rigidbody>("gravitypower");
        });
        // RedBall is pushed to an upward speed of 10; the object named wall is left at rest.
        Play.Run("enter RedBall pad", "enter wall pad");
        Assert.Equal(10, Play.Get<Rigidbody>("RedBall").velocity.y, 3);
        Assert.Equal(0, Play.Get<Rigidbody>("wall").velocity.y);
        // The object named "gravitypower" entering "lifted" must switch off its gravity, give it
        // an upward speed of 0.3, remove the "gravitypower" object and parent a glow clone to the
        // lifted body.
        Play.Run("enter gravitypower lifted", "wait 0.1");
        var body = Play.Get<Rigidbody>("lifted");
        Assert.False(body.useGravity);
        Assert.Equal(0.3f, body.velocity.y, 3);
        Assert.False(GameObject.Find("gravitypower"));
        Assert.Equal(body.transform, GameObject.Find("glow(Clone)").transform.parent);
    }

    // The trigger turns the world and the background and killme faces the camera; the way back undoes it.
    [Fact]
    public void WorldInversionTurnsKillmeToTheCamera()
    {
        // Set inside the build callback so the test can check the clips once the scene is loaded.
        Animation scenery = null, background = null;
        Play.Load("Test", () =>
        {
            // The camera sits at z = -10, so a sign whose forward axis points along -z faces it.
            new GameObject("MainCamera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
            var turn = Play.New<worldinvert>("turn");
            var back = Play.New<worldinvert>("back");
            turn.world = back.world = Play.New<world>("world");
            turn.world1 = back.world1 = Play.New<BG>("bg");
            // Only "back" has invert set, so "turn" plays Level41 and "back" plays Level42 on both
            // animations.
            back.invert = true;
            scenery = turn.world.gameObject.AddComponent<Animation>();
            background = turn.world1.gameObject.AddComponent<Animation>();
            foreach (string clip in new[] { "Level41", "Level42" })
            {
                scenery.AddClip(new AnimationClip { name = clip, length = 1 }, clip);
                background.AddClip(new AnimationClip { name = clip, length = 1 }, clip);
            }
            Play.New<killme>("sign");
            Play.New<Rigidbody>("RedBall");
        });
        Transform sign = GameObject.Find("sign").transform;
        Play.Run("enter RedBall turn", "wait 0.05");
        Assert.True(scenery.IsPlaying("Level41") && background.IsPlaying("Level41"));
        Assert.Equal(1, PlayerPrefs.GetInt("unisuperhero_invertworld"));
        // After the turn, the sign's forward z is -1: it has been turned to face the camera.
        Assert.Equal(-1, (sign.rotation * Vector3.forward).z, 3);
        Play.Run("enter RedBall back", "wait 0.05");
        Assert.True(scenery.IsPlaying("Level42") && background.IsPlaying("Level42"));
        Assert.Equal(0, PlayerPrefs.GetInt("unisuperhero_invertworld"));
        // With the pref back at 0, the sign is reset to identity; the wait shows it stays there
        // with forward z = 1.
        sign.rotation = Quaternion.identity;
        Play.Run("wait 0.05");
        Assert.Equal(1, (sign.rotation * Vector3.forward).z, 3);
    }

    // The score text shows the current score once; the final star bursts; effects remove themselves or with their child.
    [Fact]
    public void EffectsShowTheScoreBurstAndRemoveThemselves()
    {
        finalstar burst = null;
        TextMesh text = null;
        Play.Load("Test", () =>
        {
            text = new GameObject("scoretext").AddComponent<TextMesh>();
            text.gameObject.AddComponent<score>().textdisplay = text;
            // With ones set, the score is read once: the later change from 700 to 900 does not
            // reach the text.
            text.gameObject.GetComponent<score>().ones = true;
            burst = new GameObject("finalstar").AddComponent<finalstar>();
            burst.starobject = new GameObject("starobject");
            burst.starpartical = Play.Prefab("sparks");
            burst.star = Play.Prefab("littlestar");
            burst.score = Play.Prefab("points");
            new GameObject("holder").AddComponent<parentdestory>().child = new GameObject("held");
            new GameObject("killer").AddComponent<killme>().par = new GameObject("victim");
            new GameObject("effect").AddComponent<destroyme>();
        });
        PlayerPrefs.SetInt("unisuperhero_currentscore", 700);
        burst.emitscore = 1;
        // Setting kill removes the object in par ("victim"); destroying "held" removes its holder
        // through parentdestory.
        Play.Get<killme>("killer").kill = true;
        UnityEngine.Object.Destroy(GameObject.Find("held"));
        Play.Run("wait 0.05");
        PlayerPrefs.SetInt("unisuperhero_currentscore", 900);
        Play.Run("wait 0.05");
        Assert.Equal("Score :700", text.text);
        // The burst must make 11 littlestar clones parented to the finalstar object, as well as
        // one sparks clone and one points clone, and remove starobject.
        Assert.Equal(11, Engine.scene.FindAll(g => g.name == "littlestar(Clone)" && g.transform.parent == burst.transform).Count);
        Assert.True(GameObject.Find("sparks(Clone)") && GameObject.Find("points(Clone)"));
        Assert.False(GameObject.Find("starobject") || GameObject.Find("holder") || GameObject.Find("victim"));
        // The destroyme object is still there 0.1 s after load and gone by 0.5 s.
        Assert.True(GameObject.Find("effect"));
        Play.Run("wait 0.4");
        Assert.False(GameObject.Find("effect"));
    }

    // Clouds drift and go past point2; the sky scrolls; rays and menu objects turn; the rope's frame, clip speed and swing on a hit.
    [Fact]
    public void SceneryMoves()
    {
        Play.Load("Test", () =>
        {
            // The cloud starts at x = 0 with point2 = 1; the test expects x = 0.5 after 0.5 s and
            // the cloud gone by 1.15 s.
            Play.New<clouds>("cloud").point2 = 1;
            Play.New<clouds_move>("sky").gameObject.AddComponent<Renderer>();
            // At 90 degrees per second, 0.5 s gives 45 degrees, so the rotated x axis has y = sin
            // 45° ≈ 0.707.
            Play.New<sunray>("rays").speed = 90;
            // For the menu object the test expects y ≈ 0.383, which is sin 22.5°, after the same
            // 0.5 s.
            Play.New<Object_RotAnimation>("menu");
            var rope = Play.New<RopeAnimtion>("rope");
            rope.tex = new[] { new Texture2D { name = "rope0" }, new Texture2D { name = "rope1" } };
            // With two textures and levelnum 0.5, the rope must show the second texture, rope1,
            // after 0.5 s.
            rope.levelnum = 0.5f;
            rope.gameObject.AddComponent<Renderer>();
            rope.gameObject.AddComponent<Animation>().AddClip(new AnimationClip { name = "swing", length = 1 }, "swing");
            var speed = rope.gameObject.AddComponent<animationspeed>();
            speed.animationstate = "swing";
            // The speed of 2 is applied to the swing clip at once, but the clip only plays once
            // the rope is hit.
            speed.speed = 2;
        });
        Play.Run("wait 0.5");
        Assert.Equal(0.5f, GameObject.Find("cloud").transform.position.x, 1);
        Assert.True(Play.Get<Renderer>("sky").material.GetTextureOffset("_MainTex").x > 0);
        Assert.Equal(0.707f, (GameObject.Find("rays").transform.rotation * new Vector3(1, 0, 0)).y, 2);
        Assert.Equal(0.383f, (GameObject.Find("menu").transform.rotation * new Vector3(1, 0, 0)).y, 2);
        Assert.Equal("rope1", Play.Get<Renderer>("rope").material.GetTexture("_MainTex").name);
        Assert.Equal(2, Play.Get<Animation>("rope")["swing"].speed);
        Assert.False(Play.Get<Animation>("rope").isPlaying);
        Play.Run("hit rope rays", "wait 0.05");
        Assert.True(Play.Get<Animation>("rope").IsPlaying("swing"));
        Play.Run("wait 0.6");
        Assert.False(GameObject.Find("cloud"));
    }

    // Volumes follow the music setting, the ambience replays at random intervals, wood knocks after its first second.
    [Fact]
    public void SoundFollowsMusicAmbienceRepeatsWoodKnocksLate()
    {
        // Level01 comes from the host's build order; Engine.Build then adds the test's objects to
        // that loaded scene.
        Play.Load("Level01");
        Engine.Build(() =>
        {
            var music = Play.New<Sound>("music");
            music.factor = 0.5f;
            music.gameObject.AddComponent<AudioSource>();
            Play.New<Sound_rnd>("ambience").gameObject.AddComponent<AudioSource>().clip = new AudioClip { name = "birds", length = 1 };
            new GameObject("wall");
        });
        // A music setting of 0.8 with factor 0.5 gives the music source 0.4, while the wooden
        // object's source takes the full 0.8.
        PlayerPrefs.SetFloat("uisuperhero_Music", 0.8f);
        // A hit 0.1 s after load makes no knock; the same hit at 0.6 s does.
        Play.Run("hit wooden wall", "wait 0.1");
        Assert.DoesNotContain("knock", Engine.sounds);
        Assert.Equal(0.4f, Play.Get<AudioSource>("music").volume, 3);
        Assert.Equal(0.8f, Play.Get<AudioSource>("wooden").volume, 3);
        Play.Run("wait 0.5", "hit wooden wall");
        Assert.Contains("knock", Engine.sounds);
        // The ambience clip, one second long, has not played by 3.8 s, has played once by 6.0 s
        // and twice by 11.2 s.
        Play.Run("wait 3.2");
        Assert.DoesNotContain("birds", Engine.sounds);
        Play.Run("wait 2.2");
        Assert.Single(Engine.sounds.FindAll(s => s == "birds"));
        Play.Run("wait 5.2");
        Assert.Equal(2, Engine.sounds.FindAll(s => s == "birds").Count);
    }
}
