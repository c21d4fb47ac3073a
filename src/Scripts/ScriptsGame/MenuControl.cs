/*
 * Switches to the scene named menu when gotomenu is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuControl : MonoBehaviour {

    public void gotomenu()
    {
        SceneManager.LoadScene("menu");
    }
}
