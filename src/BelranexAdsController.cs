/*
 * Polls PlayerPrefs every two seconds and shows a Unity Ads "video" once "adcount" exceeds 6, or a
 * "rewardedVideo" when "showreward" is 1. Each show first initializes the SDK if needed and waits
 * for its placement to be ready. The video callback clears normalAdPending and resets the count,
 * while the rewarded callback calls makeReward on the game manager.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

public class BelranexAdsController : MonoBehaviour 
{
    public string advertisementID = "YOUR_GAME_ID";
    bool normalAdPending;
    
    // Use this for initialization
    void Start () 
    {
        // Keeps the object, and so the polling coroutine, alive across scene loads.
        DontDestroyOnLoad(this);
        StartCoroutine(adsCheckRoutine());
    }

    private void InitializeAdvertisements()
    {

        Advertisement.Initialize(advertisementID);
        print("Advertisement module is initialized with ID: " + advertisementID);

    }



    IEnumerator adsCheckRoutine()
    {
        while(true)
        {
            // The counter is reset only in normalCallback; until then no second ad is requested.
            if(PlayerPrefs.GetInt("adcount") > 6 && !normalAdPending)
            {
                print("SHOW");
                showNormalAd();
            }
            
            if(PlayerPrefs.GetInt("showreward") == 1)
            {
                showRewardedAd();
                // Cleared right after the coroutine starts, so one request starts one rewarded
                // show even though the ad appears later.
                PlayerPrefs.SetInt("showreward", 0);
            }

            yield return new WaitForSeconds(2);
        }
    }

    // Update is called once per frame
    void Update () 
    {

    }


    public void showRewardedAd()
    {
        StartCoroutine(doRewardedAd());
    }

    public void showNormalAd()
    {
        // Set before the coroutine starts, so the next poll two seconds later already sees the
        // request pending.
        normalAdPending = true;
        StartCoroutine(doNormalAd());
    }



    IEnumerator doNormalAd()
    {
        // Initialize is called again each second until the SDK reports itself initialized.
        while (!Advertisement.isInitialized)
        {

            print("Advertisement not initialized... Doing now...");
            InitializeAdvertisements();
            yield return new WaitForSeconds(1.0f);

        }
        while (!Advertisement.IsReady("video"))
        {
            yield return new WaitForSeconds(1.0f);
        }

        ShowOptions thisOptions = new ShowOptions();
        thisOptions.resultCallback = normalCallback;

        Advertisement.Show("video", thisOptions);
    }

    void normalCallback(ShowResult result)
    {
        normalAdPending = false;
        PlayerPrefs.SetInt("adcount", 0);
    }

    IEnumerator doRewardedAd()
    {

        while (!Advertisement.isInitialized)
        {

            print("Advertisement not initialized... Doing now...");
            InitializeAdvertisements();
            yield return new WaitForSeconds(1.0f);

        }
        while (!Advertisement.IsReady("rewardedVideo"))
        {
            yield return new WaitForSeconds(1.0f);
        }

        ShowOptions thisOptions = new ShowOptions();
        thisOptions.resultCallback = rewardedCallback;

        Advertisement.Show("rewardedVideo", thisOptions);
    }

    void rewardedCallback(ShowResult result)
    {


                // Runs for every ShowResult, including skipped or failed, so the reward does not
                // depend on the outcome.
                Velrotra_linkDots.GameManager.instance.makeReward();




     
    }

}
