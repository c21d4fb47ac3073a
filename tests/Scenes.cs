/*
 * Builds the game and game-over scenes in the engine's object list, wires script fields by hand,
 * and returns the pieces that callers inspect.
 */
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
	public static (SpeedControl, MissileControl, Image, AudioSource) Game()
	{
		new GameObject("Camera3D");
		var game = new GameObject("game");
		var audio = game.AddComponent<AudioSource>();
		var speed = game.AddComponent<SpeedControl>();
		speed.missionText = new GameObject("mission").AddComponent<Text>();
		// The initializer runs after the constructor has listed the building, so the template
		// stays listed but inactive and is left out of tag searches and updates.
		new GameObject("spawner").AddComponent<build_spawner>().building = new("building") { tag = "Target", activeSelf = false };
		game.AddComponent<Fading>();
		game.AddComponent<gameOver>().fade = game;
		return (speed, new GameObject("missile") { tag = "missile" }.AddComponent<MissileControl>(), game.AddComponent<Image>(), audio);
	}

	public static GameObject[] GameOver()
	{
		// Callers rely on this index order, for example scene[1] for the user score and scene[5]
		// for the play button.
		var scene = new GameObject[] { new("Camera3D"), new("scoreUser"), new("scoreBest"), new("logText"), new("Button_Menu"), new("Button_Play") };
		scene[1].AddComponent<Text>();
		scene[2].AddComponent<Text>();
		scene[4].AddComponent<RectTransform>();
		scene[4].AddComponent<MenuControl>();
		scene[4].AddComponent<gameOverControl>();
		return scene;
	}
}
