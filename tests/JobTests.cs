/*
 * Checks the Star scripts against the stub engine by stepping time, clicks and collisions by hand.
 * xUnit makes a new class instance for each test, so the field initializer builds a fresh level
 * each time, and Engine.Load(null) inside it clears the static objects and invokes that every test
 * shares. Each test then reads the ball, Engine.objects or Engine.loaded.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
    readonly Ball ball = Level.Build();

    [Fact]
    public void OrbitTurnsTheBallAboutItsSun()
    {
        Engine.Frame(0.5f);
        // The ball starts at (0, -1) about a sun at the origin and ends turned 45 degrees,
        // matching speed 90 times 0.5 s, with right as the unit direction back to the sun.
        Assert.Equal("(0.71, -0.71) (-0.71, 0.71)", $"{ball.transform.position} {ball.transform.right}");
    }

    [Fact]
    public void ClickTossesOnceAfterTheDelay()
    {
        var body = ball.GetComponent<Rigidbody2D>();
        Engine.Frame(0.1f, true);
        Engine.Frame(0.03f);
        Assert.True(ball.isFlying && !body.simulated);
        Engine.Frame(0.02f, true);
        Engine.Frame(0.1f);
        Assert.True(body.simulated);
        // Force is the sum of every AddForce, so equality with one push of F along -up shows the
        // second click added no second toss.
        Assert.Equal(ball.transform.up * -ball.F, body.force);
    }

    [Fact]
    public void BallLandsOnALaidOutSun()
    {
        Engine.Frame(0, true);
        Engine.Frame(0.1f);
        var sun = Engine.objects.Last(o => o.tag == "Sun").transform;
        Engine.Collide(ball.gameObject, sun.gameObject);
        Assert.Same(sun, ball.sun);
        Assert.False(ball.isFlying || ball.GetComponent<Rigidbody2D>().simulated || sun.GetComponent<Collider2D>().enabled);
    }

    [Fact]
    public void LastStarLoadsTheNextLevelASecondLater()
    {
        var first = ball.star[0];
        Engine.Collide(ball.gameObject, first);
        Assert.DoesNotContain(first, Engine.objects.Concat(ball.star));
        Engine.Frame(1.5f);
        Engine.Collide(ball.gameObject, ball.star[0]);
        Engine.Frame(0.9f);
        // Still null 0.9 s after the last star but "2" after 1.1 s, so the load comes about a
        // second later.
        Assert.Null(Engine.loaded);
        Engine.Frame(0.2f);
        Assert.Equal("2", Engine.loaded);
    }

    [Theory]
    [InlineData("Wall", "1")]
    [InlineData("Over", "End")]
    public void HitLoadsTheScene(string tag, string scene)
    {
        Engine.Collide(ball.gameObject, new GameObject(tag) { tag = tag });
        Assert.Equal(scene, Engine.loaded);
    }

    [Fact]
    public void StartScreenGoesAndMenuLoadsOrQuits()
    {
        var manager = GameManager.instance;
        Engine.Frame(0);
        Engine.Frame(0.4f);
        Assert.Contains(manager.startUi, Engine.objects);
        Engine.Frame(0.2f);
        Assert.DoesNotContain(manager.startUi, Engine.objects);
        manager.Play();
        manager.Quit();
        Assert.Equal("1", Engine.loaded);
        Assert.True(Engine.quit);
    }

    [Fact]
    public void CameraStepsTowardAFarTargetOnly()
    {
        // Build makes the camera object last, so it is last in Engine.objects.
        var camera = Engine.objects.Last().transform;
        ball.transform.position = new Vector3(5, -5, 0);
        Engine.Frame(0);
        ball.transform.position = new Vector3(0.9f, -0.9f, 0);
        Engine.Frame(0);
        Assert.Equal("(0.10, -0.10)", $"{camera.position}");
    }

    [Fact]
    public void SunManagerLaysOutTheSuns()
    {
        Engine.Frame(0);
        // Skip(1) drops the sun Build made, which precedes the laid-out ones.
        var suns = Engine.objects.Where(o => o.tag == "Sun").Skip(1).Select(o => o.transform.position).ToList();
        Assert.Equal(200, suns.Count);
        Assert.Equal(suns[198], Engine.objects.Last(o => o.tag == "Over").transform.position);
        for (int i = 0; i < 200; i += 2)
            Assert.Contains((suns[i + 1].x - suns[i].x, suns[i + 1].y - suns[i].y), new[] { (2f, 0f), (0f, 2f), (2f, -2f) });
    }
}
