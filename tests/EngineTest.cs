using System;
using UnityEngine;
using Xunit;

// The scripts share static state: the scene, input, time and the boss timeline.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
    // Starts from an empty scene; a test lays out its objects or loads one of the game's scenes.
    protected Game game = new Game(-1);

    protected EngineTest()
    {
        Input.SetFrame();
        Input.SetFrame();
        Time.deltaTime = Game.Step;
        globales.iniciodeboss = "activado";
        globales.timerglobal = globales.contadorglobal = globales.numerodepatron = 0;
    }

    protected static T Script<T>(int layer = 0, string name = "Thing") where T : MonoBehaviour, new() =>
        new GameObject(name) { layer = layer }.AddComponent<T>();

    protected static Collider2D Box(int layer, string name = "Box", float x = 0, float y = 0)
    {
        var box = new GameObject(name) { layer = layer }.AddComponent<Collider2D>();
        box.transform.position = new Vector3(x, y, 0);
        return box;
    }

    protected static void Update(Component script, int frames = 1)
    {
        for (int i = 0; i < frames; i++) script.gameObject.SendMessage("Update");
    }

    protected static int Count(string name) => GameObject.scene.FindAll(g => g.name == name).Count;

    // The angle, in degrees, that the object's own right makes with the world's right, about z.
    protected static float Angle(Component c)
    {
        var right = c.transform.rotation * new Vector3(1, 0, 0);
        return (float)Math.Round(Math.Atan2(right.y, right.x) * 180 / Math.PI, 3);
    }
}
