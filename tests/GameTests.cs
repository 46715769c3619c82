/*
 * Drives the example game through the stub engine and checks each scene's behaviour from start to
 * finish. Each test feeds Run a sequence of host commands (clicks by label text, keys, buttons,
 * trigger entries and exits, touches, collisions, cursor moves, waits). It then checks object
 * activity, component fields, GUI.drawn, or the log lines Run returns. Objects are found by the
 * names Scenes gives them, so a rename there breaks these checks. Statics that Engine.Load does
 * not reset, such as Application.quitting, RenderSettings.fog and PlayerPrefs.file, carry over
 * from one test to the next.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts on a freshly built island
    /// unless it loads another scene itself.
    /// </summary>
    public GameTests() => Program.Load("Terrionfirst");

    [Fact]
    public void TitleClosesItsPanelsKeepsTheCursorFreeQuitsAndStarts()
    {
        Program.Load("HAjimaru");
        // Locked first, so the check below shows that the title scene frees the cursor.
        Cursor.lockState = CursorLockMode.Locked;
        Run("click 关闭说明", "click 关闭图片");
        Assert.False(Obj("Notice").activeSelf);
        Assert.False(Obj("Picture").activeSelf);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        Run("click 退出游戏");
        Assert.True(Application.quitting);
        Program.Load("HAjimaru");
        Run("click 开始游戏");
        Assert.Equal("Atama", Engine.scene);
    }

    [Fact]
    public void IntroEnterLoadsTheIsland()
    {
        Program.Load("Atama");
        Run("key Return");
        Assert.Equal("Terrionfirst", Engine.scene);
    }

    [Fact]
    public void BatteryIsCountedAndRemovedThePopupShowsForThreeSecondsAndTheOthersSpin()
    {
        // Read before the pickup, so the last check shows that Battery2 turned during the three
        // seconds.
        float spin = Obj("Battery2").transform.eulerAngles.y;
        List<string> lines = Run("enter Battery1");
        Assert.Equal(1, Part<AiCominikeshun>("FPSController").change);
        Assert.Contains("sound at (0, 0, 0): pickup", lines);
        Assert.Null(GameObject.Find("Battery1"));
        // The meter's texture index follows the battery count: one battery gives power1 and
        // charge1 out of the five textures Scenes made for each.
        Assert.Equal("power1", Part<RawImage>("PowerMeter").texture.name);
        Assert.Equal("charge1", Part<Renderer>("ChargeMeter").material.mainTexture.name);
        Assert.True(Obj("PickupPopup").activeSelf);
        Run("wait 3");
        Assert.False(Obj("PickupPopup").activeSelf);
        Assert.NotEqual(spin, Obj("Battery2").transform.eulerAngles.y);
    }

    [Fact]
    public void DoorShowsTheHintUnderFourBatteriesAndOpensAndShutsAtFour()
    {
        // With no batteries, touching the door only shows its hint, which is gone again three
        // seconds later.
        Run("touch Door");
        Assert.True(Obj("DoorHint").activeSelf);
        Run("wait 3");
        Assert.False(Obj("DoorHint").activeSelf);
        // The powerCell is counted before it is won, so it is left over at four.
        List<string> lines = Run("enter Battery1", "enter Battery2", "enter Battery3", "enter powerCell", "touch Door");
        Assert.Null(GameObject.Find("powerCell"));
        Assert.Contains("sound Door: door_open", lines);
        // Idl1 plays when the door opens, and three seconds later Idl3 is playing.
        Assert.Equal("Idl1", Part<Animation>("DoorFrame").playing);
        Assert.Equal(Color.green, Part<Light>("DoorLight").color);
        Run("wait 3");
        Assert.Equal("Idl3", Part<Animation>("DoorFrame").playing);
    }

    [Fact]
    public void RobotTalksThroughItsChoices()
    {
        Run("touch AI");
        Assert.Contains("box: 按F键对话", GUI.drawn);
        // After two F presses the answer buttons under the dialog count as active in the
        // hierarchy.
        Run("key F", "key F");
        Assert.True(Obj("ButtonGroup").activeInHierarchy);
        Assert.Equal("Me:我真是不走运", Part<Text>("MeText").text);
        Run("key A");
        Assert.True(Obj("NoknowGroup").activeSelf);
        Run("key K", "key B", "key F");
        Assert.Equal("废话少说,你告诉我,我该怎么出去", Part<Text>("MeText2").text);
        Assert.StartsWith("AI：本来是想叫你给我作伴的", Part<Text>("AIText2").text);
        Assert.StartsWith("Me:好吧", Part<Text>("MeTextLast").text);
        Run("key Return");
        Assert.False(Obj("AIDialog").activeSelf);
    }

    [Fact]
    public void RangeMissesOtherHitsCountsCoconutHitsAndWinsThePowerCell()
    {
        Run("enter ThrowZone");
        Assert.True(Part<Concut_throw>("Luncher").canthrow);
        Assert.StartsWith("提示信息", Part<Text>("RangeMessage").text);
        Run("button Fire1", "wait 0.5");
        Assert.Equal(5, Obj("Cocoust").transform.position.z, 0.01);
        // The player hitting a target, rather than a coconut, counts as a miss and shows the miss
        // panel.
        Run("collide FPSController Target1");
        Assert.True(Obj("MissMessage").activeSelf);
        // Each coconut hit moves the targets' animation on: BZ2 now, then BZ3 a second later.
        Assert.Contains("animation Targets: BZ2", Run("collide Cocoust Target1"));
        Assert.Contains("animation Targets: BZ3", Run("wait 1"));
        Run("collide Cocoust Target2", "wait 1");
        Assert.Contains("sound Range: win", Run("collide Cocoust Target3"));
        Assert.True(Part<powerColler>("powerCell").enabled);
        // The range sits at x = -20, so the cell has ended up one unit further along x than where
        // Scenes placed it.
        Assert.Equal(-21, Obj("powerCell").transform.position.x, 0.01);
        Run("exit ThrowZone");
        Assert.False(Part<Concut_throw>("Luncher").canthrow);
        Run("enter ThrowZone");
        // After the win, entering the zone again shows the completion text, and throwing stays
        // off.
        Assert.Equal("ぉめでとぅござぃます、任務クリーア", Part<Text>("RangeMessage").text);
        Assert.False(Part<Concut_throw>("Luncher").canthrow);
        Run("wait 3");
        Assert.Null(GameObject.Find("Cocoust"));
    }

    [Fact]
    public void CampfireLightsOnlyWithMatchesThenDaylightBringsTheRobotsSecondTalk()
    {
        // Touching the campfire without the matches lights nothing.
        Run("touch campfire");
        Assert.False(Obj("Fire").activeSelf);
        Run("enter Matches", "touch campfire");
        Assert.True(Obj("Fire").activeSelf);
        Assert.True(Obj("Smoke").activeSelf);
        Run("wait 3");
        Assert.True(Part<Light>("CampfireLight").enabled);
        // Ten seconds after lighting, the Sizetag light is at full intensity and the day message
        // shows.
        Run("wait 7");
        Assert.Equal(1, Part<Light>("Sizetag").intensity);
        Assert.True(Obj("DayMessage").activeInHierarchy);
        Assert.Contains("第二段ai对话", Run("touch AI"));
        Run("key Return");
        Assert.False(Obj("DayPanel").activeSelf);
    }

    [Fact]
    public void GirlTurnsToThePlayerAndSpeaksForEachBatteryCount()
    {
        // The empty first entry makes the girl speak before any pickup, which gives one line for
        // each count from zero to four; the powerCell counts as the fourth battery.
        string[] pickups = { "", "Battery1", "Battery2", "Battery3", "powerCell" };
        List<string> said = pickups.Select(p =>
        {
            if (p != "") { Run("enter " + p); }
            Run("touch Girl");
            return Part<Text>("GirlTalk").text;
        }).ToList();
        Assert.Equal(new[] { "我在这里看到过一艘小船，但是它没有电源，怎么办我好想爸爸妈妈(Enter)", "这里好黑，我们好害怕.", "剩下两块电池，加油哥哥，不要放弃。", "这里好冷，为什么这里只有我们呐", "太好了，天亮了。哥哥去找小船带我离开这里吧." }, said);
        // The girl stands at (-5, 0, 5) and the player at the origin, so she faces along (5, 0,
        // -5); the stub's eulerAngles gives y = atan2(5, -5) = 135 degrees.
        Assert.Equal(135, Obj("Girl").transform.eulerAngles.y, 0.1);
        Run("key Return");
        Assert.False(Obj("GirlTalk").activeSelf);
    }

    [Fact]
    public void DragonSpeaksItsPanelSlidesToItsPlaceAndEnterMakesItAttack()
    {
        Run("touch Dragon", "wait 1");
        Assert.True(Obj("DragonPanel").activeSelf);
        Assert.StartsWith("我是岛上的守护者", Part<Text>("DragonPanel").text);
        Assert.Equal(new Vector3(640, 360, 0), Obj("DragonPanel").transform.position);
        Run("key Return");
        Assert.False(Obj("DragonPanel").activeSelf);
        Assert.Equal("attack 1", Part<Animation>("Dragon").playing);
    }

    [Fact]
    public void SwitchMakesTheBoatSolidAndTheBoatWinsFreezesThePlayerAndReturnsToTheTitle()
    {
        Run("touch MasterSwitch");
        Assert.True(Obj("MissionPanel").activeSelf);
        Assert.False(Part<MeshCollider>("SailBoat_A").isTrigger);
        Assert.Null(GameObject.Find("MasterSwitch"));
        Run("touch SailBoat_A");
        Assert.True(Obj("WinPanel").activeSelf);
        Assert.False(Part<AiCominikeshun>("FPSController").enabled);
        Run("key Escape");
        Assert.True(Application.quitting);
        // Engine.Load does not reset this static, so it is cleared here before the scene check and
        // before any later test reads it.
        Application.quitting = false;
        Run("wait 3");
        Assert.Equal("HAjimaru", Engine.scene);
    }

    [Fact]
    public void SettingsWindowFogMusicCloseQuitScreenshotAndEdgePush()
    {
        Run("key Escape");
        Assert.Contains("window: 设置窗口", GUI.drawn);
        Run("click 开启雾效");
        Assert.True(RenderSettings.fog);
        Run("click 关闭雾效", "click 关闭音乐");
        Assert.False(RenderSettings.fog);
        Assert.False(Part<AudioSource>("Terrain").enabled);
        Run("click 播放音乐", "click 关闭窗口");
        Assert.True(Part<AudioSource>("Terrain").enabled);
        // Deleted first, so the check below proves that this run wrote the file.
        File.Delete("screnn.png");
        Run("key LeftControl P");
        Assert.Empty(GUI.drawn);
        Assert.True(File.Exists("screnn.png"));
        // Near an edge the cursor is pushed 10 pixels inward: x 2 becomes 12, x 1279 on the
        // 1280-wide screen becomes 1269, and y 1 becomes 11.
        Run("cursor 2 300");
        Assert.Equal(12, Input.mousePosition.x);
        Run("cursor 1279 300");
        Assert.Equal(1269, Input.mousePosition.x);
        Run("cursor 600 1");
        Assert.Equal(11, Input.mousePosition.y);
        Run("key Escape", "click 退出游戏");
        Assert.True(Application.quitting);
    }

    [Fact]
    public void PositionLoadsAsTheOriginWithNoSaveAndAsSavedAfterASave()
    {
        // A temporary path that is deleted at once, so no save exists yet and the first load falls
        // back to the origin.
        PlayerPrefs.file = Path.GetTempFileName();
        File.Delete(PlayerPrefs.file);
        Transform player = Obj("FPSController").transform;
        player.position = new Vector3(3, 0, 4);
        Run("key Escape", "click 读取进度");
        Assert.Equal(Vector3.zero, player.position);
        player.position = new Vector3(3, 0, 4);
        Run("click 保存进度");
        player.position = Vector3.zero;
        // As a later run, which reads the file back.
        PlayerPrefs.file = PlayerPrefs.file;
        Run("click 读取进度");
        Assert.Equal(new Vector3(3, 0, 4), player.position);
    }

    [Fact]
    public void WaterPlaysItsSoundAndLightsNoLayerWhileThePlayerIsIn()
    {
        Light light = Part<Light>("Sizetag");
        Run("enter Water");
        Assert.True(Part<AudioSource>("Water").enabled);
        // Inside the water the light's mask is 0; after leaving it is 1, not the stub's starting
        // value of -1.
        Assert.Equal(0, light.cullingMask);
        Run("exit Water");
        Assert.False(Part<AudioSource>("Water").enabled);
        Assert.Equal(1, light.cullingMask);
        Run("enter Pond");
        Assert.True(Part<AudioSource>("Sphere").enabled);
        Run("exit Pond");
        Assert.False(Part<AudioSource>("Sphere").enabled);
    }

    [Fact]
    public void UpdateTriggerRunsThePlayersUpdateOnceMore()
    {
        Assert.Contains("小女孩 (x2)", Run("enter UpdateTrigger"));
    }
}
