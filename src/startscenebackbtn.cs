/*
 * Shows a panel named "onbackbtn" when Escape is released, by setting its scale to one. Its public
 * methods hide it again, load "startscene" or quit the application.
 */
using UnityEngine;
using  UnityEngine.SceneManagement;
public class startscenebackbtn : MonoBehaviour 
{
	
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			GameObject.Find("onbackbtn").transform.localScale = new Vector3(1f,1f,1f);
		}
	}
	public void resume()
	{
		// Hiding by zero scale keeps the object active, so GameObject.Find can still locate it by
		// name on the next Escape.
		GameObject.Find("onbackbtn").transform.localScale = new Vector3(0f,0f,0f);
	}
	public void startmenu()
	{
		SceneManager.LoadScene("startscene");
	}
	public void quit()
	{
		Application.Quit();
	}
}
