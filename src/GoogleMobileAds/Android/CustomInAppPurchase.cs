/*
 * Wraps a Java purchase object for C# callers. Each property read or method call is forwarded by
 * method name through AndroidJavaObject.Call, and the wrapper keeps no state beyond that one
 * reference.
 */
using GoogleMobileAds.Api;
using UnityEngine;
namespace GoogleMobileAds.Android
{
    // Interface between Java CustomInAppPurchase implementation and C#.
    internal class CustomInAppPurchase : ICustomInAppPurchase
    {
        private AndroidJavaObject purchase;

        public CustomInAppPurchase(AndroidJavaObject purchase)
        {
            this.purchase = purchase;
        }

        public string ProductId
        {
            get
            {
                return purchase.Call<string>("getProductId");
            }
        }

        public void RecordResolution(PurchaseResolutionType resolution)
        {
            // The enum is cast to int, so the Java method receives the enum's underlying integer
            // value rather than its name.
            purchase.Call("recordResolution", (int)resolution);
        }
    }
}
