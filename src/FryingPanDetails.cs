using UnityEngine;

/// <summary>
/// One pan (or grill) on a kitchen counter. The kitchen puts a raw ingredient on it, names the
/// pan's first child "&lt;Name&gt;_Cooking" (or "&lt;Name&gt;Cooking") and calls startNow. Like PizzaOven, the pan then counts
/// whole seconds: after the appliance's preparation time the item is renamed with cookedSuffix
/// and gets its cooked sprite, and after Global.dishBurnTime more seconds it is renamed with
/// burntSuffix and gets its burnt sprite. The kitchens tell the states apart by these names.
/// </summary>
public class FryingPanDetails : MonoBehaviour
{
    public bool isEmpty = true;
    public bool isUnlocked = true;
    /// <summary>
    /// Set by the kitchen while the pan's item is being dragged; the timer still runs.
    /// </summary>
    public bool isIngredientInHand;

    /// <summary>
    /// Index of this pan's appliance in UpgradeManager.applianceUpgradePerCity[city]; its
    /// preprationTime at the current upgrade level is the cooking time in seconds.
    /// </summary>
    public int applianceIndex;
    /// <summary>
    /// Index of the cooked ingredient in UpgradeManager.ingredientUpgardePerCity[city]; its
    /// upgrade level picks the cooked and burnt sprites.
    /// </summary>
    public int ingredientIndex;

    public string cookedSuffix = "_Cooked";
    public string burntSuffix = "_Burnt";
    public string readySuffix = "Ready";

    public Sprite[] cookedSprites;
    public Sprite[] burntSprites;
    public Sprite[] meltedSprites;

    public ParticleSystem friedParticle;
    public ParticleSystem burntParticle;

    static readonly System.Collections.Generic.Dictionary<InGameBoardingIDs, InGameBoardingIDs> stepAfterCooking = new System.Collections.Generic.Dictionary<InGameBoardingIDs, InGameBoardingIDs>
    {
        [InGameBoardingIDs.sauceWillNeedSomeTimeMsg] = InGameBoardingIDs.tapNPourRedSauceMsg,
        [InGameBoardingIDs.porkChopCooking] = InGameBoardingIDs.tapOnPlate,
        [InGameBoardingIDs.waitForStarSteakToCook] = InGameBoardingIDs.tapOnSpacePlate,
        [InGameBoardingIDs.waitForNoodlesToBoil] = InGameBoardingIDs.tapOnBrothPot,
        [InGameBoardingIDs.WaitUntilItIsRoasted] = InGameBoardingIDs.TapHereOnPlate,
        [InGameBoardingIDs.ItWillBeCookedInFewSeconds] = InGameBoardingIDs.GratedPotatoIsReadyNowWeCanPutCheese,
    };

    Transform item;
    string itemBaseName = string.Empty;
    string spriteKey = string.Empty;
    bool cooking;
    bool cooked;
    int counter;
    float startTime;

    public bool IsEmpty
    {
        get { return isEmpty; }
        set { isEmpty = value; }
    }

    public bool IsUnlocked
    {
        get { return isUnlocked; }
        set { isUnlocked = value; }
    }

    Transform Item
    {
        get
        {
            if (item == null)
            {
                item = transform.Find("Item");
                if (item == null && transform.childCount > 0)
                    item = transform.GetChild(0);
            }
            return item;
        }
    }

    /// <summary>
    /// Starts cooking what the kitchen has just put on the pan.
    /// </summary>
    public void startNow()
    {
        isEmpty = false;
        cooking = true;
        cooked = false;
        counter = 0;
        startTime = Time.time;
        Item.gameObject.SetActive(true);
        SetItemCollider(false);
        PlayParticle(friedParticle, true);
        PlayParticle(burntParticle, false);
    }

    /// <summary>
    /// Grills the sandwich whose product sprite key is spriteName. The product data has already
    /// been copied onto the pan's Item; when grilling is done the Item is marked prepared.
    /// </summary>
    public void StartSandwichGrill(string spriteName)
    {
        spriteKey = spriteName;
        Item.gameObject.SetActive(true);
        SpriteRenderer sr = Item.GetComponent<SpriteRenderer>();
        if (sr != null)
            sr.enabled = true;
        startNow();
    }

    /// <summary>
    /// Cheese dropped on a cooked item (the rösti) melts on it: the item becomes ready
    /// (&lt;Name&gt;Ready) and the burn count starts again from now; the rösti lesson then asks for a plate.
    /// </summary>
    public void MeltCheese()
    {
        if (!cooked)
            return;
        Item.name = itemBaseName + readySuffix;
        SetSprite(meltedSprites);
        counter = 0;
        startTime = Time.time;
        if (OnBoarding.instance != null && OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.PlaceCheeseHere)
        {
            OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.PlaceCheeseHere);
            OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.PlacePlateHere);
        }
    }

    void Update()
    {
        if (!cooking)
            return;

        // One tick per whole second, as in PizzaOven.
        if (startTime + 1 > Time.time)
            return;
        startTime = Time.time;
        counter++;

        if (!cooked)
        {
            if (counter >= CookingTime())
            {
                cooked = true;
                counter = 0;
                // The kitchen names the item "<Name>_Cooking" or "<Name>Cooking" right after calling startNow, so the
                // name is read here, when cooking is done.
                // A sandwich grill keeps its "Item" name, as the kitchen finds the grilled product
                // by it.
                itemBaseName = Item.name.Replace("Cooking", string.Empty).TrimEnd('_');
                if (string.IsNullOrEmpty(spriteKey))
                    Item.name = StateName("_Cooked", cookedSuffix);
                SetSprite(cookedSprites);
                SetItemCollider(true);
                if (Global.cityID == 7)
                    BreakfastKitchenManager.instance.PanItemDone(transform, false);
                ProductManager product = Item.GetComponent<ProductManager>();
                if (product != null)
                {
                    product.isItemPrepared = true;
                    if (!string.IsNullOrEmpty(spriteKey))
                        product.spriteName = spriteKey;
                }
                PlayParticle(friedParticle, false);
                if (MenuSystem.instance != null && MenuSystem.instance.CurrentStateID == StateID.InGameState)
                    SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PREPARED);
                // a tutorial's wait for the cooking ends when it is cooked: the pasta sauce is poured next, the BBQ pork chop
                // and Space street's star steak want a plate, Ramen street's noodles a bowl of broth, Alpine street's sausage a plate
                // and its rösti the cheese
                if (OnBoarding.instance != null && OnBoarding.instance.onBoardingPlaying && stepAfterCooking.TryGetValue(OnBoarding.instance.currentBoardingID, out InGameBoardingIDs next))
                {
                    OnBoarding.instance.HideInGameOnBoarding(OnBoarding.instance.currentBoardingID);
                    OnBoarding.instance.DisplayInGameOnBoarding(next);
                }
            }
        }
        else if (counter >= Global.dishBurnTime)
        {
            cooking = false;
            if (string.IsNullOrEmpty(spriteKey))
                Item.name = StateName("_Burn", burntSuffix);
            SetSprite(burntSprites);
            if (Global.cityID == 7)
                BreakfastKitchenManager.instance.PanItemDone(transform, true);
            PlayParticle(burntParticle, true);
            if (GameManager.canGoInside)
            {
                Global.totalNoOfDishesBurned++;
                Global.isDishBurned = true;
                Global.noOfLevelClearedWithoutBurningDishInARow = 0;
            }
            GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.burn100Dishes);
        }
    }

    /// <summary>
    /// The item's name in its new state. Pasta street names its raw sauce "Ingredient&lt;n&gt;_Raw&lt;level&gt;Cooking"
    /// (white sauce "..._0Cooking") and looks for "Ingredient&lt;n&gt;_Cooked&lt;level&gt;" (white sauce with "_&lt;appliance
    /// level&gt;" after it), "_Burn" once burnt, at the current upgrade levels; other kitchens add the suffix.
    /// </summary>
    string StateName(string pastaState, string suffix)
    {
        if (!itemBaseName.StartsWith("Ingredient") || !itemBaseName.Contains("_Raw"))
            return itemBaseName + suffix;
        string name = "Ingredient" + ingredientIndex + pastaState + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientIndex].upgradeLevel;
        return itemBaseName.EndsWith("_0") ? name + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[applianceIndex].upgradeLevel : name;
    }

    int CookingTime()
    {
        ApplianceUpgrade a = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[applianceIndex];
        return a.preprationTime[a.upgradeLevel];
    }

    void SetSprite(Sprite[] sprites)
    {
        if (sprites == null || sprites.Length == 0)
            return;
        int level = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[ingredientIndex].upgradeLevel;
        SpriteRenderer sr = Item.GetComponent<SpriteRenderer>();
        if (sr != null)
            sr.sprite = sprites[Mathf.Clamp(level, 0, sprites.Length - 1)];
    }

    void SetItemCollider(bool on)
    {
        BoxCollider box = Item.GetComponent<BoxCollider>();
        if (box != null)
            box.enabled = on;
    }

    void PlayParticle(ParticleSystem particle, bool on)
    {
        if (particle == null)
            return;
        particle.gameObject.SetActive(on);
        if (on)
            particle.Play();
        else
            particle.Stop();
    }

    /// <summary>
    /// The cooked item was served or plated: the pan is empty again.
    /// </summary>
    public void ResetAfterPuttingInRightPlace()
    {
        isEmpty = true;
        isIngredientInHand = false;
        cooking = false;
        cooked = false;
        counter = 0;
        spriteKey = string.Empty;
        SpriteRenderer sr = Item.GetComponent<SpriteRenderer>();
        if (sr != null)
            sr.sprite = null;
        ProductManager product = Item.GetComponent<ProductManager>();
        if (product != null)
            product.isItemPrepared = false;
        SetItemCollider(false);
        Item.gameObject.SetActive(false);
        PlayParticle(friedParticle, false);
        PlayParticle(burntParticle, false);
    }

    /// <summary>
    /// The item was dropped somewhere it does not belong and goes back on the pan as it was.
    /// </summary>
    public void ResetAfterPuttingInWrongPlace()
    {
        isIngredientInHand = false;
        Item.gameObject.SetActive(true);
        SpriteRenderer sr = Item.GetComponent<SpriteRenderer>();
        if (sr != null)
            sr.enabled = true;
    }
}
