// Stand-in for Unity's UI and scene loading.
namespace UnityEngine.UI {
	/// <summary>
	/// Alpha jumps at once, unlike Unity's fade over the given duration.
	/// </summary>
	public class Graphic : Component { public float alpha = 1; public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => this.alpha = alpha; }
	public class Text : Graphic { public string text; }
	public class Image : Graphic { }
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static string activeScene;
		public static void LoadScene(string name) { activeScene = name; Engine.objects.Clear(); Engine.routines.Clear(); }
	}
}
