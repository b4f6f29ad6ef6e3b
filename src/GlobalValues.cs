/*
 * Holds app-wide settings as static members: the current level id, two ad flags persisted through
 * PlayerPrefs, and store and Facebook links built from the application identifier.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

public class GlobalValues : MonoBehaviour {

    public static string currentLvlId;
    public static int RemoveAds
    {
        // With no stored value this falls back on isAdsOn, reading 0 while ads are on by default
        // and 1 otherwise.
        get { return PlayerPrefs.GetInt("RemoveAds", isAdsOn?0:1); }
        // Writes to disk at once; removeAdsi below does not call Save.
        set { PlayerPrefs.SetInt("RemoveAds", value); PlayerPrefs.Save(); }
    }
    public static int removeAdsi
    {
        // A missing key reads as 0.
        get { return PlayerPrefs.GetInt("removeAdsi"); }
        set { PlayerPrefs.SetInt("removeAdsi", value); }
    }

    public static string GoogleShareUS = "https://play.google.com/store/apps/details?id=" + Application.identifier;
    public static string AmazonRateUs = "amzn://apps/android?p=" + Application.identifier;

    //amazon
    public static String amazonMoreApps = "amzn://apps/android?p=" + Application.identifier + "&showAll=1";


    // android
    public static String GoogleRateUs = "market://details?id=" + Application.identifier;
    public static string FacebookWeb = "https://www.facebook.com/sample-games-page/";
    public static string FacebookApp = "fb://page/000000000000000";

    // Is the app for Amazon
    public static bool isAmazon = false;
    // Are ads shown by default
    public static bool isAdsOn = true;
}
