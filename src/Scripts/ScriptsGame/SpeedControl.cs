/*
 * Runs the play scene: it picks the camera from the stored VR flag, speeds up missiles every 5 s,
 * lifts fallen targets every 2 s and plays a timed mission intro. Each frame the score is rounded
 * up and saved as "Player Score", which the game-over scene reads.
 */
using UnityEngine;
using System.Collections;

public class SpeedControl : MonoBehaviour {
    public float userScore=0;
    public UnityEngine.UI.Text missionText;
    public float speed = 5f;

	void Start () {
	
        // Проверка ВР
        // если 0 то камера без ВР если нетб то ВР
        if (PlayerPrefs.GetInt("VR") == 0)
        {
            GameObject.Find("Camera3D").SetActive(true);
        }
        else
        {
            GameObject.Find("Camera3D").SetActive(false);
        }


        // The first call runs at once, so speed goes from 5 to 10 at start, 15 after 5 s, and so
        // on.
        InvokeRepeating("increaseSpeed",0f, 5f);
        InvokeRepeating("checkBuildings", 0f, 2f);
        StartCoroutine(PlayMission());
	
	}
	

	void Update ()
    {
	userScore = Mathf.Ceil(userScore);
    PlayerPrefs.SetInt("Player Score",(int)userScore);
	
	}

    private void increaseSpeed()
    {
        // Speed is pushed only to missiles that exist now; ones spawned later keep their own value
        // until the next tick.
        speed+=5f;
        GameObject[] missiles;
        missiles = GameObject.FindGameObjectsWithTag("missile");
        foreach (GameObject item in missiles)
        {
            item.GetComponent<MissileControl>().moveSpeed = speed;
        }

    }

    private void checkBuildings()
    {
        GameObject[] actors; //объект актеров типа принимает из гейм обхектss теги target
        actors = GameObject.FindGameObjectsWithTag("Target");

        foreach (GameObject go in actors)
        {
            // Targets that fell below -100 are lifted back to 50, with x and z kept.
            if (go.transform.position.y < -100f)
            {
                var tempVector = go.transform.position;
                tempVector.y = 50f;
                go.transform.position = tempVector;
            }
        }
    }

    IEnumerator PlayMission()
    {
        missionText.CrossFadeAlpha(0f, 0.01f, false);
        yield return StartCoroutine( Wait(3f));
        GetComponent<AudioSource>().Play();
        missionText.CrossFadeAlpha(1, 1f, false);
        yield return StartCoroutine(Wait(6f));
        missionText.CrossFadeAlpha(0, 1.5f, false);
    }

    IEnumerator Wait(float seconds)
    {
        yield return new WaitForSeconds(seconds);
    }


    void OnApplicationQuit()
    {
        Debug.Log("Application ending after " + Time.time + " seconds");
        int best = PlayerPrefs.GetInt("Best Score");
        // The best score is read first so it survives the wipe.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("Best Score", best);
    }

}
