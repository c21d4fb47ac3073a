/*
 * Plays the game scene through timed runs of the engine loop and checks speeds, mission text,
 * audio, fade, building position and the game-over screen. The three cases differ in escaping
 * versus clearing the targets, the stored best score, the VR setting and the input that leaves
 * game over. Each case first resets the static scene and preferences, and each expected string
 * depends on the time that the earlier Run calls have added up.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static UnityEngine.Engine;

public class GameTests
{
	[Theory, InlineData(true, 0, 0, null, "13 13 13 True True False True False gameover")]
	[InlineData(false, 50, 1, KeyCode.Mouse0, "13 50 50 False False True False False gameover")]
	[InlineData(true, 5, 1, KeyCode.Escape, "13 13 13 False False True False False gameover")]
	public void Play(bool escape, int best, int setting, KeyCode? key, string over)
	{
		// The engine lists are static, so this clears objects and routines left by the previous
		// case.
		SceneManager.LoadScene("");
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("VR", setting);
		if (best > 0) PlayerPrefs.SetInt("Best Score", best);
		var (speed, missile, fade, audio) = Scenes.Game();
		speed.userScore = 12.3f;
		Run();
		var built = GameObject.FindGameObjectsWithTag("Target");
		string State() => $"{speed.speed} {missile.moveSpeed} {speed.missionText.alpha} {audio.isPlaying} {built[0].transform.position.y} {fade.alpha} {SceneManager.activeScene}";
		Assert.Equal(5, built.Count(o => o.transform.position is { y: -23 } && o.transform.rotation.eulerAngles is { x: 0, z: 0 }));
		Assert.Equal(setting == 0, GameObject.Find("Camera3D") != null);
		// 0.1 matches one 0.02 s frame at the default 5 units per second along +z.
		Assert.Equal(0.1, missile.transform.position.z, 3);
		Assert.Equal("10 10 0 False -23 0 ", State());
		built[0].transform.position = new(0, -150, 0);
		Run(2.9f);
		Assert.Equal("10 10 0 False 50 0 ", State());
		Run(0.2f);
		Assert.Equal("10 10 1 True 50 0 ", State());
		Run(2);
		Assert.Equal("15 15 1 True 50 0 ", State());
		Run(4);
		Assert.Equal("15 15 0 True 50 0 ", State());
		Quit();
		Assert.False(PlayerPrefs.HasKey("Player Score"));
		PlayerPrefs.SetInt("VR", setting);
		PlayerPrefs.SetInt("adsoff", setting);
		// Only the case that clears the targets expects the fade image opaque at the next check.
		if (escape) Input.down.Add(KeyCode.Escape); else foreach (var o in built) o.SetActive(false);
		Run(1.7f);
		Assert.Equal($"20 20 0 True 50 {(escape ? 0 : 1)} ", State());
		Run(2.2f);
		var scene = Scenes.GameOver();
		// A moved touch must not leave game over: each expected string still ends in gameover.
		Input.touches.Add(new(TouchPhase.Moved));
		Run();
		Quit();
		Assert.Equal(over, $"{scene[1].GetComponent<Text>().text} {scene[2].GetComponent<Text>().text} {PlayerPrefs.GetInt("Best Score")} {scene[0].activeSelf} {scene[3].activeSelf} {scene[5].activeSelf} {scene[4].transform.position == new Vector3(0, -100, 150)} {PlayerPrefs.HasKey("adsoff")} {SceneManager.activeScene}");
		if (key is { } k) Input.down.Add(k); else Input.touches.Add(new(TouchPhase.Began));
		Run();
		Assert.Equal("menu", SceneManager.activeScene);
	}
}
