// Does the engine's part: builds a small scene of the game's scripts and runs its frames.
using System;
using UnityEngine;

// The first test likewise saves Level 1 and expects its human under Level_2 to switch on.
PlayerPrefs.SetInt("Level", 1);

var player = new GameObject("Player");
player.transform.position = new Vector3(30, 0, 0);
var level = new GameObject("Level_2");
var human = new GameObject("Human_1") { tag = "Enemy" };
human.transform.parent = level.transform;
var bullet = new GameObject("Bullet") { tag = "Bullet" };
bullet.AddComponent<Rigidbody>();
var enemy = human.AddComponent<EnemyAI>();
// Off, Engine.Step skips it, so it neither starts nor shoots until check turns it on.
enemy.enabled = false;
enemy.enemy = enemy.SpawnPoint = human.transform;
enemy.Player = player.transform;
enemy.Bullet = bullet.GetComponent<Rigidbody>();

var wall = new GameObject("Wall");
wall.AddComponent<check>();

var effect = new GameObject("Effect");
effect.transform.position = new Vector3(5, 1, 0);
var light = effect.AddComponent<Light>();
light.intensity = 2;
effect.AddComponent<ParticleSetting>().SpawnEnd = new GameObject("Smoke");
effect.GetComponent<ParticleSetting>().LifeTime = 1;

void Run(float seconds)
{
    // Rounding makes 0.1 s exactly 5 frames; a float quotient just above a whole number would
    // otherwise add a sixth.
    for (int frame = 0; frame < Math.Round(seconds / 0.02f); frame++)
        Engine.Step(0.02f);
}

Run(0.1f);
// An untagged object should leave the enemy off; only the bullet-tagged hit below is expected to
// switch it on.
wall.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Rock") });
Console.WriteLine($"Hit by an untagged rock: enemy on = {enemy.enabled}");
wall.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("Shot") { tag = "Bullet" } });
Console.WriteLine($"Hit by a bullet: enemy on = {enemy.enabled}");
Run(0.3f);
Console.WriteLine($"Light intensity at {Time.time:0.00} s: {light.intensity:0.00}");
Run(0.9f);
// The Bullet template also has a Rigidbody, so only the copies Instantiate names with (Clone) are
// shots.
foreach (Rigidbody shot in UnityEngine.Object.FindObjectsOfType<Rigidbody>())
    if (shot.gameObject.name == "Bullet(Clone)")
        Console.WriteLine($"Shot from {shot.transform.position} with force {shot.force}");
Console.WriteLine($"Effect still there = {(bool)effect}, its SpawnEnd at {GameObject.Find("Smoke(Clone)").transform.position}");
