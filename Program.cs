/*
 * Loads one scene, then per input line sets the held keys, steps the engine once and prints each
 * live object.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Built before the scene loads, so loading clears it from the live objects and only the manager
// keeps it.
var wall = new GameObject("Wall", new WallBehaviour(), new GateScript(), new Collider());
SceneManager.Scenes = [() =>
{
    var text = new Text();
    new GameObject("GameManager", new GameManagerScript { Wall = wall, TextScore = text }, text);
    new GameObject("Player", new PlayerBehaviour { JetpackParticles = [new ParticleSystem()] }, new Rigidbody(), new Collider()) { tag = "Player" };
}];
SceneManager.LoadScene(0);
while (Console.ReadLine() is string line)
{
    Input.keys = line.Split(' ');
    Engine.Step();
    foreach (var o in GameObject.All) Console.Write($"{o.name} {o.position} {o.GetComponent<Text>()?.text}  ");
    Console.WriteLine();
}
