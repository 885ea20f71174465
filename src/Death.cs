/*
 * Counts down three lives as objects tagged "pickup" enter this trigger and shows the game-over
 * state when none are left. Update polls lives every frame. Each lost life swaps a life image to
 * the baby sprite. At zero it shows "dead", hides the chosen character, sets "murtuv" to 1 so
 * onbackbtn stops pausing, and starts one delayed video ad. The public methods quit, reload the
 * play scene or load the start scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Death : MonoBehaviour
{
    int lives;
    public GameObject player1;
    public GameObject player2;
    public GameObject player3;
    public GameObject player4;
    public GameObject player5;
    public Text myMoney;
    public Sprite baby;
    bool adshowed;



    void Start()
    {
        lives = 3;
        // Reset so the back key can pause again in a new round, because onbackbtn pauses only
        // while this is 0.
        PlayerPrefs.SetInt("murtuv", 0);
    }
    void Update()
    {
        // Runs every frame, so the zero case repeats its UI writes each frame, and adshowed keeps
        // the ad coroutine to a single start. Lives below zero match no case.
        switch (lives)
        {
            case 2:
                GameObject.Find("life1").GetComponent<Image>().sprite = baby;
                break;
            case 1:
                GameObject.Find("life2").GetComponent<Image>().sprite = baby;
                break;
            case 0:
                GameObject.Find("life3").GetComponent<Image>().sprite = baby;
                GameObject.Find("dead").transform.localScale = new Vector3(1, 1, 1);

                // Same mapping as onbackbtn: values other than 2 to 5, including a missing key,
                // fall to player1.
                switch (PlayerPrefs.GetInt("Choice1"))
                {
                    case 2:
                        player2.transform.localScale = new Vector3(0f, 0f, 0f);
                        break;
                    case 3:
                        player3.transform.localScale = new Vector3(0f, 0f, 0f);
                        break;
                    case 4:
                        player4.transform.localScale = new Vector3(0f, 0f, 0f);
                        break;
                    case 5:
                        player5.transform.localScale = new Vector3(0f, 0f, 0f);
                        break;
                    default:
                        player1.transform.localScale = new Vector3(0f, 0f, 0f);
                        break;
                }

                PlayerPrefs.SetInt("murtuv", 1);
                if (!adshowed){
                    StartCoroutine(MyAd());
                    adshowed = true;
                }
                break;
        }
    }

    void OnTriggerEnter(Collider other){
        if (other.gameObject.CompareTag("pickup")){
            lives -= 1;
        }
        // Destroys whatever enters, tagged or not.
        Destroy(other.gameObject);
    }

    public void ifyes(){
        Application.Quit();
    }

    public void ifno(){
        Debug.Log("WTF");
        adshowed = false;
        SceneManager.LoadScene("beerstripPlay");
    }
    public void startmenu()
    {
        SceneManager.LoadScene("startscene");
    }

    IEnumerator MyAd(){
        // WaitForSeconds uses scaled time, so the delay stretches if Time.timeScale is lowered.
        yield return new WaitForSeconds(0.5f);
        if(Advertisement.IsReady()){
            Advertisement.Show("video");
        }
    }
}
