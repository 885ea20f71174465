/*
 * Button handlers that load the play scene or open a fixed web page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Playbuttons : MonoBehaviour
{
    public void PlayButton(){
        SceneManager.LoadScene("beerstripPlay");
    }
    public void OpenURL(){
        Application.OpenURL("https://solriren.com/privPol/pullout/");
    }
}
