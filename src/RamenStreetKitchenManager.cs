/*
 * Sets up the ramen street kitchen from the current city's upgrade levels and the level being
 * played. Awake publishes the instance. Start first raises the Global unlock flags in
 * CheckForItemUnlocking, then runs StartGameplay, which reads those flags and UpgradeManager's
 * per-city appliance, ingredient and product entries. From them it turns on stations, picks
 * sprites by upgrade level, sets product prices and XP, and ends with a sprite refresh pass. While
 * enabled, a small per-frame hook runs through MenuSystem.OnUpdate, and Unity's own Update watches
 * for a finished gyoza batch to fill the plates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class RamenStreetKitchenManager : MonoBehaviour
{
    void Awake()
    {
        // StartGameplay reaches the takoyaki manager through instance, so this assignment must
        // happen before Start. A later manager's Awake replaces it.
        instance = this;
    }

    /// <summary>
    /// Unlocks what the level being played has reached, then sets the kitchen up for it.
    /// </summary>
    void Start()
    {
        // The order matters: StartGameplay gates each optional station on the Global unlock flags,
        // so they must be raised first for this level.
        CheckForItemUnlocking(Global.levelNumber);
        StartGameplay();
    }

    // The per-frame work runs from MenuSystem.OnUpdate, as for the customers and the ovens.
    void OnEnable()
    {
        MenuSystem.OnUpdate += RamenStreetKitchenManagerUpdate;
    }

    void OnDisable()
    {
        // Removing the handler here pairs with the subscription in OnEnable. A disabled manager is
        // then not called each frame, and re-enabling adds the handler only once.
        MenuSystem.OnUpdate -= RamenStreetKitchenManagerUpdate;
    }

    /// <summary>
    /// Builds the kitchen from the saved upgrades. Going by the section notes, appliance index 0 is
    /// the frying pan, 1 the slab, 3 the tray and 6 the appetizer lights. Every sprite and chunk
    /// array is indexed by an upgrade level, so each needs an entry for every reachable level. Most
    /// loops only switch objects on and never off, so the scene must start in its locked state.
    /// </summary>
    public void StartGameplay()
    {
        PlayerExperience.CalculatePlayerExperience();

        // The red and green lights go to the positions stored for the takoyaki appliance's current
        // level. This happens whether or not takoyaki is unlocked.
        instance.takoyakiManager.redLight.transform.position = instance.takoyakiManager.appetizerApplianceLightPos[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].upgradeLevel].redLight.position;
        instance.takoyakiManager.greenLight.transform.position = instance.takoyakiManager.appetizerApplianceLightPos[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].upgradeLevel].greenLight.position;

        //Slab
        ApplianceUpgrade applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1];
        // Capacity is read at the current level. For example, capacity {2,3,4} at level 1 opens
        // slabs 0–2, so slab and slabLock need at least that many entries.
        int capacity = applianceUpgrade.capacity[applianceUpgrade.upgradeLevel];
        for (int i = 0; i < capacity; i++)
        {
            slab[i].gameObject.SetActive(true);
            slab[i].gameObject.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            slabLock[i].SetActive(false);
            // Each open slab shows the ramen pot sprite for the slab's own upgrade level.
            slab[i].GetComponent<SpriteRenderer>().sprite = ramenPotSprites[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel];
            slab[i].GetComponent<SpriteRenderer>().enabled = true;
        }

        //Takoyaki plate
        for (int i = 0; i < 3; i++)
        {
            // The count is fixed at three, so takoyakiPlate and gyozaPlate need at least three
            // entries. When takoyaki is unlocked, the plate's own sprite is replaced later by
            // takoyakiSprites.
            takoyakiPlate[i].GetComponent<SpriteRenderer>().sprite = TakoyakiPlateSprite[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[9].upgradeLevel];
            takoyakiPlate[i].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = noriSpritesFortakoyaki[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel];

            gyozaPlate[i].GetComponent<SpriteRenderer>().sprite = gyozaSprites[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel];
            gyozaPlate[i].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = kombuchaTeaDeliverySprite[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel];
        }

        //Tray
        applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
        // Trays follow the same pattern as slabs: each index below the current capacity is shown,
        // made opaque and has its lock hidden.
        capacity = applianceUpgrade.capacity[applianceUpgrade.upgradeLevel];
        for (int i = 0; i < capacity; i++)
        {
            tray[i].gameObject.SetActive(true);
            tray[i].gameObject.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
            trayLock[i].SetActive(false);
        }
        for (int i = 0; i < 2; i++)
        {
            // Tray 0 takes the left-hand sprite set and tray 1 the right-hand set. The loop below
            // over every tray applies the same choice again.
            if (i == 0)
                tray[i].GetComponent<SpriteRenderer>().sprite = TraySprite[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel];
            else
                tray[i].GetComponent<SpriteRenderer>().sprite = TraySpriteRight[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel];
        }

        //Frying Pan
        applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[0];
        // The frying pan capacity opens pans and hides their locks in index order.
        capacity = applianceUpgrade.capacity[applianceUpgrade.upgradeLevel];
        for (int i = 0; i < capacity; i++)
        {
            fryingPan[i].gameObject.SetActive(true);
            fryingPanLock[i].gameObject.SetActive(false);
        }

        // Dispensers exist only once kombucha tea is unlocked. Each one up to appliance 4's
        // capacity is shown, registered through SetMainBeverageDispenser, and given the sprite for
        // its level.
        if (!Global.RamenKombuchaTeaUnlock.Equals(0))
        {
            applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4];
            capacity = applianceUpgrade.capacity[applianceUpgrade.upgradeLevel];
            for (int i = 0; i < capacity; i++)
            {
                BeverageManager.instance.colaDispencer[i].transform.parent.gameObject.SetActive(true);
                BeverageManager.instance.SetMainBeverageDispenser(i);
                BeverageManager.instance.colaDispencer[i].transform.parent.GetComponent<SpriteRenderer>().sprite = kombuchaTeaDispenserSprite[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[4].upgradeLevel];
            }
        }
        // The broth pot stack sprite follows appliance 2's level. The same sprite is put on the
        // main plate's first child further down.
        BrothPotSprite.GetComponent<SpriteRenderer>().sprite = brothPotStackSprites[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel];
        applianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3];
        capacity = applianceUpgrade.capacity[applianceUpgrade.upgradeLevel];

        // platesChunk is indexed by tray capacity minus one, so capacity 1 uses chunk 0 and
        // capacity 3 uses chunk 2. A capacity of 0 would index -1 and throw.
        for (int i = 0; i < platesChunk[capacity - 1].obj.Length; i++)
        {
            platesChunk[capacity - 1].obj[i].SetActive(true);
        }


        // For Ingredients
        for (int i = 0; i < ramenChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel].obj.Length; i++)
        {
            // Each chunk entry groups the display objects for one upgrade level, and every object
            // in the entry for the current level is turned on. Noodles, onigiri and egg rolls are
            // always shown; the ingredients below need their unlock flag.
            ramenChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel].obj[i].SetActive(true);
        }

        for (int i = 0; i < onigiriChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel].obj.Length; i++)
        {
            onigiriChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel].obj[i].SetActive(true);
        }

        for (int i = 0; i < eggRollsChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel].obj.Length; i++)
        {
            eggRollsChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel].obj[i].SetActive(true);
        }

        if (Global.RamenBoiledEggUnlock != 0)
        {
            for (int i = 0; i < boiledEggChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel].obj.Length; i++)
            {
                boiledEggChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel].obj[i].SetActive(true);
            }
        }

        if (Global.RamenNoriUnlock != 0)
        {
            for (int i = 0; i < noriChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].obj.Length; i++)
            {
                noriChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel].obj[i].SetActive(true);
            }
        }

        if (Global.RamenKatsuUnlock != 0)
        {
            for (int i = 0; i < katsuChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel].obj.Length; i++)
            {
                katsuChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel].obj[i].SetActive(true);
            }
        }

        if (Global.RamenSoySauceUnlock != 0)
        {
            for (int i = 0; i < soySauceChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel].obj.Length; i++)
            {
                soySauceChunk[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel].obj[i].SetActive(true);
            }
        }

        //For Products
        for (int i = 0; i < kawaiiPlushiesChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel].obj.Length; i++)
        {
            // Kawaii plushies (product 3) have no unlock flag and are always stocked. Mochi
            // (product 0) has no display here; its tray is toggled in CheckForItemUnlocking.
            kawaiiPlushiesChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel].obj[i].SetActive(true);
        }

        ProductUpgrade pu = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3];
        // Only the picker for the current level gets its price, taken from the price list at that
        // level, and its fixed XP from Products. Pickers for other levels keep their scene values.
        kawaiiPlushiesPicker[pu.upgradeLevel].GetComponent<ProductDetails>().price = pu.price[pu.upgradeLevel];
        kawaiiPlushiesPicker[pu.upgradeLevel].GetComponent<ProductDetails>().XP = Products.Ramen_KawaiiPlushies_XP;

        // Chocolate sticks, kitsune masks and fans repeat the plushie steps for product indices 1,
        // 2 and 4, each behind its own unlock flag.
        if (Global.RamenChocolatesticksUnlock != 0)
        {
            for (int i = 0; i < chocolateSticksChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel].obj.Length; i++)
            {
                chocolateSticksChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].upgradeLevel].obj[i].SetActive(true);
            }

            pu = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1];
            chocolateSticksPicker[pu.upgradeLevel].GetComponent<ProductDetails>().price = pu.price[pu.upgradeLevel];
            chocolateSticksPicker[pu.upgradeLevel].GetComponent<ProductDetails>().XP = Products.Ramen_ChocolateStick_XP;
        }

        if (Global.RamenKitsuneMaskUnlock != 0)
        {
            for (int i = 0; i < kitsuneMaskChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].obj.Length; i++)
            {
                kitsuneMaskChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].obj[i].SetActive(true);
            }

            pu = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2];
            kitsuneMaskPicker[pu.upgradeLevel].GetComponent<ProductDetails>().price = pu.price[pu.upgradeLevel];
            kitsuneMaskPicker[pu.upgradeLevel].GetComponent<ProductDetails>().XP = Products.Ramen_KitsuneMask_XP;
        }

        if (Global.RamenJapaneseFanUnlock != 0)
        {
            for (int i = 0; i < japaneseFanChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].upgradeLevel].obj.Length; i++)
            {
                japaneseFanChunk[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].upgradeLevel].obj[i].SetActive(true);
            }

            pu = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4];
            japaneseFanPicker[pu.upgradeLevel].GetComponent<ProductDetails>().price = pu.price[pu.upgradeLevel];
            japaneseFanPicker[pu.upgradeLevel].GetComponent<ProductDetails>().XP = Products.Ramen_JapaneseFan_XP;
        }

        mainPlate.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = brothPotStackSprites[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[2].upgradeLevel];

        // The tray's level, capacity and preparation time are read once and used for every tray in
        // the loop below.
        int trayLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].upgradeLevel;
        int capacityOfTray = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].capacity[trayLevel];
        int timeToPrepareProduct = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[3].preprationTime[trayLevel];

        for (int i = 0; i < tray.Length; i++)
        {
            // Colliders are only switched on when there are at least two trays. With a single tray
            // they keep whatever state the scene gave them.
            if (capacityOfTray > 1)
                tray[i].GetComponent<BoxCollider>().enabled = true;

            if (i == 0)
            {
                tray[i].GetComponent<SpriteRenderer>().sprite = TraySprite[trayLevel];
                tray[i].transform.Find("Item").GetComponent<SpriteRenderer>().sprite = TraySprite[trayLevel];
                // The item's ProductManager.productPrice receives the tray's preparation time for
                // this level.
                tray[i].transform.Find("Item").GetComponent<ProductManager>().productPrice = timeToPrepareProduct;

                tray[i].transform.Find("base").GetComponent<SpriteRenderer>().sprite = TraySprite[trayLevel];
                tray[i].transform.Find("base").GetChild(0).GetComponent<SpriteRenderer>().sprite = TraySprite[trayLevel];
            }
            else
            {
                tray[i].GetComponent<SpriteRenderer>().sprite = TraySpriteRight[trayLevel];
                tray[i].transform.Find("Item").GetComponent<SpriteRenderer>().sprite = TraySpriteRight[trayLevel];
                tray[i].transform.Find("Item").GetComponent<ProductManager>().productPrice = timeToPrepareProduct;

                tray[i].transform.Find("base").GetComponent<SpriteRenderer>().sprite = TraySpriteRight[trayLevel];
                tray[i].transform.Find("base").GetChild(0).GetComponent<SpriteRenderer>().sprite = TraySpriteRight[trayLevel];
            }

            // Trays past capacity hide their Item. For example, with capacity 1, tray[1]'s Item is
            // hidden. Items within capacity are not re-shown here.
            if (i + 1 > capacityOfTray)
                tray[i].transform.Find("Item").gameObject.SetActive(false);

            // Every child of Item must carry IngredientDetails, because the ID is read without a
            // null check. Children with IDs other than the four listed keep their sprite.
            for (int j = 0; j < tray[i].transform.Find("Item").childCount; j++)
            {
                //for The if the tray has done the preparing on the upgradation
                switch (tray[i].transform.Find("Item").GetChild(j).GetComponent<IngredientDetails>().ID)
                {
                    // Each listed ID takes the sprite set of its ingredient at that ingredient's
                    // current upgrade level, for example ID 115 with onigiri entry 1.
                    case 115:
                        tray[i].transform.Find("Item").GetChild(j).GetComponent<SpriteRenderer>().sprite = onigiriSprites[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel]; //1 index is for onigiri
                        break;
                    case 122:
                        tray[i].transform.Find("Item").GetChild(j).GetComponent<SpriteRenderer>().sprite = soySauceSprites[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].upgradeLevel]; //8 index is for soy sauce
                        break;
                    case 116:
                        tray[i].transform.Find("Item").GetChild(j).GetComponent<SpriteRenderer>().sprite = eggRollsSprites[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel]; //2 index is for egg rolls
                        break;
                    case 121:
                        tray[i].transform.Find("Item").GetChild(j).GetComponent<SpriteRenderer>().sprite = katsuSpritesOnTray[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel]; //7 index is for katsu sprites
                        break;
                }
            }
        }

        // The slab's first child holds the ramen's ingredients. As with the tray, every child must
        // carry IngredientDetails.
        for (int i = 0; i < slab.Length; i++)
        {
            Transform ingredients = slab[i].GetChild(0);
            int slabID = slab[i].GetComponent<PlateDetails>().ID;

            for (int j = 0; j < ingredients.childCount; j++)
            {
                switch (ingredients.GetChild(j).GetComponent<IngredientDetails>().ID)
                {
                    case 121: //7 index is for katsu sprites
                        ingredients.GetChild(j).GetComponent<SpriteRenderer>().sprite = katsuSpritesOnRamen[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].upgradeLevel];
                        break;
                    case 114:
                        ingredients.GetChild(j).GetComponent<SpriteRenderer>().sprite = noodlesSpritesCooked[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel];
                        break;
                    case 119:
                        ingredients.GetChild(j).GetComponent<SpriteRenderer>().sprite = noriSpritesForRamen[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel];
                        break;
                    case 117:
                        ingredients.GetChild(j).GetComponent<SpriteRenderer>().sprite = boiledEggSpritesOnRamen[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel];
                        break;
                    // A child with ID -1 shows the ramen pot sprite for the slab's appliance
                    // level.
                    case -1:
                        ingredients.GetChild(j).GetComponent<SpriteRenderer>().sprite = ramenPotSprites[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel];
                        break;
                }
            }
        }

        // Gyoza uses either the auto oven or the manual oven. The manual oven shows the pan for
        // the stove's level, and only levels 0 to 3 have a case.
        if (Global.RamenGyozaUnlock != 0)
        {
            int stove = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;

            if (Global.isAutoOvenEnabledForRamen)
            {
                gyozaAutoOven.SetActive(true);
            }
            else
            {
                gyozaOven.SetActive(true);

                switch (stove)
                {
                    case 0: gyozaPan[stove].SetActive(true); break;
                    case 1: gyozaPan[stove].SetActive(true); break;
                    case 2: gyozaPan[stove].SetActive(true); break;
                    case 3: gyozaPan[stove].SetActive(true); break;
                }
            }

            // Every gyoza plate and its parent start hidden with the renderer off. Their gyoza and
            // tea sprites are set for the current ingredient levels. Update turns the plates back
            // on when a batch is ready.
            for (int i = 0; i < gyozaPlate.Length; i++)
            {
                gyozaPlate[i].parent.gameObject.SetActive(false);
                gyozaPlate[i].gameObject.SetActive(false);

                gyozaPlate[i].GetComponent<SpriteRenderer>().enabled = false;
                gyozaPlate[i].GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 225);
                gyozaPlate[i].GetComponent<SpriteRenderer>().sprite = gyozaSprites[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel];

                gyozaPlate[i].transform.GetChild(0).gameObject.SetActive(false);
                gyozaPlate[i].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = kombuchaTeaDeliverySprite[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel];
            }
        }

        // Takoyaki turns on the fryer, the maker object for the appliance 6 level and the pan for
        // that level, again with cases only for levels 0 to 3.
        if (Global.RamenTakoyakiUnlock != 0)
        {
            ApplianceUpgrade takoyakiApplianceUpgrade = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6];
            capacity = takoyakiApplianceUpgrade.capacity[takoyakiApplianceUpgrade.upgradeLevel];
            takoyakiFryer.SetActive(true);
            takoyakiMakerObject[takoyakiApplianceUpgrade.upgradeLevel].SetActive(true);

            int stove = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[6].upgradeLevel;

            switch (stove)
            {
                case 0: takoyakiPan[stove].SetActive(true); break;
                case 1: takoyakiPan[stove].SetActive(true); break;
                case 2: takoyakiPan[stove].SetActive(true); break;
                case 3: takoyakiPan[stove].SetActive(true); break;
            }

            // Takoyaki plates start hidden, with their sprites and their nori child set to the
            // current ingredient levels.
            for (int i = 0; i < takoyakiPlate.Length; i++)
            {
                takoyakiPlate[i].parent.gameObject.SetActive(false);
                takoyakiPlate[i].gameObject.SetActive(false);

                takoyakiPlate[i].GetComponent<SpriteRenderer>().enabled = false;
                takoyakiPlate[i].GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255);
                takoyakiPlate[i].GetComponent<SpriteRenderer>().sprite = takoyakiSprites[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[9].upgradeLevel];

                takoyakiPlate[i].transform.GetChild(0).gameObject.SetActive(false);
                takoyakiPlate[i].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = noriSpritesFortakoyaki[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel];
            }
        }

        // Both sides use integer arithmetic. At a screen height of 1080, a tablet gets 7560 / 200
        // = 37 (truncated from 37.8) and other devices get 75.
        if (Global.isTablet)
            offsetY = Screen.height * 7 / 200;
        else
            offsetY = Screen.height * 7 / 100;

        // Runs last, so the ingredient sprites on slabs and trays end up matching the current
        // upgrade levels.
        ChangeItemSpriteAccordingToUpgradeLevel();
    }

    /// <summary>
    /// Per-frame hook driven by MenuSystem.OnUpdate. It only clears doScale while an object is
    /// selected.
    /// </summary>
    void RamenStreetKitchenManagerUpdate()
    {
        if (selectedObject != null)
        {
            if (doScale)
            {
                doScale = false;
            }
        }
    }

    /// <summary>
    /// Raises each unlock flag from 0 to 1 once levelNo reaches that item's unlockLevel for the
    /// current city. For example, with unlockLevel 5, level 5 unlocks and level 4 leaves the flag
    /// alone. Flags are never lowered, and a nonzero flag is never overwritten.
    /// </summary>
    public void CheckForItemUnlocking(int levelNo)
    {
        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].unlockLevel && Global.RamenBoiledEggUnlock == 0)
            Global.RamenBoiledEggUnlock = 1;

        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].unlockLevel && Global.RamenKombuchaTeaUnlock == 0)
            Global.RamenKombuchaTeaUnlock = 1;

        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].unlockLevel && Global.RamenNoriUnlock == 0)
            Global.RamenNoriUnlock = 1;

        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].unlockLevel && Global.RamenGyozaUnlock == 0)
            Global.RamenGyozaUnlock = 1;

        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[7].unlockLevel && Global.RamenKatsuUnlock == 0)
            Global.RamenKatsuUnlock = 1;

        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[8].unlockLevel && Global.RamenSoySauceUnlock == 0)
            Global.RamenSoySauceUnlock = 1;

        if (levelNo >= UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[9].unlockLevel && Global.RamenTakoyakiUnlock == 0)
            Global.RamenTakoyakiUnlock = 1;

        if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].unlockLevel && Global.RamenMochiUnlock == 0)
            Global.RamenMochiUnlock = 1;

        if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[1].unlockLevel && Global.RamenChocolatesticksUnlock == 0)
            Global.RamenChocolatesticksUnlock = 1;

        if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].unlockLevel && Global.RamenKitsuneMaskUnlock == 0)
            Global.RamenKitsuneMaskUnlock = 1;

        if (levelNo >= UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].unlockLevel && Global.RamenJapaneseFanUnlock == 0)
            Global.RamenJapaneseFanUnlock = 1;

        // The mochi tray's enabled state is worked out again on every call. It is on only when
        // mochi is unlocked and the mochi count is positive; otherwise it is off.
        if (Global.RamenMochiUnlock != 0 && Global.RamenMochiCount > 0)
        {
            mochiTray.enabled = true;
        }
        else
        {
            mochiTray.enabled = false;
        }
    }

    /// <summary>
    /// Refreshes the sprite of every ingredient on the slabs and trays to the current upgrade
    /// level. Unlike the loops in StartGameplay, it skips children without IngredientDetails, so
    /// mixed children are allowed. Unlisted IDs are left unchanged.
    /// </summary>
    public void ChangeItemSpriteAccordingToUpgradeLevel()
    {
        //For ramen
        for (int i = 0; i < slab.Length; i++)
        {
            Transform ingredients = slab[i].GetChild(0);
            IngredientUpgrade iu;
            // index selects the ingredient upgrade entry whose level picks the sprite: 0 for ID
            // 114, 5 for 119, 3 for 117 and 7 for 121.
            int index = 0;

            for (int j = 0; j < ingredients.childCount; j++)
            {
                if (ingredients.GetChild(j).GetComponent<IngredientDetails>())
                {
                    switch (ingredients.GetChild(j).GetComponent<IngredientDetails>().ID)
                    {
                        case 114:
                            index = 0;
                            iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                            ingredients.GetChild(j).GetComponent<SpriteRenderer>().sprite = noodlesSpritesCooked[iu.upgradeLevel];
                            break;
                        case 119:
                            index = 5;
                            iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                            ingredients.GetChild(j).GetComponent<SpriteRenderer>().sprite = noriSpritesForRamen[iu.upgradeLevel];
                            break;
                        case 117:
                            index = 3;
                            iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                            ingredients.GetChild(j).GetComponent<SpriteRenderer>().sprite = boiledEggSpritesOnRamen[iu.upgradeLevel];
                            break;
                        case 121: //7 index is for katsu sprites
                            index = 7;
                            iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                            ingredients.GetChild(j).GetComponent<SpriteRenderer>().sprite = katsuSpritesOnRamen[iu.upgradeLevel];
                            break;
                        // The slab's own pot sprite uses appliance 1's level rather than an
                        // ingredient entry.
                        case -1:
                            ingredients.GetChild(j).GetComponent<SpriteRenderer>().sprite = ramenPotSprites[UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel];
                            break;
                    }
                }
            }
        }

        //For tray
        for (int i = 0; i < tray.Length; i++)
        {
            // Here a tray's items are read from its first child, whereas StartGameplay finds them
            // by the name "Item".
            Transform items = tray[i].GetChild(0);
            IngredientUpgrade iu;
            int index = 0;

            for (int j = 0; j < items.childCount; j++)
            {
                if (items.GetChild(j).GetComponent<IngredientDetails>())
                {
                    switch (items.GetChild(j).GetComponent<IngredientDetails>().ID)
                    {
                        case 115:
                            // Tray IDs map to ingredient entries 1 for 115, 8 for 122, 2 for 116
                            // and 7 for 121. Katsu uses its tray sprite set here, not the one on
                            // the ramen.
                            index = 1;
                            iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                            items.GetChild(j).GetComponent<SpriteRenderer>().sprite = onigiriSprites[iu.upgradeLevel];
                            break;
                        case 122:
                            index = 8;
                            iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                            items.GetChild(j).GetComponent<SpriteRenderer>().sprite = soySauceSprites[iu.upgradeLevel];
                            break;
                        case 116:
                            index = 2;
                            iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                            items.GetChild(j).GetComponent<SpriteRenderer>().sprite = eggRollsSprites[iu.upgradeLevel];
                            break;
                        case 121: //7 index is for katsu sprites
                            index = 7;
                            iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
                            items.GetChild(j).GetComponent<SpriteRenderer>().sprite = katsuSpritesOnTray[iu.upgradeLevel];
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Starts preparation on each beverage dispenser whose parent is active. Dispensers left
    /// inactive, beyond capacity or while tea is locked, are skipped.
    /// </summary>
    public void StartPreparingMainBeverage()
    {
        for (int i = 0; i < BeverageManager.instance.colaDispencer.Length; i++)
        {
            if (BeverageManager.instance.colaDispencer[i].transform.parent.gameObject.activeSelf)
                BeverageManager.instance.StartNow(i);
        }
    }

    /// <summary>
    /// A tap on the gyoza oven starts the street's appetizer station (PotatoWedgesManager, the gyoza plates' grandparent). Once
    /// its batch is ready, the gyoza plates, as many as the oven's capacity at its upgrade level (appliance 5), are shown with
    /// their gyoza (120), and the station is free again.
    /// </summary>
    void Update()
    {
        if (!startGyozaOven || !PotatoWedgesManager.instance.isReady)
            return;
        ApplianceUpgrade oven = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5];
        // The plate count follows the oven's capacity at its current level, so gyozaPlate needs at
        // least that many entries.
        for (int i = 0; i < oven.capacity[oven.upgradeLevel]; i++)
        {
            gyozaPlate[i].parent.gameObject.SetActive(true);
            gyozaPlate[i].GetComponent<SpriteRenderer>().enabled = true;
            gyozaPlate[i].GetComponent<ProductManager>().SetPlateItemsForRamenStreet(120);
        }
        // Clearing the flag means the plates are filled once per batch; a new tap has to set it
        // again. The station reset frees the appetizer station for the next batch.
        startGyozaOven = false;
        ProductManager.added = false;
        PotatoWedgesManager.instance.ResetAfterRightDelivery();
    }

    IEnumerator StopParticle(int id)
    {
        yield return new WaitForSeconds(1f);
    }

    /// <summary>
    /// Decides what happens to the selected object when it is let go; selectedObject must not be
    /// null. Cooked or burnt noodles are always sent back by setting shouldMove.
    /// </summary>
    void resetSelected()
    {
        Debug.Log("Reset Selected Called");

        if (selectedObject.name.Equals("Noodles_Cooked") || selectedObject.name.Equals("Noodles_Burnt"))
        {
            if (selectedObject.transform.parent != null && selectedObject.transform.parent.GetComponent<FryingPanDetails>())
            {
                shouldMove = true;
            }

            shouldMove = true;
        }
        else
        {
            // For other objects, the selection is destroyed only when ProductManager.added and
            // checkWithPlate are both set, and both flags are then cleared. Otherwise it moves
            // back.
            if (ProductManager.added == true && checkWithPlate)
            {
                ProductManager.added = false;
                checkWithPlate = false;
                DestroySelected();
            }
            else
            {
                shouldMove = true;
            }
            // Every slab's x and y scale is set back to platesOriginalScale, keeping its z. This
            // runs on the non-noodle path whether or not the object was destroyed.
            for (int i = 0; i < slab.Length; i++)
            {
                slab[i].transform.localScale = new Vector3(platesOriginalScale, platesOriginalScale, slab[i].transform.localScale.z);
            }
        }
    }
}
