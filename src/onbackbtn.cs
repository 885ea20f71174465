/*
 * Tracks pause state and the score display for the play scene. Update pauses on the back key
 * unless "murtuv" marks the round as over. It then copies the chosen character's beer count into
 * the score text every frame. controller polls isPuase1 to stop moving. resume, restart and
 * startmenu clear the flag and set Time.timeScale back to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class onbackbtn : MonoBehaviour
{
    /// <summary>
    /// Public so controller can poll it each frame.
    /// </summary>
    public bool isPuase1;
    public GameObject player1;
    public GameObject player2;
    public GameObject player3;
    public GameObject player4;
    public GameObject player5;
    public Text score;

    short choice;

    /// <summary>
    /// Awake makes the chosen character visible before any Start, and choice records whose score
    /// to show.
    /// </summary>
    void Awake()
    {
        switch (PlayerPrefs.GetInt("Choice1"))
        {
            case 2:
                choice = 2;
                player2.transform.localScale = new Vector3(1f, 1f, 1f);
                break;
            case 3:
                choice = 3;
                player3.transform.localScale = new Vector3(1f, 1f, 1f);
                break;
            case 4:
                choice = 4;
                player4.transform.localScale = new Vector3(1f, 1f, 1f);
                break;
            case 5:
                choice = 5;
                player5.transform.localScale = new Vector3(1f, 1f, 1f);
                break;
            default:
                choice = 1;
                player1.transform.localScale = new Vector3(1f, 1f, 1f);
                break;
        }
    }
    
    void Update()
    {
        // Escape also reports the Android back button; pressing it again while paused repeats the
        // same writes.
        if (Input.GetKeyDown(KeyCode.Escape) && PlayerPrefs.GetInt("murtuv") == 0){
            isPuase1 = true;
            GameObject.Find("onbackbtn").transform.localScale = new Vector3(1f, 1f, 1f);
            Time.timeScale = 0f;
        }
        // choice is fixed in Awake, and GetComponent runs each frame to reach the visible
        // character's controller. Without a controller on that object this throws.
        switch (choice)
        {
            case 1:
                score.text = player1.GetComponent<controller>().counterofbeers.ToString();
                break;
            case 2:
                score.text = player2.GetComponent<controller>().counterofbeers.ToString();
                break;
            case 3:
                score.text = player3.GetComponent<controller>().counterofbeers.ToString();
                break;
            case 4:
                score.text = player4.GetComponent<controller>().counterofbeers.ToString();
                break;
            case 5:
                score.text = player5.GetComponent<controller>().counterofbeers.ToString();
                break;
        }
    }

    public void resume(){
        isPuase1 = false;
        // Scaling the panel to zero hides it without deactivating it, so GameObject.Find can still
        // locate it next time.
        GameObject.Find("onbackbtn").transform.localScale = new Vector3(0f, 0f, 0f);
        Time.timeScale = 1f;
    }

    public void startmenu(){
        isPuase1 = false;
        // Time.timeScale persists across scene loads, so it must be restored before loading or the
        // new scene starts frozen.
        Time.timeScale = 1f;
        SceneManager.LoadScene("startscene");
    }

    public void restart(){
        isPuase1 = false;
        Time.timeScale = 1f;
        SceneManager.LoadScene("beerstripPlay");
    }

    public void quit(){
        Application.Quit();
    }
}
