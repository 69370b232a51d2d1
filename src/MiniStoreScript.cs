using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The mini store: a two-pack popup offered when coins or gems run short. Its texts and its two
/// packs (iapMSData in the server-controlled catalogue) are set by Purchaser from the catalogue; a
/// tap buys the pack through Purchaser. When the store is not initialised yet, the tapped pack is
/// kept in valToBuy and Purchaser buys it once initialised. The coins and gems of the pack are
/// credited by InAppPurchaseScript (PackRequested.combo_pack_cms_5 / _10) after the purchase has
/// been verified, which then calls ProcessComplete.
/// </summary>
public class MiniStoreScript : MonoBehaviour
{
    public static MiniStoreScript instance;

    /// <summary>
    /// Pack index waiting for the store to initialise, -1 when none.
    /// </summary>
    public static int valToBuy = -1;

    public static int coinsOne;
    public static int gemsOne;
    public static int coinsTwo;
    public static int gemsTwo;

    public GameObject miniStorePanel;
    public Text titleText;
    public Text subTitleText;
    public Text infoText;
    public Text lableOneText;
    public Text lableTwoText;
    public Text priceOneText;
    public Text priceTwoText;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Reads the two packs from the catalogue: reward times multiplier plus the offer extra, the
    /// same sum the catalogue handler uses for every pack.
    /// </summary>
    void ReadPacks()
    {
        if (string.IsNullOrEmpty(ServerIAPHandler.serverControlJSONData))
            return;
        JSONNode node = JSON.Parse(ServerIAPHandler.serverControlJSONData);
        if (node == null || node["iapMSData"] == null || node["iapMSData"].Count < 2)
            return;

        coinsOne = Reward(node["iapMSData"][0], "coinRewarded", "offerCoinRewarded");
        gemsOne = Reward(node["iapMSData"][0], "gemRewarded", "offerGemRewarded");
        coinsTwo = Reward(node["iapMSData"][1], "coinRewarded", "offerCoinRewarded");
        gemsTwo = Reward(node["iapMSData"][1], "gemRewarded", "offerGemRewarded");
    }

    static int Reward(JSONNode pack, string rewardKey, string extraKey)
    {
        return IAPMenuUIElements.ToInt(pack[rewardKey]) * IAPMenuUIElements.ToInt(pack["offerMultipier"]) + IAPMenuUIElements.ToInt(pack[extraKey]);
    }

    public void DisplayMiniStore()
    {
        ReadPacks();

        if (CompleteProject.Purchaser.IsInitialized())
        {
            SetPrice(priceOneText, CompleteProject.Purchaser.Mini_Store_1);
            SetPrice(priceTwoText, CompleteProject.Purchaser.Mini_Store_2);
        }

        MenuSystem.instance.miniStoreOuterBG.SetActive(true);
        if (miniStorePanel != null)
            miniStorePanel.SetActive(true);
        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
    }

    static void SetPrice(Text label, string sku)
    {
        if (label == null)
            return;
        UnityEngine.Purchasing.Product product = CompleteProject.Purchaser.storeController.products.WithID(sku);
        if (product != null)
            label.text = product.metadata.localizedPriceString;
    }

    /// <summary>
    /// Buy button of pack index (0 or 1).
    /// </summary>
    public void OnPurchase(int index)
    {
        if (!MenuSystem.CheckInternetConnection())
        {
            valToBuy = -1;
            MainMenuState.instance.ShowNoInternetPopup();
            return;
        }

        string sku = index == 0 ? CompleteProject.Purchaser.Mini_Store_1 : CompleteProject.Purchaser.Mini_Store_2;
        if (CompleteProject.Purchaser.IsInitialized())
        {
            valToBuy = -1;
            CompleteProject.Purchaser.instance.BuyConsumable(sku);
        }
        else
        {
            valToBuy = index;
            CompleteProject.Purchaser.instance.InitializePurchasing();
        }
    }

    /// <summary>
    /// The store reported pack index as bought; its reward is credited once verified.
    /// </summary>
    public void PurchaseSuccess(int index, string sku)
    {
        InAppPurchaseScript.instance.VerifyPurchase(index == 0 ? PackRequested.combo_pack_cms_5 : PackRequested.combo_pack_cms_10, sku);
    }

    /// <summary>
    /// The pack was credited: the mini store closes and the HUD shows the new totals.
    /// </summary>
    public void ProcessComplete()
    {
        if (miniStorePanel != null)
            miniStorePanel.SetActive(false);
        MenuSystem.instance.miniStoreOuterBG.SetActive(false);
        MainMenuState.instance.UpdateTreasury();
    }
}
