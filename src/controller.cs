/*
 * Moves the player sideways from device tilt, clamped to the camera view, and handles what it
 * touches. Awake derives view bounds from the orthographic camera, and spawner later reads them.
 * Update skips movement while onbackbtn reports a pause. Pickups raise the round count and the
 * saved "ScoreToMoney" total. Objects tagged "zob" reverse the steering for a while.
 */
using UnityEngine;
using UnityEngine.UI;

public class controller : MonoBehaviour {

	public int counterofbeers;
	float accel;
	float parameter = 1f;
	float vreme;
	float periodReverse = 3f;
	public Bounds bounds;
	public GameObject zap;
	public GameObject drunkPanel;
	AudioSource zapSound;
	bool isPause;
	bool minusParameter = false;
	int myScore;
	int holder;

	GameObject onbackBtnSc;
	onbackbtn onBSc;
	
	void Awake(){
		zapSound = zap.GetComponent<AudioSource>();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		counterofbeers = 0;
		// Example: size 5 on a 1080x1920 screen gives height 10 and width 5.625, centred at the
		// origin.
		float height = Camera.main.orthographicSize * 2f;
		float width = height * Screen.width / Screen.height;
		bounds = new Bounds(Vector3.zero, new Vector3(width, height, 0));

		onbackBtnSc = GameObject.Find("Main Camera");
		onBSc = onbackBtnSc.GetComponent<onbackbtn>();
	}
	
	void Update () {
		isPause = onBSc.isPuase1;
		if (!isPause) {
			accel = Input.acceleration.x;
			// A parameter of -1 mirrors the tilt direction during a reversal.
			transform.Translate (new Vector3 (-accel* Time.deltaTime * 50 * parameter, 0, 0));
			// Keeps the player half a unit inside each side edge and pins y and z, so only x
			// varies.
			transform.position = new Vector3 (Mathf.Clamp (transform.position.x, bounds.min.x + 0.5f, bounds.max.x - 0.5f), bounds.min.y + 0.9f, 19);
		}

		if (minusParameter && Time.time > vreme) {
			parameter = 1;
			minusParameter = false;                
		}
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.CompareTag ("pickup")) {
			if(PlayerPrefs.GetInt("music") == 0){
				zapSound.Play();
			}
			counterofbeers++;
			holder = PlayerPrefs.GetInt ("ScoreToMoney");
			holder++;
			PlayerPrefs.SetInt ("ScoreToMoney", holder);
		}else if (other.gameObject.CompareTag ("zob")) {
			minusParameter = true;
			parameter = -1f;
			// The reversal lasts periodReverse seconds, and another hazard restarts the timer.
			vreme = Time.time + periodReverse;
			Handheld.Vibrate ();
		}
		Destroy (other.gameObject); 
	}
}
