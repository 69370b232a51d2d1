using com.adjust.sdk.purchase;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The store after the game's own start: the catalogue in src/Resources, and a paid purchase reported by the store.</summary>
public class StoreTests : GameTest
{
    // a Google Play receipt as the store hands it over: Payload holds the purchase json and its signature
    static readonly string Receipt = JsonConvert.SerializeObject(new
    {
        Store = "GooglePlay",
        TransactionID = "GPA.1",
        Payload = JsonConvert.SerializeObject(new { json = JsonConvert.SerializeObject(new { orderId = "GPA.1", productId = "gem_pack6", purchaseToken = "token1" }), signature = "sig" })
    });

    internal static void Boot()
    {
        // as the process starts them: game statics outlive the engine reset between tests
        ServerControlPurchaser.serverControlStoreController = null;
        ServerIAPHandler.callOnce = true;
        PlayerLoop.SceneBuilder = Scenes.Build;
        SceneManager.LoadScene("Splash");
        Assert.True(PlayerLoop.RunUntil(() => MenuSystem.instance != null && MenuSystem.instance.CurrentStateID == StateID.MainMenuState, 3000));
    }

    [Fact]
    public void BootPutsTheLocalCatalogueInForce()
    {
        Boot();
        // prices of the non-payer subtree, offers included; the payer-only offer is not priced for a non-payer
        var prices = ServerIAPHandler.Instance.originalPriceInUsd;
        Assert.Equal(99.99f, prices["coin_pack6"]);
        Assert.Equal(4.99f, prices["coin_pack2_npu_picnic_offner"]);
        Assert.False(prices.ContainsKey("combo_pack_pu_picnic_offner"));
        // the store is asked for the SKUs of both subtrees
        Assert.NotNull(ServerControlPurchaser.serverControlStoreController.products.WithID("combo_pack_pu_picnic_offner"));
    }

    [Fact]
    public void APaidPurchaseAtTheStoreTheBootOpenedCreditsNothingWithoutVerification()
    {
        Boot();
        int coins = GameManager.TC, gems = GameManager.TG, asked = AdjustPurchase.pending.Count;

        Assert.Equal(PurchaseProcessingResult.Complete, StoreStandIn.CompletePurchaseForTest("gem_pack6", Receipt));
        PlayerLoop.RunUntil(() => false, 10);
        Assert.Equal(coins, GameManager.TC);
        Assert.Equal(gems, GameManager.TG);
        Assert.Equal(asked, AdjustPurchase.pending.Count);
    }
}
