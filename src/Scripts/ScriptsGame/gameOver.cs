/*
 * Ends the play scene: every 2 s it checks for remaining "Target" objects, and when none are left
 * it fades out and loads the "gameover" scene after 1.8 s; Escape also leads there.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class gameOver : MonoBehaviour {

    GameObject[] targets;
public GameObject fade;
Fading tofade;

	void Start () {

        tofade = fade.GetComponent<Fading>();
        InvokeRepeating("checkTargets", 0f, 2f);
	
	}

    void checkTargets()
    {
        targets = GameObject.FindGameObjectsWithTag("Target");
        if (targets.Length == 0) {
            tofade.FadeOut();
            StartCoroutine(GoGameOver());
        }
    }

	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape skips the fade and only waits 1.8 s.
            StartCoroutine(GoGameOver());
        }
	}

    IEnumerator GoGameOver()
    {
       yield return StartCoroutine(Wait(1.8f));
        SceneManager.LoadScene("gameover");
    }


    IEnumerator Wait(float seconds)
    {
        yield return new WaitForSeconds(seconds);
    }

}
