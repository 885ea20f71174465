/*
 * Keeps one shared AudioSource playing background music across scene loads and drives two toggle
 * buttons from saved preferences. Awake binds the button images, adopts the first instance's
 * source, then syncs playback and sprites to the "turned4" and "music" keys, where 0 means on.
 * PlayAudio flips "turned4" and starts or stops the shared source. PlayMusic flips only "music"
 * and its sprite and leaves playback alone.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioManager : MonoBehaviour
{
    public AudioClip first;
    public AudioClip second;

    public Sprite isOn;
    public Sprite isOf;
    public Sprite mIsOn;
    public Sprite mIsOf;
    public GameObject myBtn;
    public GameObject myAudio;
    public GameObject myMusic;
    Image btnImageChange;
    Image musicImageChange;

    /// <summary>
    /// Static, so the source found by the first Awake is reused by later instances, whose own
    /// myAudio is then never read.
    /// </summary>
    static AudioSource audioSource;
    /// <summary>
    /// Static flag recording that the shared source was started, so a later Awake with sound on
    /// skips calling Play again.
    /// </summary>
    static bool AudioBegin= false;
    
    void Awake()
    {
        btnImageChange = myBtn.GetComponent<Image>();
        musicImageChange = myMusic.GetComponent<Image>();
        // While no source is kept, this instance persists and picks a track: x 0 to 49 plays
        // first, 50 to 99 second.
        if (audioSource == null){
            DontDestroyOnLoad(this.gameObject);

            audioSource = myAudio.GetComponent<AudioSource>();
            int x = Random.Range(0, 100);
            if(x >= 0 && x <= 49){
                audioSource.clip = first;
            }else{
                audioSource.clip = second;
            }
        }
        // PlayerPrefs.GetInt returns 0 for a missing key, so sound starts enabled on a fresh
        // install.
        if(PlayerPrefs.GetInt("turned4") == 0){
            if(!AudioBegin){
                audioSource.Play();
            }
            AudioBegin = true;
            btnImageChange.sprite = isOn;
        }else{            
            audioSource.Stop();
            AudioBegin = false;
            btnImageChange.sprite = isOf;
        }

        if (PlayerPrefs.GetInt("music") == 0)
        {
            musicImageChange.sprite = mIsOn;
        }
        else{
            musicImageChange.sprite = mIsOf;
        }
    }

    /// <summary>
    /// This only records the choice; controller reads "music" to decide whether pickups play their
    /// sound.
    /// </summary>
    public void PlayMusic(){
        if (PlayerPrefs.GetInt("music") == 0)
        {
            PlayerPrefs.SetInt("music", 1);
            musicImageChange.sprite = mIsOf;
        }
        else
        {
            PlayerPrefs.SetInt("music", 0);
            musicImageChange.sprite = mIsOn;
        }
    }
    public void PlayAudio()
    {
        if(PlayerPrefs.GetInt("turned4") == 0)
        {
            audioSource.Stop();
            AudioBegin = false;
            PlayerPrefs.SetInt("turned4", 1);
            btnImageChange.sprite = isOf;
        }
        else
        {
            audioSource.Play();
            AudioBegin = true;
            PlayerPrefs.SetInt("turned4", 0);
            btnImageChange.sprite = isOn;
        }
    }
}
