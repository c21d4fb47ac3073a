/*
 * Starts its Image transparent, and FadeOut makes it opaque over 1.8 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fading : MonoBehaviour {

	void Start () {
        GetComponent<Image>().CrossFadeAlpha(0f, 0f, false);
	}

    public void FadeOut()
    {
        GetComponent<Image>().CrossFadeAlpha(1f, 1.8f, false);
    }
}
