/*
 * Handles scene navigation, full-screen and rewarded ads, in-app purchase buttons, and a rating
 * prompt. Most navigation shows an ad before loading. A PlayerPrefs counter under "count" goes up
 * whenever build-index scene 3 or 4 starts, and on the fourth time it opens the rating panel.
 * Update sends Escape to the previous build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class scenecontroller : MonoBehaviour
{
    private int sceneno;
    public GameObject setting;
    public GameObject panel;
    public GameObject shop;
    public static int count
    {
        get { return PlayerPrefs.GetInt("count"); }
        set { PlayerPrefs.SetInt("count", value); }
    }
    // Start is called before the first frame update
    void Start()
    {
        // Both scenes share one counter: visits to 3, 4, 3 and 4 reach 4 and open the panel.
        if (SceneManager.GetActiveScene().buildIndex == 3)
        {
            count++;
            Debug.Log(count);
            rate();
        }
        if (SceneManager.GetActiveScene().buildIndex == 4)
        {
            count++;
            Debug.Log(count);
            rate();
        }
    }
    private void Update()
    {
        back();
    }

    
    
    public void fighting()
    {
        showads();
        // LoadScene completes on a later frame, so homescripte.count is still assigned before
        // scene 2 starts. This method writes 1 and fightingcpu writes 2.
        SceneManager.LoadScene(2);
        homescripte.count = 1;
        
    }
    public void fightingcpu()
    {
        showads();

        SceneManager.LoadScene(2);
        homescripte.count = 2;
    }
    public void morethumbs()
    {
        showads();
        SceneManager.LoadScene("MoreThumbs");
    }
    public void home()
    {
        showads();
        SceneManager.LoadScene("Home");
    }

    public  void showads()
    {
        Ads_Script.current.ShowFullScreenAd();
    }
    public void removeads()
    {
        UnityInAppsIntegration.THIS.PurchaseThisProduct("removeads");

    }
    public void pack1()
    {
        UnityInAppsIntegration.THIS.PurchaseThisProduct("pack1");
    }
    public void pack5()
    {
        UnityInAppsIntegration.THIS.PurchaseThisProduct("pack5");
    }
    public void restorepur()
    {
        UnityInAppsIntegration.THIS.RestorePurchases();
    }
    public void RewardVideoAd()
    {
        // Each reward adds 0.2, capped at 1, so five rewards fill the coin from 0. The cap keeps
        // it from going past 1, the value that Locking and figthing compare against.
        fightcpu.coinamount = Mathf.Min(fightcpu.coinamount + 0.2f, 1);
    }

    public void ShowVideoAd()
    {
        if (Ads_Script.current.canShowRewardedVideoAd())
        {
            // Subscribes just before showing. rewardedEvent removes itself after its callback, so
            // repeated shows don't stack handlers.
            GoogleMobileAdsDemoScript.VideoDone += rewardedEvent;
            Ads_Script.current.ShowRewardedVideoAd();


        }
        else
        {
        }

    }

    public void rewardedEvent(bool isdone)
    {
        Debug.Log("Nothing to show!!!");
        if (isdone)
        {
            RewardVideoAd();
        }
        GoogleMobileAdsDemoScript.VideoDone -= rewardedEvent;
    }
    /// <summary>
    /// Resets the counter when the panel opens, so the prompt comes back after four more visits.
    /// ratelater also resets it.
    /// </summary>
    void rate()
    {
        if (count == 4)
        {
            panel.SetActive(true);
            count = 0;
        }
    }
    public void ratelater()
    {
        panel.SetActive(false);
        count = 0;
    }
    void back()
    {
        sceneno = SceneManager.GetActiveScene().buildIndex;
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape loads the scene one build index below the current one.
            SceneManager.LoadScene(sceneno - 1);
        }
    }
    public void reloadscene()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    
    public void settingon()
    {
        setting.SetActive(true);
    }
    public void settingoff()
    {
        setting.SetActive(false);
    }
    public void shopon()
    {
        shop.SetActive(true);
    }
    public void shopoff()
    {
        shop.SetActive(false);
    }
}
