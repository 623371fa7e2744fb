using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    public JobTests()
    {
        if (GameObject.Find("SETTINGS"))
        {
            Object.Destroy(GameObject.Find("SETTINGS"));
        }
        Mouse(-4, false);
        Application.LoadLevel("Test");
        new GameObject("Camera").AddComponent<Camera>();
    }

    static GameObject Make(string name, float x = 0, GameObject parent = null)
    {
        GameObject made = new GameObject(name);
        made.transform.parent = parent?.transform;
        made.transform.position = new Vector3(x, 0, -3);
        return made;
    }

    static void Mouse(float x, bool down)
    {
        Input.mousePosition = new Vector3((x / (5f * Screen.width / Screen.height) + 1) / 2 * Screen.width, Screen.height / 2f, 0);
        Input.mouseButtons[0] = down;
        Engine.Frame();
    }

    static void Run(float seconds)
    {
        for (float end = Time.time + seconds - 0.001f; Time.time < end; )
        {
            Engine.Frame();
        }
    }

    [Fact]
    public void ButtonFollowsTheMouse()
    {
        PackedSprite sprite = Make("Button", 1).AddComponent<PackedSprite>();
        sprite.gameObject.AddComponent<Button>();
        Engine.Frame();
        Assert.Equal(new List<string> { "gui", "hover" }, TagMaster.Instance.GetTags(sprite.gameObject));
        List<int> anims = new List<int>();
        bool[] downs = { false, true, false, true, true, false, true, false };
        for (int i = 0; i < downs.Length; i++)
        {
            Mouse(i < 4 ? 1 : -2, downs[i]);
            anims.Add(sprite.playingAnim);
            sprite.playingAnim = -1;
            if (i == 5)
            {
                Object.Destroy(sprite.gameObject);
            }
        }
        Assert.Equal(new[] { 0, 1, 2, 1, 2, 2, -1, -1 }, anims);
    }

    [Fact]
    public void TagMasterTagsOnce()
    {
        ITagMaster tags = TagMaster.Instance;
        tags.Reset();
        GameObject a = new GameObject("a"), b = new GameObject("b");
        List<GameObject> both = new List<GameObject> { a, b };
        tags.Tag(both, "cog");
        tags.Tag(a, "gold");
        tags.Tag(a, "gold");
        Assert.Equal(a, tags.FindByTag("gold"));
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        tags.PrintTagToGameObjects();
        tags.PrintGuidToTags();
        Assert.Equal("cog: a, b|gold: a|a: cog, gold|b: cog|", log.ToString().Replace(Environment.NewLine, "|"));

        tags.UnTag(a, "cog");
        tags.UnTag(both, "gold");
        Assert.True(tags.FindAllByTag("cog").Count == 1 && tags.GetTags(a).Count == 0);
        tags.ClearTags(b);
        Assert.Null(tags.FindByTag("cog"));
        tags.Tag(both, "cog");
        tags.ClearTags(both);
        tags.Tag(a, "cog");
        Assert.Single(tags.FindAllByTag("cog"));
        tags.Reset();
        Assert.Empty(tags.GetTags(a));
    }

    [Fact]
    public void CrossPromoShowsItsIconAndOpensItsPage()
    {
        string port = new Random().Next(20000, 32000) + "/";
        HttpListener server = new HttpListener();
        server.Prefixes.Add("http://+:" + port);
        server.Start();
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
        List<string> asked = new List<string>();
        ThreadPool.QueueUserWorkItem(_ =>
        {
            foreach (int status in new[] { 404, 200 })
            {
                HttpListenerContext context = server.GetContext();
                context.Response.StatusCode = status;
                context.Response.Close(new byte[] { 1, 2, 3 }, false);
                asked.Add(context.Request.RawUrl);
            }
        });

        Application.loadedLevelName = "Promo";
        GameObject parent = Make("CrossPromo"), icon = Make("Icon", 0, parent);
        parent.AddComponent<Animation>().clip = new AnimationClip { name = "Wobble", length = 0.5f };
        Renderer renderer = icon.AddComponent<Renderer>();
        BoxCollider collider = icon.AddComponent<BoxCollider>();
        AudioSource audio = icon.AddComponent<AudioSource>();
        A0029_CrossPromo promo = icon.AddComponent<A0029_CrossPromo>();
        renderer.enabled = collider.enabled = false;
        audio.clip = new AudioClip { length = 0.2f };
        promo.appName = "Cats";
        Engine.Frame();
        Make("Icon", 0, Make("SecondPromo")).AddComponent<A0029_CrossPromo>();
        SpinWait.SpinUntil(() => asked.Count > 0, 3000);
        Thread.Sleep(100);
        Engine.Frame();
        Assert.Null(GameObject.Find("SecondPromo"));
        Assert.Equal(5f * Screen.width / Screen.height - 5, icon.transform.position.x, 3);
        Assert.Equal("http://xp.promo.example/icon?app=Cats_android", asked[0]);
        Assert.False(renderer.enabled || collider.enabled);

        promo.Activate();
        Application.LoadLevel("Other");
        SpinWait.SpinUntil(() => { Engine.Frame(); return renderer.material.mainTexture != null; }, 3000);
        Assert.False(renderer.enabled);
        Application.LoadLevel("Promo");
        new GameObject("Camera").AddComponent<Camera>();
        Assert.True(collider.enabled && renderer.material.mainTexture.bytes.Length == 3);
        Mouse(icon.transform.position.x, true);
        Mouse(icon.transform.position.x, false);
        Assert.True(audio.isPlaying && parent.GetComponent<Animation>().IsPlaying("Wobble"));
        Engine.Frame(0.4f);
        Assert.Null(Application.openedURL);
        Engine.Frame(0.1f);
        Assert.Equal("http://xp.promo.example/?app=Cats_android", Application.openedURL);

        Application.LoadLevel("Other");
        Assert.False(renderer.enabled || collider.enabled);
        Object.Destroy(parent);
    }

    [Theory]
    [InlineData(A0029_InventionMode.Findus, "A0029_InventionMulberry")]
    [InlineData(A0029_InventionMode.Pettson, "A0029_SpaceScene")]
    public void LoadNewSceneLoadsByMode(A0029_InventionMode mode, string level)
    {
        A0029_Settings settings = new GameObject("SETTINGS").AddComponent<A0029_Settings>();
        settings.gameMode = mode;
        settings.nextLevelToLoad = "A0029_SpaceScene";
        A0029_LevelManager.Instance.CurrentLevel = 5;
        new GameObject("Loader").AddComponent<A0029_LoadNewScene>();
        Engine.Frame();
        Assert.Equal(level, Application.loadedLevelName);
    }

    [Theory]
    [InlineData(A0029_Language.de, 0)]
    [InlineData(A0029_Language.en, 1)]
    [InlineData(A0029_Language.sv, 2)]
    [InlineData(A0029_Language.none, 2)]
    public void CreditsFollowTheLanguage(A0029_Language language, int index)
    {
        if (language != A0029_Language.none)
        {
            new GameObject("SETTINGS").AddComponent<A0029_Settings>().language = language;
        }
        exSprite sprite = new GameObject("Credits").AddComponent<exSprite>();
        sprite.atlas = new exAtlas { elementNames = new[] { "de", "en", "sv" } };
        A0029_LocalizeSpaceCredits localize = sprite.gameObject.AddComponent<A0029_LocalizeSpaceCredits>();
        localize.creditTextureName_de = "de";
        localize.creditTextureName_en = "en";
        localize.creditTextureName_sv = "sv";
        Engine.Frame();
        Assert.Equal(index, sprite.index);
    }

    [Fact]
    public void NoteShowsAndUnlocks()
    {
        A0029_Note note = Make("Notes").AddComponent<A0029_Note>();
        exSprite sprite = Make("Note", 0, note.gameObject).AddComponent<exSprite>();
        sprite.gameObject.AddComponent<Renderer>().enabled = false;
        sprite.atlas = new exAtlas { elementNames = new[] { "note1", "note2" } };
        note.UpdateNote(note.transform, "note", 2);
        Assert.True(sprite.index == 1 && sprite.renderer.enabled);

        GUI_Lock[] locks = Array.ConvertAll(new[] { 7, 8, 25, 26 }, id => Make("Lock", 0, Make("" + id, 0, note.gameObject)).AddComponent<Animation>().gameObject.AddComponent<GUI_Lock>());
        A0029_Settings.appType = A0029_AppsType.LiteVersion;
        note.UnlockNoteDelay(7, 0.5f);
        note.UnlockNoteDelay(8, 0);
        A0029_Settings.appType = A0029_AppsType.FullVersion;
        note.UnlockNoteDelay(25, 0);
        note.UnlockNoteDelay(26, 0);
        Engine.Frame(0.4f);
        Assert.Equal(GUI_LockStatus.Locked, locks[0].Status);
        Engine.Frame(0.2f);
        Assert.Equal("Unlocked Locked Unlocked Locked", string.Join(" ", Array.ConvertAll(locks, noteLock => noteLock.Status)));
    }

    [Fact]
    public void LockAnimationEvents()
    {
        GameObject lockObject = Make("Lock");
        PackedSprite sparkle = Make("Sparkle", 0, lockObject).AddComponent<PackedSprite>();
        A0029_LockAnimationEvents events = lockObject.AddComponent<A0029_LockAnimationEvents>();
        events.click = new AudioClip();
        events.PlayClickSound();
        events.Sparkle();
        events.SelfDestruct();
        Assert.True(events.audio.clip == events.click && events.audio.isPlaying && sparkle.playingAnim == 0);
        Engine.Frame();
        Assert.Null(GameObject.Find("Lock"));
    }

    [Fact]
    public void CogwheelFlies()
    {
        GameObject cog = Make("Cog");
        cog.transform.position = new Vector3(3.1f, -2.4f, -3);
        BoxCollider collider = cog.AddComponent<BoxCollider>();
        Rigidbody body = cog.AddComponent<Rigidbody>();
        A0029_TiltingControl tilting = cog.AddComponent<A0029_TiltingControl>();
        A0029_Movement movement = cog.AddComponent<A0029_Movement>();
        Engine.Frame();
        movement.StartTrajectoryAnim();
        Run(0.5f);
        Assert.True(cog.transform.position.x == 3.1f && tilting.enabled && !body.isKinematic);

        cog.transform.position = new Vector3(-3, 1, -3);
        movement.StartTrajectoryAnim();
        Assert.True(!collider.enabled && !tilting.enabled && body.isKinematic);
        Run(1.8f);
        Assert.True(GameObject.Find("Cog") && cog.transform.localScale.x < 0.9f);
        Run(0.3f);
        Assert.Null(GameObject.Find("Cog"));
        Assert.True(cog.transform.position.x == -3 && cog.transform.localScale.x == 1 && collider.enabled && tilting.enabled && !body.isKinematic);
    }

    [Fact]
    public void ObjectiveShowsAndGoes()
    {
        GameObject pettson = Make("Pettson"), objective = Make("Objective", 2), part = Make("Part"), lever = Make("Lever");
        Animation pettsonAnimation = pettson.AddComponent<Animation>();
        pettson.AddComponent<AudioSource>().Play();
        pettson.AddComponent<A0029_Pettson>();
        objective.AddComponent<BoxCollider>();
        A0029_Objective script = objective.AddComponent<A0029_Objective>();
        Animation animation = objective.AddComponent<Animation>();
        part.AddComponent<BoxCollider>().enabled = lever.AddComponent<BoxCollider>().enabled = false;
        part.AddComponent<A0029_DetachedComponent>();
        lever.AddComponent<A0029_Lever>();
        Engine.Frame();
        script.ShowObjective();
        Assert.True(animation.IsPlaying("ObjectiveIn"));
        Engine.Frame(0.5f);
        Mouse(2, true);
        Mouse(2, false);
        Assert.Null(objective.GetComponent<iTween>());

        Engine.Frame(0.3f);
        Mouse(2, true);
        Assert.NotEqual(0, objective.transform.eulerAngles.magnitude);
        Mouse(2, false);
        Assert.True(animation.IsPlaying("ObjectiveOut") && pettsonAnimation.IsPlaying("PettsonMoveOut"));
        Assert.False(pettson.GetComponent<AudioSource>().isPlaying);
        script.EnableDetachedComponents();
        Assert.True(part.GetComponent<BoxCollider>().enabled && lever.GetComponent<BoxCollider>().enabled);
    }
}
