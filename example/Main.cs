#!/usr/bin/env dotnet
#:project ../src/Game.csproj
#:include ../tests/Scenes.cs
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The VR setting is the argument count, so running with no arguments stores 0.
PlayerPrefs.SetInt("VR", args.Length);
var (speed, missile, fade, audio) = Scenes.Game();
Engine.Run(10);
var targets = GameObject.FindGameObjectsWithTag("Target");
// The Camera3D check reports whether the scene kept its 3D camera for this setting.
Console.WriteLine(new { speed.speed, missile.moveSpeed, targets = targets.Length, mission = speed.missionText.alpha, audio.isPlaying, Camera3D = GameObject.Find("Camera3D") != null });
// The score is set before the targets are hidden, so it can be checked after game over.
speed.userScore = 41.3f;
foreach (var target in targets) target.SetActive(false);
while (SceneManager.activeScene != "gameover") Engine.Run();
Console.WriteLine(new { SceneManager.activeScene, fade = fade.alpha, score = PlayerPrefs.GetInt("Player Score") });
// Loading a scene emptied the object list, so the game-over objects are built again.
var scene = Scenes.GameOver();
Engine.Run();
Console.WriteLine(new { score = scene[1].GetComponent<Text>().text, best = scene[2].GetComponent<Text>().text, Button_Play = scene[5].activeSelf });
Engine.Quit();
Input.down.Add(KeyCode.Mouse0);
Engine.Run();
Console.WriteLine(SceneManager.activeScene);
