/*
 * Each test loads the Practice scene, drives it through Play's text commands such as wait, touch,
 * hover, key and axis, then checks transforms, colours, text, audio or log lines. Angles are
 * compared as headings and forward turns, so wrap-around past 360 degrees does not upset them. The
 * last test runs a local game server and routes HttpClient through it as a proxy.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class PracticeTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test starts from a freshly loaded scene.
    /// </summary>
    public PracticeTests() => Program.Load("Practice");

    [Fact]
    public void SunSpinsEarthOrbitsItAndTheMoonOrbitsTheEarthAlong()
    {
        Transform sun = Obj("Sun").transform, earth = Obj("Earth").transform, moon = Obj("Moon").transform;
        // The Moon is read from its local position, so Earth's own travel does not count towards
        // the Moon's orbit.
        double spin = sun.eulerAngles.y, orbit = Heading(earth.position), moonOrbit = Heading(moon.localPosition);
        Run("wait 1");
        // Turned measures the forward turn in the range 0 to 360: from 350 to 10 it gives ((10 -
        // 350) % 360 + 360) % 360 = 20.
        Assert.Equal(20, Turned(spin, sun.eulerAngles.y), 0.1);
        Assert.Equal(50, Turned(orbit, Heading(earth.position)), 0.1);
        Assert.Equal(200, Turned(moonOrbit, Heading(moon.localPosition)), 0.1);
        // The Moon stays 2 units from Earth while both move.
        Assert.Equal(2, System.Numerics.Vector3.Distance(moon.position, earth.position), 0.01);
    }

    [Fact]
    public void ColourCubeIsBlueThenRedThenGreen()
    {
        Material cube = Part<Renderer>("ColorCube").material;
        Assert.Equal(Color.blue, cube.color);
        Run("wait 2");
        Assert.Equal(Color.red, cube.color);
        Run("wait 3");
        Assert.Equal(Color.green, cube.color);
    }

    [Fact]
    public void ColourCubeStartsOverAfterSevenSeconds()
    {
        // The extra 0.02 second step carries the cycle just past seven seconds before the colour
        // is read.
        Run("wait 7", "wait 0.02");
        Assert.Equal(Color.blue, Part<Renderer>("ColorCube").material.color);
    }

    [Fact]
    public void TouchingEachShapeRecoloursTheListedRenderers()
    {
        foreach ((string shape, Color colour) in new[] { ("Cube", Color.red), ("Cube2", Color.green), ("Capsule", Color.yellow), ("Cylinder", Color.black) })
        {
            Run("touch " + shape);
            // Every renderer in the walker's costo list must take the touched shape's colour.
            Assert.All(Part<ForText>("Walker").costo, r => Assert.Equal(colour, r.material.color));
        }
    }

    [Fact]
    public void TextShowsWhatTheWalkerTouchedOrEntered()
    {
        Run("touch Cube");
        Assert.Equal("Cube", Part<Text>("Text").text);
        Run("enter Portal");
        Assert.Equal("Portal", Part<Text>("Text").text);
    }

    [Fact]
    public void TouchingThePlaneLeavesTheText()
    {
        Run("touch Cube", "touch Plane");
        Assert.Equal("Cube", Part<Text>("Text").text);
    }

    [Fact]
    public void HoverSpinsTheSpeakerAndClicksPlayAndPauseInTurn()
    {
        Transform speaker = Obj("Speaker").transform;
        Run("hover Speaker", "wait 1");
        Assert.Equal(183.6, speaker.eulerAngles.y, 0.1);
        AudioSource sound = Part<AudioSource>("Speaker");
        Run("mousedown Speaker");
        Assert.True(sound.isPlaying);
        Run("mousedown Speaker");
        Assert.False(sound.isPlaying);
    }

    [Fact]
    public void CAddsTheOrbitAroundObjAndVRemovesIt()
    {
        Transform sphere = Obj("Sphere").transform, obj = Obj("obj").transform;
        Run("key C", "wait 1");
        // The sphere starts due east of obj, at heading 90, so after one second it has swept 200
        // degrees around it.
        Assert.Equal(200, Turned(90, Heading(sphere.position - obj.position)), 0.1);
        Run("key V");
        Vector3 stopped = sphere.position;
        Run("wait 1");
        // V removes the orbit component, so the sphere no longer moves.
        Assert.Null(obj.GetComponent<Xuanzhuan>());
        Assert.Equal(stopped, sphere.position);
    }

    [Fact]
    public void RotateLookAtLookAtCameraAndScrollBehaviours()
    {
        Run("wait 1");
        Assert.Equal(91.8, Obj("Spinner").transform.eulerAngles.y, 0.1);
        Transform looker = Obj("Looker").transform, billboard = Obj("Billboard").transform;
        Assert.Equal(Heading(Obj("Earth").transform.position - looker.position), Heading(looker.TransformDirection(Vector3.forward)), 0.1);
        Assert.Equal(Heading(Obj("MainCamera").transform.position - billboard.position), Heading(billboard.TransformDirection(Vector3.forward)), 0.1);
        Assert.Equal(0, billboard.eulerAngles.x);
        Assert.Equal(1.02, Part<Renderer>("Scroller").material.textureOffset.x, 0.01);
    }

    [Fact]
    public void LookAtWithoutTargetKeepsItsRotation()
    {
        Part<LookAtBehaviour>("Looker").Target = null;
        Vector3 before = Obj("Looker").transform.eulerAngles;
        // Without a target, a frame must log no exception line.
        Assert.DoesNotContain(Run("wait 1"), l => l.Contains("Exception"));
        Assert.Equal(before, Obj("Looker").transform.eulerAngles);
    }

    [Fact]
    public void AxesWalkTheWalkerAndJumpLiftsItUntilGravityBringsItDown()
    {
        Transform walker = Obj("Walker").transform;
        Run("axis Vertical 1", "wait 1");
        Assert.Equal(-3.88, walker.position.z, 0.01);
        Run("axis Vertical 0", "button Jump");
        Assert.True(walker.position.y > 0.1f);
        Run("wait 1");
        // After one second, gravity returns the walker exactly to the ground.
        Assert.Equal(0, walker.position.y);
    }

    [Fact]
    public void PlayerInfoLogsTheGameServersReply()
    {
        // Binding to port 0 lets the system pick a free port, which is read and released for the
        // game server.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        using HttpListener server = GameServer.Start(port);
        IWebProxy proxy = HttpClient.DefaultProxy;
        // Routing every HttpClient request through the local server makes it answer the scene's
        // request.
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
        try
        {
            // Reloading the scene sends the request, and the reply is logged during loading or the
            // following frame.
            Assert.Contains("{\"userid\":\"xxx\",\"name\":\"player xxx\"}", Program.Load("Practice").Concat(Run("wait 0.02")));
        }
        finally
        {
            // The previous proxy is restored so later tests are not routed to a stopped server.
            HttpClient.DefaultProxy = proxy;
        }
    }
}
