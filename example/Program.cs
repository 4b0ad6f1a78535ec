// The host for one level: Level builds it as its scene would, then this plays it.
using System.Linq;
using UnityEngine;

var ball = Level.Build();
Engine.Frame(0.5f);
Debug.Log($"orbit: ball at {ball.transform.position}");
// The click holds only for this frame; the next Frame call passes false and clears Input.click.
Engine.Frame(0.5f, true);
Engine.Frame(0.5f);
Debug.Log($"toss: force {ball.GetComponent<Rigidbody2D>().force}");
// Objects are appended as they are made, so Last finds the newest object tagged Sun.
var sun = Engine.objects.Last(o => o.tag == "Sun");
ball.transform.position = sun.transform.position + new Vector3(0, -1, 0);
Engine.Collide(ball.gameObject, sun);
Debug.Log($"new sun: {ball.sun.position}");
// Iterates a copy, so collision handlers may change ball.star without breaking the loop.
ball.star.ToList().ForEach(star => Engine.Collide(ball.gameObject, star));
Debug.Log($"stars left: {ball.star.Count}");
// Passing 1.5 seconds lets any Invoke due by then run after this frame's Updates.
Engine.Frame(1.5f);
Debug.Log($"scene loaded: {Engine.loaded}");

public static class Level
{
    /// <summary>
    /// AddComponent runs Awake at once, before the fields below are set, so scripts see these
    /// values only from Start on the first Frame.
    /// </summary>
    public static Ball Build()
    {
        Engine.Load(null);
        var manager = New<GameManager>();
        manager.level = "1";
        manager.nextLevel = "2";
        manager.startUi = new GameObject("StartUi");
        var suns = New<SunManager>();
        suns.sun = Tagged("Sun");
        suns.sun.AddComponent<Sun>();
        suns.sun.AddComponent<Collider2D>();
        suns.over = Tagged("Over");
        var ball = New<Ball>();
        ball.gameObject.AddComponent<Rigidbody2D>();
        ball.transform.position = new Vector3(0, -1, 0);
        ball.sun = suns.sun.transform;
        ball.speed = 90;
        ball.F = 5;
        ball.star = new() { Tagged("Star"), Tagged("Star") };
        ball.star.ForEach(star => star.AddComponent<Star>());
        var camera = New<CameraFollow>();
        camera.target = ball.transform;
        camera.moveSpeed = 0.1f;
        camera.change = 1;
        return ball;
    }

    static T New<T>() where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();

    static GameObject Tagged(string tag) => new GameObject(tag) { tag = tag };
}
