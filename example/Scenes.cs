// The example's scenes, built in code as the engine would load them: every object with the names and
// tags its scripts look up, and every public field wired. Art (clips, textures) is blank placeholders.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

public static class Scenes
{
    /// <summary>
    /// Maps each scene name to the builder that Engine.Load runs after clearing the old objects; a
    /// name missing from this map only produces a log line.
    /// </summary>
    public static void Register()
    {
        Engine.scenes["HAjimaru"] = Title;
        Engine.scenes["Atama"] = Intro;
        Engine.scenes["Terrionfirst"] = Island;
        Engine.scenes["Practice"] = Practice;
    }

    static void Title()
    {
        HAjimarus menu = Obj("HAjimarus").AddComponent<HAjimarus>();
        // The label text is also what the host clicks a Button by, so the tests press this one
        // with click 开始游戏 and then expect the Atama scene.
        UiButton("StartButton", "开始游戏", menu.opengame);
        UiButton("QuitButton", "退出游戏", menu.quidgame);
        buttonscro panels = Obj("buttonscro").AddComponent<buttonscro>();
        // cancels is the Notice label's object, and its close button is made a child of it, so
        // hiding the notice hides the button too.
        panels.cancels = Label("Notice", null, "收集四块电池，点燃篝火，打开总电源，坐船离开小岛").gameObject;
        UiButton("NoticeClose", "关闭说明", panels.Click, panels.cancels);
        panels.imagecancels = Label("Picture", null, "小岛地图").gameObject;
        UiButton("PictureClose", "关闭图片", panels.Clicks, panels.imagecancels);
    }

    static void Intro()
    {
        Obj("Opengame").AddComponent<Opengame>();
        Label("Story", null, "你醒来时，发现自己被困在一座荒岛上。(按Enter键继续)");
    }

    static void Island()
    {
        Sound(Obj("Terrain"), "island_music");
        // Dim at 0.1 until the campfire brings daylight, when the tests read intensity 1; the
        // water triggers set this light's cullingMask.
        Obj("Sizetag", tag: "Sizetag").AddComponent<Light>().intensity = 0.1f;

        GameObject player = Obj("FPSController", tag: "GameController");
        player.AddComponent<CharacterController>();
        player.AddComponent<FirstPersonController>();
        AiCominikeshun ai = player.AddComponent<AiCominikeshun>();
        AIGUI aigui = player.AddComponent<AIGUI>();
        // Engine.Step calls only enabled behaviours, so AIGUI draws nothing until another script
        // enables it.
        aigui.enabled = false;
        MatchFire matchFire = player.AddComponent<MatchFire>();
        NPCTalk npc = player.AddComponent<NPCTalk>();
        Drogntouch dragonTalk = player.AddComponent<Drogntouch>();
        QueneScript quene = player.AddComponent<QueneScript>();
        player.AddComponent<GUIsetting>();
        PwersUI meter = player.AddComponent<PwersUI>();
        // StartNew starts only enabled behaviours, so neither this one's Start nor its Update runs
        // until it is enabled.
        player.AddComponent<gameCliya>().enabled = false;
        GameObject luncher = Obj("Luncher", player, y: 1.5f);
        Sound(luncher);
        Concut_throw thrower = luncher.AddComponent<Concut_throw>();

        // Batteries, the meter and the door.
        for (int i = 1; i <= 3; i++) { Trigger("Battery" + i, x: 4 * i, tag: "pow").AddComponent<powerColler>(); }
        ai.clip = Clip("pickup");
        ai.spower = Panel("PickupPopup", "获得一块电池");
        ai.powful = Obj("PowerMeter", active: false);
        meter.imaged = ai.powful.AddComponent<RawImage>();
        // Textures gives power0 to power4, one for each battery count from zero to four; after the
        // first battery the tests expect power1 here and charge1 on the charge meter.
        meter.textures = Textures("power");
        meter.main_texture = Textures("charge");
        meter.chargemeter = Obj("ChargeMeter", player).AddComponent<Renderer>();
        GameObject house = Obj("DoorFrame", x: 20);
        house.AddComponent<Animation>();
        // The door is a tagged Solid whose AudioSource has no clip of its own; the tests hear
        // door_open played on it.
        Sound(Solid("Door", house, tag: "playerDoor"));
        ai.door_open_sound = Clip("door_open");
        ai.door_shut_sound = Clip("door_shut");
        ai.pointl = Obj("DoorLight", house, y: 3).AddComponent<Light>();
        ai.pointl.color = Color.red;
        ai.canves = Panel("DoorHint", "需要四块电池才能打开门");
        // A child of the door frame, 5 units along z; touching it shows the mission panel, makes
        // the boat's collider solid and removes the switch.
        ai.Superpow = Solid("MasterSwitch", house, z: 5);
        ai.imageninnmu = Panel("MissionPanel");
        ai.powemessage = ai.imageninnmu.GetComponent<Text>();

        // The robot and its dialogue.
        Solid("AI", x: 5, z: 5, tag: "AIZERO");
        // The dialog root starts inactive, so every label made under it stays hidden in the
        // hierarchy until the root is shown.
        GameObject dialog = Obj("AIDialog", active: false);
        ScriptDui dui = dialog.AddComponent<ScriptDui>();
        aigui.cancelAI = dialog;
        dui.aitect = Label("AIText", dialog);
        dui.buttonGroup = Label("ButtonGroup", dialog, "A:我不知道  B:我该怎么出去  C:算了", false).gameObject;
        // MeText sits under ButtonGroup, so it shows only when both the dialog and the button
        // group are active.
        dui.metext = Label("MeText", dui.buttonGroup);
        dui.NoknowGroup = Label("NoknowGroup", dialog, "AI:那你好好想想吧(按K键返回)", false).gameObject;
        dui.metext2 = Label("MeText2", dialog);
        dui.aitext2 = Label("AIText2", dialog);
        dui.metextlast = Label("MeTextLast", dialog);

        // The coconut range: three hits win the powerCell.
        GameObject range = Obj("Range", x: -20);
        Sound(range);
        range.AddComponent<TargetCount>().winsound = Clip("win");
        MetalChange zone = Trigger("ThrowZone", range).AddComponent<MetalChange>();
        zone.sheji = Label("Crosshair", null, "+", false).gameObject;
        // One panel serves as both message and textis, and each target below receives the same
        // panel as rwutis.
        zone.message = zone.textis = Panel("RangeMessage");
        GameObject targets = Obj("Targets", range, z: 10);
        targets.AddComponent<Animation>();
        GameObject row = Obj("TargetRow", targets);
        GameObject miss = Panel("MissMessage", "没有打中！请重新开始(按Enter键)");
        for (int i = 1; i <= 3; i++)
        {
            // A local x of 2 * i - 4 puts the three targets at -2, 0 and 2 along the row.
            GameObject target = Solid("Target" + i, row, x: 2 * i - 4);
            Sound(target);
            TargetShut shut = target.AddComponent<TargetShut>();
            shut.hitclip = Clip("hit");
            shut.restclip = Clip("reset");
            shut.mikaeshi = miss;
            shut.powful = ai.powful;
            shut.rwutis = zone.message;
        }
        // powerColler starts disabled, so Engine.Step gives it no Start or Update until the third
        // hit enables it.
        Trigger("powerCell", range, z: 12, tag: "pow").AddComponent<powerColler>().enabled = false;
        GameObject coconut = Solid("Coconut");
        // Taking the coconut out of Engine.objects keeps it out of Engine.Step, which walks only
        // that list, so its Destorys never runs and its Rigidbody never moves.
        Engine.objects.Remove(coconut);
        coconut.AddComponent<Destorys>();
        thrower.country = coconut.AddComponent<Rigidbody>();
        thrower.clip_throw = Clip("throw");

        // Matches and the campfire.
        Trigger("Matches", x: 8, z: 8).AddComponent<TriggerStart>().fps = player;
        GameObject campfire = Solid("campfire", x: 10, z: 10);
        matchFire.Firestart = Obj("Fire", campfire, active: false);
        matchFire.smoke = Obj("Smoke", campfire, active: false);
        matchFire.lice = Obj("CampfireLight", campfire, y: 1).AddComponent<Light>();
        matchFire.lice.enabled = false;
        matchFire.powerful = Obj("DayPanel", active: false);
        matchFire.camptextl = Label("DayMessage", matchFire.powerful, "", false);
        matchFire.tagmessage = matchFire.camptextl.gameObject;

        // The girl, the dragon, the boat.
        npc.npcs = Solid("Girl", x: -5, z: 5);
        npc.talkblue = Panel("GirlTalk");
        npc.talking = npc.talkblue.GetComponent<Text>();
        dragonTalk.Drangon = Solid("Dragon", x: 30, z: 30);
        dragonTalk.Drangon.AddComponent<Animation>();
        // Panel places it at (640, 360), the centre of the stub's 1280 by 720 screen, which is
        // where the tests expect it after one second.
        dragonTalk.canials = Panel("DragonPanel", x: 640, y: 360);
        dragonTalk.drognte = dragonTalk.canials.GetComponent<Text>();
        Obj("SailBoat_A", z: -30).AddComponent<MeshCollider>().isTrigger = true;
        quene.wincan = Panel("WinPanel", "恭喜通关，你坐船离开了小岛！(按Esc键退出)");

        // Water, and the trigger that runs the player's Update once more.
        GameObject water = Trigger("Water", z: -20);
        // The waves and stream sources start disabled; the tests expect each one on only while the
        // player is inside Water or Pond.
        Sound(water, "waves").enabled = false;
        water.AddComponent<Waterscripts>();
        Trigger("Pond", x: -10, z: -20).AddComponent<waterScriptesa>();
        Sound(Obj("Sphere", x: -10, z: -20), "stream").enabled = false;
        Trigger("UpdateTrigger", x: -30).AddComponent<TriggleScript>();
    }

    static void Practice()
    {
        Obj("Sun").AddComponent<SunX>();
        GameObject earth = Obj("Earth", x: 10);
        earth.AddComponent<EarthX>();
        Obj("Moon", earth, x: 2).AddComponent<Moon>();
        GameObject cube = Obj("ColorCube", x: -5);
        cube.AddComponent<Renderer>();
        cube.AddComponent<ColorTime>();

        GameObject walker = Obj("Walker", z: -10, tag: "GameController");
        walker.AddComponent<CharacterController>();
        walker.AddComponent<CharactScripts>();
        // Each name becomes a Solid at x = 3 * index on z = -5 (Cube at 0, Cube2 at 3, Capsule at
        // 6, Cylinder at 9), and its Renderer goes into costo in that same order.
        walker.AddComponent<ForText>().costo = new[] { "Cube", "Cube2", "Capsule", "Cylinder" }.Select((n, i) => Solid(n, x: 3 * i, z: -5).AddComponent<Renderer>()).ToArray();
        walker.AddComponent<CollidersSci>();
        Solid("Plane");
        Trigger("Portal", x: -3, z: -5);
        Label("Text", null);

        GameObject speaker = Solid("Speaker", x: 5, z: 5);
        Sound(speaker, "music");
        speaker.AddComponent<VectorScripts>();
        GameObject obj = Obj("obj", x: 20);
        Obj("Sphere", x: 23);
        Obj("Roatetrans").AddComponent<Roatetrans>().obj = obj;

        Obj("Spinner", x: -10).AddComponent<RotateBehaviour>().RotationAmount = new Vector3(0, 90, 0);
        Obj("Looker", y: 5).AddComponent<LookAtBehaviour>().Target = earth.transform;
        // The stub's Camera.main returns the first enabled Camera on an active object tagged
        // MainCamera, so this tag is what makes it the main camera.
        Obj("MainCamera", y: 10, z: -20, tag: "MainCamera").AddComponent<Camera>();
        Obj("Billboard", x: 5, y: 3).AddComponent<LookAtCameraBehaviour>();
        GameObject scroller = Obj("Scroller", x: -10, z: 5);
        scroller.AddComponent<Renderer>();
        scroller.AddComponent<ScrollBehaviour>();
        Obj("WWWTest").AddComponent<WWWTest>();
    }

    /// <summary>
    /// Every scene object goes through here: the tag defaults to Untagged, active to true, and a
    /// null parent leaves the object at the root.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged", bool active = true)
    {
        GameObject o = new GameObject(name) { tag = tag, activeSelf = active };
        o.transform.parent = parent?.transform;
        o.transform.localPosition = new Vector3(x, y, z);
        return o;
    }

    /// <summary>
    /// Solid and Trigger both fix y at 0 and add a Collider; Trigger's collider is marked
    /// isTrigger, and those are the objects the tests enter and exit.
    /// </summary>
    static GameObject Solid(string name, GameObject parent = null, float x = 0, float z = 0, string tag = "Untagged")
    {
        GameObject o = Obj(name, parent, x, 0, z, tag);
        o.AddComponent<Collider>();
        return o;
    }

    static GameObject Trigger(string name, GameObject parent = null, float x = 0, float z = 0, string tag = "Untagged")
    {
        GameObject o = Obj(name, parent, x, 0, z, tag);
        o.AddComponent<Collider>().isTrigger = true;
        return o;
    }

    static Text Label(string name, GameObject parent, string text = "", bool active = true)
    {
        Text t = Obj(name, parent, active: active).AddComponent<Text>();
        t.text = text;
        return t;
    }

    // A screen panel, hidden until a script shows it.
    static GameObject Panel(string name, string text = "", float x = 0, float y = 0)
    {
        GameObject o = Label(name, null, text, false).gameObject;
        // Obj put the panel at the origin; this moves it to the given screen point, or leaves it
        // at (0, 0) when none is given.
        o.transform.localPosition = new Vector3(x, y, 0);
        return o;
    }

    /// <summary>
    /// The label text doubles as the name the host clicks the Button by.
    /// </summary>
    static void UiButton(string name, string label, Action onClick, GameObject parent = null) => Label(name, parent, label).gameObject.AddComponent<Button>().onClick = onClick;

    static AudioSource Sound(GameObject o, string clip = null)
    {
        AudioSource s = o.AddComponent<AudioSource>();
        s.clip = clip == null ? null : Clip(clip);
        return s;
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>
    /// Five textures named prefix0 to prefix4, for example power0 to power4.
    /// </summary>
    static Texture[] Textures(string prefix) => Enumerable.Range(0, 5).Select(i => new Texture { name = prefix + i }).ToArray();
}
