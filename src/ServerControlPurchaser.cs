/*
 * Sets up Unity IAP with consumable products and routes store events to other handlers.
 * Construction starts initialization only while the static controller is unset, and registers the
 * caller's SKUs followed by a fixed product list. Unity then calls OnInitialized, which stores the
 * controller and passes it to StoreCallback, or OnInitializeFailed, which passes nulls.
 * BuyProductID starts purchases once initialized. Completed purchases go to ServerIAPHandler and
 * failures to CompleteProject.Purchaser.instance.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class ServerControlPurchaser : IStoreListener
{
    /// <summary>
    /// Shared by all instances and set only on successful initialization, so later instances skip
    /// setup once one has succeeded.
    /// </summary>
    public static IStoreController serverControlStoreController;
    /// <summary>
    /// Assign before initialization finishes; it receives the controller and extensions on success,
    /// or two nulls on failure.
    /// </summary>
    public Action<IStoreController, IExtensionProvider> StoreCallback;


    public ServerControlPurchaser(params string[] sku)
    {
        if (serverControlStoreController == null)
        {
            InitializePurchasing(sku);
        }
    }

    public void InitializePurchasing(string[] sku)
    {
        if (IsInitialized())
        {
            return;
        }
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        builder.Configure<IGooglePlayConfiguration>().SetPublicKey(
            "YOUR_GOOGLE_PLAY_PUBLIC_KEY"
          );
        // Caller SKUs are added first, then the fixed IDs; every product is registered as
        // consumable.
        for (int i = 0; i < sku.Length; i++)
        {
            builder.AddProduct(sku[i], ProductType.Consumable);
        }
        builder.AddProduct("starter_v3_coin_pack1", ProductType.Consumable);
        builder.AddProduct("starter_v3_coin_pack2", ProductType.Consumable);
        builder.AddProduct("starter_v3_coin_pack3", ProductType.Consumable);
        builder.AddProduct("starter_v3_combo_pack_10", ProductType.Consumable);
        builder.AddProduct("starter_v3_combo_pack_100", ProductType.Consumable);
        builder.AddProduct("starter_v3_combo_pack_20", ProductType.Consumable);
        builder.AddProduct("starter_v3_combo_pack_5", ProductType.Consumable);
        builder.AddProduct("starter_v3_gem_pack2", ProductType.Consumable);
        builder.AddProduct("starter_v3_gem_pack3", ProductType.Consumable);
        builder.AddProduct("starter_v3_gem_pack5", ProductType.Consumable);
        // Initialization is asynchronous; its result arrives through OnInitialized or
        // OnInitializeFailed on this instance.
        UnityPurchasing.Initialize(this, builder);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        serverControlStoreController = controller;
        if (StoreCallback != null)
        {
            StoreCallback(controller, extensions);
        }
    }


    public void OnInitializeFailed(InitializationFailureReason error)
    {
        if (StoreCallback != null)
        {
            // Both nulls mark failure, so the callback must check for them before use.
            StoreCallback(null, null);
        }
    }

    public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
    {
        CompleteProject.Purchaser.instance.OnPurchaseFailed(i, p);
    }

    /// <summary>
    /// Validation of purchase when in app purchase is completed from the delegate event trigger.
    /// </summary>
    /// <param name="e">E.</param>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
    {
        ServerIAPHandler.Instance.InvokePurhcaseCompleted(e);
        // Complete tells Unity IAP that the purchase needs no further confirmation.
        return PurchaseProcessingResult.Complete;
    }

    public bool IsInitialized()
    {
        return serverControlStoreController != null;
    }

    public void BuyProductID(string productId)
    {
        //If Purchasing has been initialized then...
        if (IsInitialized())
        {
            Product product = serverControlStoreController.products.WithID(productId);
            // An unknown ID gives null, and products the store marks unavailable are skipped;
            // either way nothing starts.
            if (product != null && product.availableToPurchase)
            {
                serverControlStoreController.InitiatePurchase(product);
                // Sent once the purchase is started, not when it succeeds.
                AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.iap_dia_transaction_initated);
			    

            }
            else
            {
            }
        }
        else
        {
        }
    }
}
