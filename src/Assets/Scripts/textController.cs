/*
 * Holds the shared score that targets and spheres write to, copies it into the UI text every
 * frame, and handles pause, resume, restart and quit.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class textController : MonoBehaviour
{
    public GameObject pauseMenu;
    public GameObject scoreText;
    public int score;
    bool isPause;
    void Awake()
    {
        score = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Escape toggles between Pause and Resume; isPause tracks which one ran last.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (!isPause)
            {
                Pause();
                isPause = true;
            }
            else
            {
                Resume();
                isPause = false;
            }
        }
        ScoreText();
    }

    public void Restart()
    {
        // Time.timeScale persists across scene loads, so it is set back to 1 here after a game
        // over or pause.
        SceneManager.LoadScene("sahne1");
        Time.timeScale = 1;
    }

    public void Exit()
    {
        Application.Quit();
    }

    public void Resume()
    {
        Time.timeScale = 1;
        pauseMenu.SetActive(false);
    }
    public void Pause()
    {
        Time.timeScale = 0;
        pauseMenu.SetActive(true);
    }

    public void ScoreText()
    {
        // Runs every frame from Update, so score changes made elsewhere show up in the next frame.
        scoreText.GetComponent<TextMeshProUGUI>().text = score.ToString();
    }

}
