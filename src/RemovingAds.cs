/*
 * Holds the store's product identifiers with their coin amounts and price strings, and applies
 * completed purchases to game state. Awake publishes the instance in the static This field, which
 * the purchase callbacks read, so Awake must have run before a callback arrives. A consumable
 * completion turns an index into a product id, looks up its coin amount and hands both to
 * AddCoins, which changes only Locking fields. A non-consumable completion at index 0 hides both
 * banners and sets GlobalValues.RemoveAds to 1.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Purchasing;
using System;
using UnityEngine.UI;
using UnityEngine.Purchasing.Security;
using UnityEngine.Advertisements;
/// <summary>
/// The constructor discards its Type argument, so the attribute carries no data beyond marking a
/// method.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
  public MonoPInvokeCallbackAttribute(Type type)
  {
  }
}
public class CoinsManager : MonoBehaviour
{
    public static CoinsManager This;

    /// <summary>
    /// Entries are used by position: the dictionaries below and the completion callbacks all index
    /// this list, so reordering it changes which pack each index means.
    /// </summary>
    public static List<string> Consumeable_Ides = new List<string>
    {
        "pack1",
        "pack2",
        "pack3",
        "pack4",
        "pack5"
    };

    /// <summary>
    /// Static fields are initialized before instance field initializers run, so Consumeable_Ides is
    /// already filled when these keys are read.
    /// </summary>
    public Dictionary<string, int> CoinsRate = new Dictionary<string, int>
    {
        { Consumeable_Ides[0], 350 },
        { Consumeable_Ides[1], 750 },
        { Consumeable_Ides[2], 1500 },
        { Consumeable_Ides[3], 3000 },
        { Consumeable_Ides[4], 6000 },

    };

    public Dictionary<string, string> Price_ConsumeAble = new Dictionary<string, string>
    {
        { Consumeable_Ides[0], "0.99" },
        { Consumeable_Ides[1], "0.99" },
        { Consumeable_Ides[2], "0.99" },
        { Consumeable_Ides[3], "0.99" },
        { Consumeable_Ides[4], "2.99" },
    };


    public static List<string> NonConsumeable_Ides = new List<string>
    {
        "removeads",
    };

    public Dictionary<string, string> Price_NonConsumeAble = new Dictionary<string, string>
    {
        { NonConsumeable_Ides[0], "0.99" },
    };

    private void Awake()
    {
        // Each instance that wakes overwrites This, so the most recent one is the one the
        // callbacks use.
        This = this;
        DontDestroyOnLoad(gameObject);
    }

    public void AddCoins(int coinsToAdd, string purchaseid)
    {
        Debug.Log("COinsAdded  " + coinsToAdd);
        // Once locking is 5, no pack changes anything further. pack1 raises fillnumber by one per
        // purchase, and pack5 sets locking and fillnumber to 5. coinsToAdd is only logged.
        if (Locking.locking != 5)
        {
            if (purchaseid == "pack1")
            {

                Locking.fillnumber++;
                
            }
            if (purchaseid == "pack5")
            {

                Locking.locking = 5;
                Locking.fillnumber = 5;
            }
        }
    }

    public void OnComsumeablePurchaseComplete(int Index)
    {
        int coinsToAdd = 0;
        // Index must be 0 to 4, otherwise List indexing throws; for example, Index 4 gives
        // "pack5", whose rate is 6000.
        string Product_ID = Consumeable_Ides[Index];
        if (CoinsManager.This.CoinsRate.ContainsKey(Product_ID))
        {
            CoinsManager.This.CoinsRate.TryGetValue(Product_ID, out coinsToAdd);
            Debug.unityLogger.Log("coinsAdded " + coinsToAdd);
            CoinsManager.This.AddCoins(coinsToAdd,Product_ID);
        }
        else
        {
            Debug.unityLogger.Log("noCoinsREmoveads looks like a bug is there");

        }
    }


    public void OnNonComsumeablePurchaseComplete(int Index)
    {
        // Only index 0 ("removeads") has an effect; any other index returns without changes.
        if(Index==0)
        {
            Debug.LogWarning("ads removed");
            Ads_Script.current.HideBanner1();
            Ads_Script.current.HideBanner2();
            GlobalValues.RemoveAds = 1;    
        }
    }
}
