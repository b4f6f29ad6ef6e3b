/*
 * Creates one persistent copy of the instance prefab, on the first Awake only, and reports which
 * kind of ad Ads_Script has ready.
 */
using UnityEngine;
using sdkbox;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

class Adsstater  : MonoBehaviour
{

    public GameObject instance;
    static bool first;
    void Awake()
    {
        if (first == false)
        {
            first = true;
            DontDestroyOnLoad(Instantiate(instance));
        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Returns 1 when a video is loaded, otherwise 2 when an interstitial is ready, otherwise 0.
    /// </summary>
    public static int GoogleAdAviableAdTest()
    {
        if (Ads_Script.current.ads.checkIsVideoLoaded())
        {
            return 1;
        }
        else if (Ads_Script.current.ads.isInterReady())
        {
            return 2;
        }
        return 0;
    }

}
