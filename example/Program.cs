// The start: does the Unity scene's part, then plays a frame of 0.1 s a line of input.
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Example
{
    public static void Main() => Play(Console.In, Console.Out);

    public static void Play(TextReader input, TextWriter output)
    {
        // Emptying the shared static scene first lets Play run again in the same process, as the
        // tests do, without objects left over from an earlier game.
        GameObject.scene.Clear();
        // Bullet and missile are left out of the scene, so the frame loop never updates, moves or
        // prints them; they are only handed to Ship and UFO as templates.
        var bullet = Make("Bullet", 0.1f);
        bullet.AddComponent<Rigidbody2D>();
        bullet.AddComponent<Bullet>();
        var missile = Make("Missile", 0.2f);
        Serialize(missile.AddComponent<Missile>(), 3);

        var ship = Make("Player", 0.5f);
        var ufo = Make("UFO", 0.5f);
        var score = new GameObject().AddComponent<Score>();
        GameObject.scene.AddRange(new[] { ship, ufo, score.gameObject });
        var p1 = ship.AddComponent<Ship>();
        var enemy = ufo.AddComponent<UFO>();
        (p1.rb, p1.bulletP, p1.firePoint, p1.fireSpeed, p1.ufo) = (ship.AddComponent<Rigidbody2D>(), bullet, ship.transform, 10, enemy);
        ufo.transform.position = enemy.startP = new Vector3(0, 8, 0);
        Serialize(enemy, 1);
        (enemy.rb, enemy.fireDelay, enemy.enemyFire, enemy.spawner, enemy.p1) = (ufo.AddComponent<Rigidbody2D>(), 2, missile, ufo.transform, p1);
        (score.s1, score.s2) = (new Text(), new Text());

        // Each input line is one frame, even an empty one, and the characters of the line are the
        // keys held in that frame.
        for (string line; (line = input.ReadLine()) != null;)
        {
            MonoBehaviour.Frame(0.1f, line);
            // Only objects with a collider radius are listed, in scene order, so the score's own
            // object never shows up in the line.
            output.WriteLine($"score {score.s1.text}:{score.s2.text}" + string.Concat(GameObject.scene.Where(o => o.radius > 0)
                .Select(o => $"  {o.tag} {Round(o.transform.position.x)},{Round(o.transform.position.y)}")));
        }
    }

    static GameObject Make(string tag, float radius) => new() { tag = tag, radius = radius };

    // The private speed, set as the editor's serializer does.
    static void Serialize(object behaviour, float speed) =>
        behaviour.GetType().GetField("speed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(behaviour, speed);

    /// <summary>
    /// Adding 0f turns a rounded -0 into 0, so -0.04 prints 0.0 rather than -0.0.
    /// </summary>
    static string Round(float value) => (MathF.Round(value, 1) + 0f).ToString("0.0", CultureInfo.InvariantCulture);
}
