/*
 * Runs the game-over screen: it reads the last score, updates and shows the best score, lays out
 * buttons by the ads flag, and returns to the menu on any tap, click or Escape.
 */
using UnityEngine;

public class gameOverControl : MonoBehaviour {

    int userScore;
    int bestScore;

	void Start () {

        if (PlayerPrefs.GetInt("VR") == 0)
        {
            GameObject.Find("Camera3D").SetActive(true);
        }
        else
        {
            GameObject.Find("Camera3D").SetActive(false);
        }


        userScore = PlayerPrefs.GetInt("Player Score");

        // With no stored best, the current score seeds it; for example, a score of 40 gives a best
        // of 40.
        if (PlayerPrefs.HasKey("Best Score"))
        {
            bestScore = PlayerPrefs.GetInt("Best Score");
        }
        else
        {
            bestScore = userScore;
            PlayerPrefs.SetInt("Best Score", bestScore);
        }

        // A score of 120 against a stored best of 90 makes 120 the new saved best.
        if (userScore > bestScore)
        {
            bestScore = userScore;
            PlayerPrefs.SetInt("Best Score", bestScore);
        }

        GameObject.Find("scoreUser").GetComponent<UnityEngine.UI.Text>().text = userScore.ToString();
        GameObject.Find("scoreBest").GetComponent<UnityEngine.UI.Text>().text = bestScore.ToString();


        //additional add
        if (PlayerPrefs.GetInt("adsoff") != 1)
        {
            // Unless ads were turned off, the log text shows, the menu button moves and the play
            // button is hidden.
            GameObject.Find("logText").SetActive(true);
            RectTransform rect = GameObject.Find("Button_Menu").GetComponent<RectTransform>();
            rect.transform.position = new Vector3(0, -100, 150);
            GameObject.Find("Button_Play").SetActive(false);
        }
        else
        {
            GameObject.Find("logText").SetActive(false);
        }

    }
	
	void Update () {

        // Any touch starting this frame, a mouse click or Escape leads to the menu.
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                GetComponent<MenuControl>().gotomenu();
            }
        }
        if (Input.GetMouseButtonDown(0))
        { 
        GetComponent<MenuControl>().gotomenu();
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            GetComponent<MenuControl>().gotomenu();
        }
	
	}

    void OnApplicationQuit()
    {
        Debug.Log("Application ending after " + Time.time + " seconds");
        // All prefs are cleared except the best score.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("Best Score", bestScore);
    }
}
