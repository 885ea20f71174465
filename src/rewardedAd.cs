/*
 * Runs a rewarded video button with a cooldown stored as a date string under "plus121". Until the
 * ad has been used once ("clicked1"), Awake resets the unlock time to now. Update locks or unlocks
 * the button each frame by comparing the clock to that time. ShowAd moves the unlock time five
 * minutes ahead before showing the ad. A finished view adds 20 to "ScoreToMoney" and shows the new
 * total.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;

public class rewardedAd : MonoBehaviour
{
    public GameObject rusure;
    public GameObject addBtn;
    public Sprite locked;
    public Sprite unlocked;
    Image addBtnImg;
    public Text money;
    int lev;

    string currDate;
    string plusTwelveHours;

    void Awake(){
        addBtnImg = addBtn.GetComponent<Image>();

        if(PlayerPrefs.GetInt("clicked1") != 1){
            // Before the first use the unlock time is now, so the button opens at once.
            PlayerPrefs.SetString("plus121", System.DateTime.Now.ToString());
        }
    }

    void Update(){
        currDate = System.DateTime.Now.ToString();

        // Both times round-trip through DateTime.ToString and Convert.ToDateTime in the current
        // culture, so comparisons work to whole seconds.
        if(Convert.ToDateTime(currDate) < Convert.ToDateTime(PlayerPrefs.GetString("plus121"))){
            addBtnImg.sprite = locked;
            addBtn.GetComponent<Button>().interactable = false;
        }else{
            addBtnImg.sprite = unlocked;
            addBtn.GetComponent<Button>().interactable = true;
        }
    }

    public void ShowRUSURE(){
        rusure.transform.localScale = new Vector3(1, 1, 1);
    }
    public void HideRUSURE(){
        rusure.transform.localScale = new Vector3(0, 0, 0);
    }

    public void ShowAd(){
        // currDate is set in Update, so this needs an Update to have run first.
        if(Convert.ToDateTime(currDate) >= Convert.ToDateTime(PlayerPrefs.GetString("plus121"))){
            PlayerPrefs.SetInt("clicked1", 1);
            // The cooldown starts on the press itself, even when no ad is ready or the ad is
            // skipped.
            PlayerPrefs.SetString("plus121", (System.DateTime.Now.AddMinutes(5)).ToString());
            if(Advertisement.IsReady()){
            Advertisement.Show("rewardedVideo",new ShowOptions(){resultCallback = HandleAdResult});
            }
        }
    }

    private void HandleAdResult(ShowResult result){
        // Only Finished pays out; for example, a saved 35 becomes 55.
        if(result != ShowResult.Finished){
        }else{
            lev = PlayerPrefs.GetInt("ScoreToMoney");
            lev += 20;

            PlayerPrefs.SetInt("ScoreToMoney", lev);

            money.text = lev.ToString();
        }
    }
}
