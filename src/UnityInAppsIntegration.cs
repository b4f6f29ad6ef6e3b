/*
 * Registers each id in CoinsManager's consumable and non-consumable lists with Unity IAP and keeps
 * the controller and extensions the store returns in OnInitialized. Until that call, purchase and
 * restore requests are only logged. ProcessPurchase always answers Complete, so a product id found
 * in neither list is completed with no callback.
 */
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Connects the store to CoinsManager: each processed purchase hands its product's position in
/// CoinsManager's id lists to the matching callback.
/// </summary>
public class UnityInAppsIntegration : MonoBehaviour, IStoreListener
{
    public static UnityInAppsIntegration THIS;

    private IStoreController controller;
    private IExtensionProvider extensions;

    void Awake()
    {
        THIS = this;
    }

    void Start()
    {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        // The lists are read once here; ids added later are not registered with the store.
        foreach (string id in CoinsManager.Consumeable_Ides)
        {
            builder.AddProduct(id, ProductType.Consumable);
        }
        foreach (string id in CoinsManager.NonConsumeable_Ides)
        {
            builder.AddProduct(id, ProductType.NonConsumable);
        }
        UnityPurchasing.Initialize(this, builder);
    }

    public void PurchaseThisProduct(string productId)
    {
        if (controller == null)
        {
            Debug.Log("store not initialized");
            return;
        }
        Product product = controller.products.WithID(productId);
        if (product != null)
        {
            controller.InitiatePurchase(product);
        }
        else
        {
            Debug.Log("no product " + productId);
        }
    }

    public void RestorePurchases()
    {
        if (extensions == null)
        {
            Debug.Log("store not initialized");
            return;
        }
        // Restore goes through the Apple extension and logs only the result it reports.
        extensions.GetExtension<IAppleExtensions>().RestoreTransactions(result => Debug.Log("restore " + result));
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        this.controller = controller;
        this.extensions = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("store initialize failed " + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        string id = e.purchasedProduct.definition.id;
        // Contains is tested before IndexOf, so the index passed on is never -1; an id in both
        // lists counts as consumable.
        if (CoinsManager.Consumeable_Ides.Contains(id))
        {
            // CoinsManager.This must already be set, which it is when both scripts sit on the same
            // ads object.
            CoinsManager.This.OnComsumeablePurchaseComplete(CoinsManager.Consumeable_Ides.IndexOf(id));
        }
        else if (CoinsManager.NonConsumeable_Ides.Contains(id))
        {
            CoinsManager.This.OnNonComsumeablePurchaseComplete(CoinsManager.NonConsumeable_Ides.IndexOf(id));
        }
        // Complete tells the store the purchase is handled and need not be delivered again.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log("purchase of " + product.definition.id + " failed: " + failureReason);
    }
}
