/*
 * Keeps a row of one city's second special product in step with the stock count saved in Global.
 * Awake sets each piece's sprite from the product's current upgrade level and hides its shadow.
 * Fill, run from Start and public so it can run again, turns on the last N child pieces, where N
 * is the city's count, and gives each an ID, price and XP. ResetAfterRightDelivery removes the
 * front piece after a correct delivery and decrements that count. All three methods switch on
 * Global.cityID over cases 0 to 16, and each city reads its own unlock flag, count field and
 * upgrade slot. Because the remaining pieces sit at the high end of the child list, childCount
 * minus the count is the index of the front piece, and shadowObj is indexed by it.
 */
using UnityEngine;

/// <summary>
/// Attached to the parent of the piece objects. Child order matters: the pieces still in stock are
/// always the highest-indexed children, and the lowest of those is handed out next. Each city reads
/// the same upgrade slot in Awake and in Fill, so the sprite and the price follow one level: slot 5
/// for cities 0 and 10, slot 2 for 1 to 5, 11, 12 and 14, slot 0 for 6, 7, 15 and 16, slot 3 for 8
/// and 9, and slot 4 for 13.
/// </summary>
public class SpecialItem2 : MonoBehaviour {
    /// <summary>
    /// There is one renderer per piece. Index i is paired with sprites[i] of the chosen upgrade
    /// entry and, in most cities, with shadowObj[i], so the loops in Awake need both of those
    /// arrays to be at least this long.
    /// </summary>
    public SpriteRenderer[] specialItem2SpriteRenderer;
    /// <summary>
    /// Looked up first by upgrade level and then by piece index. It needs an entry for every level
    /// the city's upgrade slot can reach, or the sprite lookup in Awake throws
    /// IndexOutOfRangeException.
    /// </summary>
    public SpecialItem2UpgradeSprites specialItem2UpgradeSprites;

    /// <summary>
    /// Indexed like the child pieces. Fill and ResetAfterRightDelivery reach it through childCount
    /// minus the count, so entry k is expected to be the shadow of child k.
    /// </summary>
    public GameObject[] shadowObj;
    /// <summary>
    /// Set only by the first SpecialItem2 to run Awake. Later instances leave it pointing at that
    /// first one.
    /// </summary>
    public static SpecialItem2 instance;
    /// <summary>
    /// The piece being delivered. It is assigned outside this class and is read only by
    /// ResetAfterRightDelivery, which hides it and sets it back to null.
    /// </summary>
    public Transform selectedPeace;

    /// <summary>
    /// Unity calls Awake before Start, so the sprites already match the upgrade level by the time
    /// Fill shows any pieces. When a product is locked, its renderers and shadows keep whatever
    /// state the scene gave them.
    /// </summary>
    void Awake() {

        if (instance == null) {
            instance = this;
        }
        // Each case checks its city's unlock flag, reads the upgrade level from that city's fixed
        // slot, swaps every renderer's sprite, and in cities 0 to 14 hides the matching shadows.
        switch (Global.cityID) {
            case 0:
                if (Global.IsSpecialItem_2_Unlocked != 0) {
                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
                        // Worked example: if slot 5 is at level 2, renderer i gets
                        // specialItem2Upgrade[2].sprites[i]. At level 0 it gets
                        // specialItem2Upgrade[0].sprites[i].
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[5].upgradeLevel].sprites[i];
                        // Every shadow starts off here. Fill then turns back on only the shadows
                        // it wants: the front one in city 0, and all visible ones in the other
                        // cities that use shadows.
                        shadowObj[i].SetActive(false);
                    }

                }

                break;

            case 1:
                if (Global.ChocolateTruffleUnlocked != 0) {
                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].sprites[i];
                        shadowObj[i].SetActive(false);
                    }

                }

                break;

            case 2:
                if (Global.ChurrosUnlocked != 0) {
                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].sprites[i];
                        shadowObj[i].SetActive(false);
                    }
                }
                break;

            case 3:
                if (Global.DonutUnlocked != 0) {
                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
                        // Here the level is read inside the loop. Nothing in the loop changes it,
                        // so every renderer gets a sprite from the same upgrade entry.
                        int upgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel;
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[upgradeLevel].sprites[i];
                        shadowObj[i].SetActive(false);
                    }
                }
                break;

            case 4:
                if (Global.CookiesUnlocked != 0) {
                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {

                        int upgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel;
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[upgradeLevel].sprites[i];
                        shadowObj[i].SetActive(false);
                    }

                }
                break;
            case 5:

                if (Global.AsianPuddingUnlocked != 0) {
                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
                        int upgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel;
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[upgradeLevel].sprites[i];
                        shadowObj[i].SetActive(false);
                    }

                }
                break;

            case 6:

                if (Global.BBQKeyLimePieUnlock != 0) {
                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
                        // Cities 6 and 7 both take their level from upgrade slot 0.
                        int upgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel;
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[upgradeLevel].sprites[i];
                        shadowObj[i].SetActive(false);
                    }

                }
                break;
            case 7:

                if (Global.BreakfastDanishPastryUnlock != 0) {
                    // In cities 7 to 13 the box collider is turned on only when stock is above
                    // zero. Pieces in those cities can then be picked only while some remain, and
                    // ResetAfterRightDelivery turns the collider off again in cities 7 to 10 once
                    // the count reaches 0.
                    if (Global.BreakfastDanishPastryCount > 0) {
                        if (!GetComponent<BoxCollider>().enabled) {
                            GetComponent<BoxCollider>().enabled = true;
                        }
                    }
                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
                        int upgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel;
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[upgradeLevel].sprites[i];
                        shadowObj[i].SetActive(false);
                    }

                }
                break;

            case 8:
                if (Global.CupCakeUnlocked != 0) {

                    if (Global.CupCakeCount > 0) {
                        if (!GetComponent<BoxCollider>().enabled) {
                            GetComponent<BoxCollider>().enabled = true;
                        }
                    }

                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
                        // Cities 8 and 9 take their level from upgrade slot 3, which Fill also
                        // uses for their prices.
                        int upgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel;
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[upgradeLevel].sprites[i];
                        shadowObj[i].SetActive(false);
                    }

                }
                break;

            case 9:
                if (Global.CakePopUnlock != 0) {
                    if (Global.CakePopCount > 0) {
                        if (!GetComponent<BoxCollider>().enabled) {
                            GetComponent<BoxCollider>().enabled = true;
                        }
                    }
                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
                        int upgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel;
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[upgradeLevel].sprites[i];
                        shadowObj[i].SetActive(false);
                    }

                }
                break;


            case 10:

                if (Global.BubbleTeaFortuneCookiesUnlock != 0) {

                    if (Global.BubbleTeaFortuneCookiesCount > 0) {
                        if (!GetComponent<BoxCollider>().enabled) {
                            GetComponent<BoxCollider>().enabled = true;
                        }
                    }
                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
                        // City 10 shares slot 5 with city 0.
                        int upgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[5].upgradeLevel;
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[upgradeLevel].sprites[i];
                        shadowObj[i].SetActive(false);
                    }

                }
                break;


            case 11:

                if (Global.FishAndChipsCherryTratUnlock != 0) {
                    if (Global.FishAndChipsCherryTratCount > 0) {
                        if (!GetComponent<BoxCollider>().enabled) {
                            GetComponent<BoxCollider>().enabled = true;
                        }
                    }
                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
                        int upgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel;
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[upgradeLevel].sprites[i];
                        shadowObj[i].SetActive(false);
                    }

                }
                break;

            case 12:
                if (Global.AlpineBlackForestCakeUnlocked != 0) {
                    if (Global.AlpineBlackForestCakeCount > 0) {
                        if (!GetComponent<BoxCollider>().enabled) {
                            GetComponent<BoxCollider>().enabled = true;
                        }
                    }

                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {

                        int upgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel;
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[upgradeLevel].sprites[i];
                        shadowObj[i].SetActive(false);
                    }

                }

                break;

            case 13:

                if (Global.IsTapasTresLechesCakeUnlock != 0) {
                    if (Global.TapasTresLechesCakeCount > 0) {
                        if (!GetComponent<BoxCollider>().enabled) {
                            GetComponent<BoxCollider>().enabled = true;
                        }
                    }
                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
                        // City 13 is the only city that uses upgrade slot 4.
                        int upgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].upgradeLevel;
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[upgradeLevel].sprites[i];
                        shadowObj[i].SetActive(false);
                    }

                }


                break;

            case 14:
                if (Global.TessaractChurrosUnlocked != 0) {
                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].sprites[i];
                        shadowObj[i].SetActive(false);
                    }
                }
                break;

            case 15:

                // Cities 15 and 16 update only sprites. Their shadowObj entries are never touched
                // anywhere in this class.
                if (Global.RamenMochiUnlock != 0) {

                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
                        int upgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel;
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[upgradeLevel].sprites[i];
                    }

                }
                break;

            case 16:

                if (Global.TacoFlanUnlocked != 0) {

                    // The level is read once before the loop. It is the same value the other cases
                    // read inside their loops.
                    int upgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel;
                    for (int i = 0; i < specialItem2SpriteRenderer.Length; i++) {
                        specialItem2SpriteRenderer[i].sprite = specialItem2UpgradeSprites.specialItem2Upgrade[upgradeLevel].sprites[i];
                    }

                }
                break;

        }

    }

    /// <summary>
    /// Runs once after every Awake has finished, so the sprites chosen in Awake are in place before
    /// the pieces are turned on.
    /// </summary>
    void Start() {

        Fill();
    }

    /// <summary>
    /// Turns on the pieces still in stock and gives each one the ID, price and XP used when it is
    /// sold. The method only activates objects: children below the range and their shadows are left
    /// as they are. In several cities it also updates kitchen-manager objects, so those managers'
    /// instances must exist when their branch runs.
    /// </summary>
    public void Fill() {
        switch (Global.cityID) {
            case 0:
                if (Global.IsSpecialItem_2_Unlocked != 0) {
                    // The range covers the last SI_2_Count children. Worked example: with 6
                    // children and a count of 4, i runs from 2 to 5. A count of 0 makes the start
                    // equal to childCount, so the loop body never runs.
                    for (int i = transform.childCount - Global.SI_2_Count; i < transform.childCount; i++) {
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        // Each city stamps a fixed ID constant on its pieces. Other code reads ID,
                        // price and XP from ProductDetails.
                        productDetails.ID = 11;
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[5];
                        // The price comes from the same upgrade slot Awake used for sprites.
                        // Worked example: at level 2 the price is productUpgrade.price[2], so the
                        // price array needs an entry for every reachable level.
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.SpecialItem2_XP;
                    }

                    // Only the front piece's shadow is shown in city 0. Worked example: with 6
                    // children and a count of 4, the shadow at index 2 turns on. With a count of
                    // 0, the check below turns shadowObj[0] back off in the same call, so the net
                    // result is no visible shadow.
                    if (Global.SI_2_Count == 0) {
                        shadowObj[0].SetActive(true);
                    } else {

                        shadowObj[transform.childCount - Global.SI_2_Count].SetActive(true);
                    }
                    if (Global.SI_2_Count <= 0) {
                        shadowObj[0].SetActive(false);
                    }
                }

                break;

            case 1:
                if (Global.ChocolateTruffleUnlocked != 0) {
                    for (int i = transform.childCount - Global.ChocolateTruffleCount; i < transform.childCount; i++) {
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        // From city 1 onward, every visible piece's shadow is turned on, not only
                        // the front one's.
                        shadowObj[i].SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        productDetails.ID = 25;
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2];
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.ChocolateTruffleXP;
                    }

                }
                break;

            case 2:
                if (Global.ChurrosUnlocked != 0) {
                    for (int i = transform.childCount - Global.ChurrosCount; i < transform.childCount; i++) {
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        shadowObj[i].SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        productDetails.ID = 65;
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2];
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.churrosXP;
                    }

                }
                break;

            case 3:
                if (Global.DonutUnlocked != 0) {
                    // GameObject.Find searches active objects by name. If no active "Platform"
                    // exists, the collider step is skipped and the pieces are still filled.
                    if (GameObject.Find("Platform")) {
                        GameObject.Find("Platform").GetComponent<BoxCollider>().enabled = true;
                    }
                    for (int i = transform.childCount - Global.DonutCount; i < transform.childCount; i++) {
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        shadowObj[i].SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        productDetails.ID = 132;
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2];
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.donutXP;
                    }

                }
                break;

            case 4:
                if (Global.CookiesUnlocked != 0) {
                    // With stock on hand, the kitchen's refill object is hidden. This line reads
                    // SandwichKitchenManager.instance without a null check, so that manager must
                    // exist whenever the count is positive.
                    if (Global.CookiesCount > 0) {
                        if (SandwichKitchenManager.instance.refillSpecialItem != null) {
                            SandwichKitchenManager.instance.refillSpecialItem.SetActive(false);
                        }
                    }
                    for (int i = transform.childCount - Global.CookiesCount; i < transform.childCount; i++) {
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        shadowObj[i].SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        productDetails.ID = 188;
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2];
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.sandwichCookiesXP;
                    }

                }
                break;
            case 5:
                if (Global.AsianPuddingUnlocked != 0) {
                    for (int i = transform.childCount - Global.AsianPuddingCount; i < transform.childCount; i++) {
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        shadowObj[i].SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        productDetails.ID = 215;
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2];
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.asianPuddingXP;
                    }

                }

                break;

            case 6:

                // In cities 6, 15 and 16, the refill object and the dust bin collider are handled
                // before the unlock check. They update even while the product is locked, and the
                // count branch reads the manager's instance directly.
                if (Global.BBQKeyLimePieCount > 0) {
                    if (BBQKitchenManager.instance.refillSpecialItem != null) {
                        BBQKitchenManager.instance.refillSpecialItem.SetActive(false);
                    }
                }
                // Runs whenever the manager exists, whatever the unlock flag or count.
                if (BBQKitchenManager.instance != null) {
                    BBQKitchenManager.instance.EnableDustBinCollider();
                }

                if (Global.BBQKeyLimePieUnlock != 0) {
                    for (int i = transform.childCount - Global.BBQKeyLimePieCount; i < transform.childCount; i++) {
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        shadowObj[i].SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        productDetails.ID = 240;
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0];
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.bbqMiniKeyLimePieXP;
                    }

                }


                break;

            case 7:
                // City 7 turns on the collider and hides the refill object based only on the
                // count, outside the unlock check. Cities 8 to 13 do the same work inside it.
                if (Global.BreakfastDanishPastryCount > 0) {
                    if (!GetComponent<BoxCollider>().enabled) {
                        GetComponent<BoxCollider>().enabled = true;
            }
                    if (BreakfastKitchenManager.instance.refillSpecialItem != null) {
                        BreakfastKitchenManager.instance.refillSpecialItem.SetActive(false);
                    }
                }
                if (Global.BreakfastDanishPastryUnlock != 0) {
                    for (int i = transform.childCount - Global.BreakfastDanishPastryCount; i < transform.childCount; i++) {
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        shadowObj[i].SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        productDetails.ID = 271;
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0];
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.breakfastDanishPastryXP;
                    }

                }
                break;

            case 8:

                if (Global.CupCakeUnlocked != 0) {
                    if (Global.CupCakeCount > 0) {

                        if (!GetComponent<BoxCollider>().enabled) {
                            GetComponent<BoxCollider>().enabled = true;
                        }

                        if (WaffleKitchenManager.instance.refillSpecialItem != null) {
                            WaffleKitchenManager.instance.refillSpecialItem.SetActive(false);
                        }

                    }
                    // City 8 takes its price from upgrade slot 3, matching its sprite slot in
                    // Awake.
                    for (int i = transform.childCount - Global.CupCakeCount; i < transform.childCount; i++) {
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        shadowObj[i].SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        productDetails.ID = 371;
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3];
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.waffletCupCakeXP;
                    }

                }
                break;

            case 9:
                if (Global.CakePopUnlock != 0) {
                    if (Global.CakePopCount > 0) {

                        if (!GetComponent<BoxCollider>().enabled) {
                            GetComponent<BoxCollider>().enabled = true;
                        }

                        if (IcecreamKitchenManager.instance.refillSpecialItem != null) {
                            IcecreamKitchenManager.instance.refillSpecialItem.SetActive(false);
                        }
                    }
                    for (int i = transform.childCount - Global.CakePopCount; i < transform.childCount; i++) {
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        shadowObj[i].SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        productDetails.ID = 475;
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3];
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.cakepopXP;
                    }

                }
                break;

            case 10:

                if (Global.BubbleTeaFortuneCookiesUnlock != 0) {

                    if (Global.BubbleTeaFortuneCookiesCount > 0) {

                        if (!GetComponent<BoxCollider>().enabled) {
                            GetComponent<BoxCollider>().enabled = true;
            }
                        if (BubbleTeaKitchenManager.instance.refillSpecialItem != null) {
                            BubbleTeaKitchenManager.instance.refillSpecialItem.SetActive(false);
                        }
                    }
                    for (int i = transform.childCount - Global.BubbleTeaFortuneCookiesCount; i < transform.childCount; i++) {
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        shadowObj[i].SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        productDetails.ID = 530;
                        // City 10 prices from slot 5, the same slot city 0 uses.
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[5];
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.FortuneCookiesXP;
                    }

            }
                break;

            case 11:

                if (Global.FishAndChipsCherryTratUnlock != 0) {
                    if (Global.FishAndChipsCherryTratCount > 0) {
                        if (!GetComponent<BoxCollider>().enabled) {
                            GetComponent<BoxCollider>().enabled = true;
                        }
                        if (FishAndChipsKitchenManager.instance.refillSpecialItem != null) {
                            FishAndChipsKitchenManager.instance.refillSpecialItem.SetActive(false);
                        }
                    }
                    for (int i = transform.childCount - Global.FishAndChipsCherryTratCount; i < transform.childCount; i++) {
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        shadowObj[i].SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        productDetails.ID = 549;
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2];
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.CherrytratXp;
                    }

            }
                break;

            case 12:
                if (Global.AlpineBlackForestCakeUnlocked != 0) {
                    if (Global.AlpineBlackForestCakeCount > 0) {

                        if (!GetComponent<BoxCollider>().enabled) {
                            GetComponent<BoxCollider>().enabled = true;
            }

                        if (AlpineKitchenManager.instance.refillSpecialItem != null) {
                            AlpineKitchenManager.instance.refillSpecialItem.SetActive(false);
                        }

                    }

                    for (int i = transform.childCount - Global.AlpineBlackForestCakeCount; i < transform.childCount; i++) {
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        shadowObj[i].SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        productDetails.ID = 592;
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2];
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.BlackForestXp;
                    }

                }
                break;

            case 13:

                if (Global.IsTapasTresLechesCakeUnlock != 0) {
                    if (Global.TapasTresLechesCakeCount > 0) {

                        if (!GetComponent<BoxCollider>().enabled) {
                            GetComponent<BoxCollider>().enabled = true;
            }
                        if (TapasKitchenManager.instance.refillSpecialItem != null) {
                            TapasKitchenManager.instance.refillSpecialItem.SetActive(false);
                        }
                    }
                    for (int i = transform.childCount - Global.TapasTresLechesCakeCount; i < transform.childCount; i++) {
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        shadowObj[i].SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        productDetails.ID = 647;
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4];
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.tresLechesCakeXP;
                    }

                }

                break;

            case 14:
                if (Global.TessaractChurrosUnlocked != 0) {
                    for (int i = transform.childCount - Global.TessaractChurrosCount; i < transform.childCount; i++) {
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        shadowObj[i].SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        productDetails.ID = 674;
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2];
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.Space_tessaractChurrosXP;
                    }

                }
                break;

            case 15:

                if (Global.RamenMochiCount > 0) {
                    if (RamenStreetKitchenManager.instance.refillSpecialItem != null) {
                        RamenStreetKitchenManager.instance.refillSpecialItem.SetActive(false);
                    }
                }
                if (RamenStreetKitchenManager.instance != null) {
                    RamenStreetKitchenManager.instance.EnableDustBinCollider();
                }

                if (Global.RamenMochiUnlock != 0) {
                    // City 15 shows pieces without shadows; ResetAfterRightDelivery likewise skips
                    // shadows for cities 15 and 16.
                    for (int i = transform.childCount - Global.RamenMochiCount; i < transform.childCount; i++) {
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        productDetails.ID = 699;
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0];
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.Ramen_Mochi_XP;
                    }

                }


                break;

            case 16:

                if (Global.TacoFlanCount > 0) {
                    if (TacoKitchenManager.instance.refillSpecialItem != null) {
                        TacoKitchenManager.instance.refillSpecialItem.SetActive(false);
                    }
                }
                if (TacoKitchenManager.instance != null) {
                    TacoKitchenManager.instance.EnableDustBinCollider();
                }
                if (Global.TacoFlanUnlocked != 0) {

                    // The level is read once and used both for the caramel sprite and, through the
                    // loop below, for the price index.
                    int upgradeLevel = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0].upgradeLevel;
                    // "FlanCaramel" is found by name among the parent's children. It gets the
                    // caramel sprite for the current level and is shown whenever the flan is
                    // unlocked, even with a count of 0. The parent must have a child by that name,
                    // and TacoKitchenManager.instance must exist here.
                    transform.parent.Find("FlanCaramel").gameObject.GetComponent<SpriteRenderer>().sprite = TacoKitchenManager.instance.product_FlanCaramel_SpriteDetails[upgradeLevel].sprite;
                    transform.parent.Find("FlanCaramel").gameObject.SetActive(true);
                    for (int i = transform.childCount - Global.TacoFlanCount; i < transform.childCount; i++) {
                        // Logs each index and this object's name on every pass through the loop.
                        Debug.Log(i);
                        Debug.Log(transform.name);
                        GameObject child;
                        child = transform.GetChild(i).gameObject;
                        child.SetActive(true);
                        ProductDetails productDetails = child.GetComponent<ProductDetails>();
                        productDetails.ID = 728;
                        ProductUpgrade productUpgrade = UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[0];
                        productDetails.price = productUpgrade.price[productUpgrade.upgradeLevel];
                        productDetails.XP = Products.Taco_Flan_XP;
                    }

                }


                break;
        }
    }

    /// <summary>
    /// Called after a correct delivery. It hides the front piece's shadow, decrements the city's
    /// count in Global, and hides selectedPeace and clears it. Some cities also update the next
    /// shadow, the refill button or the box collider. In every branch that runs, selectedPeace must
    /// already be set, because it is used without a null check.
    /// </summary>
    public void ResetAfterRightDelivery() {

        // Cities 0 to 3, 14, 15 and 16 guard on the count being above zero. Cities 4 to 13 guard
        // on their unlock flag, so in those cities the count itself is not checked here before it
        // is used as an index and decremented.
        switch (Global.cityID) {
            case 0:
                if (Global.SI_2_Count > 0) {
                    // The shadow index is taken before the decrement. Worked example: with 6
                    // children and a count of 4, shadow 2 is hidden, the count drops to 3, and the
                    // next step shows shadow 3.
                    shadowObj[transform.childCount - Global.SI_2_Count].SetActive(false);
                    Global.SI_2_Count--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;
                    // Only city 0 moves the shadow forward to the new front piece. When the last
                    // piece goes, it shows shadowObj[0], which differs from Fill's net result for
                    // a count of 0.
                    if (Global.SI_2_Count == 0) {
                        shadowObj[0].SetActive(true);
                    } else {

                        shadowObj[transform.childCount - Global.SI_2_Count].SetActive(true);
                    }
                }
                break;

            case 1:
                if (Global.ChocolateTruffleCount > 0) {
                    // Cities 1 to 3 hide only the delivered piece's shadow. The other visible
                    // pieces keep the shadows Fill turned on.
                    shadowObj[transform.childCount - Global.ChocolateTruffleCount].SetActive(false);
                    Global.ChocolateTruffleCount--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;
				}
                break;

            case 2:
                if (Global.ChurrosCount > 0) {
                    shadowObj[transform.childCount - Global.ChurrosCount].SetActive(false);
                    Global.ChurrosCount--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;
                }
                break;

            case 3:
                if (Global.DonutCount > 0) {
                    shadowObj[transform.childCount - Global.DonutCount].SetActive(false);
                    Global.DonutCount--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;
				}
                break;

            case 4:

                if (Global.CookiesUnlocked > 0) {
                    // Worked example: with 5 children and a count of 5, shadow 0 is hidden and the
                    // count becomes 4. The next delivery then hides shadow 1.
                    shadowObj[transform.childCount - Global.CookiesCount].SetActive(false);
                    Global.CookiesCount--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;
				}
                break;
            case 5:

                if (Global.AsianPuddingUnlocked > 0) {
                    shadowObj[transform.childCount - Global.AsianPuddingCount].SetActive(false);
                    Global.AsianPuddingCount--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;
				}
                break;
            case 6:

                if (Global.BBQKeyLimePieUnlock > 0) {
                    shadowObj[transform.childCount - Global.BBQKeyLimePieCount].SetActive(false);
                    Global.BBQKeyLimePieCount--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;
                    
                }
                break;
            case 7:

                if (Global.BreakfastDanishPastryUnlock > 0) {
                    // The delivered piece's shadow is hidden before the count drops.
                    shadowObj[transform.childCount - Global.BreakfastDanishPastryCount].SetActive(false);
                    Global.BreakfastDanishPastryCount--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;
                    
                }
                // Runs after every delivery in city 7, whether or not the unlock branch ran.
                InGameState.instance.EnableRefillPlusButton();
                // Turning the collider off at zero stops further picks until Fill turns it back on
                // for a positive count. Cities 8 to 10 repeat this check.
                if (Global.BreakfastDanishPastryCount == 0) {
                    if (GetComponent<BoxCollider>().enabled) {
                        GetComponent<BoxCollider>().enabled = false;
                    }
                }
                break;

            case 8:

                if (Global.CupCakeUnlocked > 0) {
                    shadowObj[transform.childCount - Global.CupCakeCount].SetActive(false);
                    Global.CupCakeCount--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;
	}

                // The check comes after the decrement, so delivering the last piece turns the
                // collider off. Worked example: a count of 1 drops to 0 and the collider is
                // disabled.
                if (Global.CupCakeCount == 0) {
                    if (GetComponent<BoxCollider>().enabled) {
                        GetComponent<BoxCollider>().enabled = false;
                    }
                }
                break;

            case 9:
                if (Global.CakePopUnlock > 0) {
                    shadowObj[transform.childCount - Global.CakePopCount].SetActive(false);
                    Global.CakePopCount--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;
	}
                if (Global.CakePopCount == 0) {
                    if (GetComponent<BoxCollider>().enabled) {
                        GetComponent<BoxCollider>().enabled = false;
			}
	}
                break;

            case 10:

                if (Global.BubbleTeaFortuneCookiesUnlock > 0) {
                    shadowObj[transform.childCount - Global.BubbleTeaFortuneCookiesCount].SetActive(false);
                    Global.BubbleTeaFortuneCookiesCount--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;
	}

                if (Global.BubbleTeaFortuneCookiesCount == 0) {
                    if (GetComponent<BoxCollider>().enabled) {
                        GetComponent<BoxCollider>().enabled = false;
			}
	}
                break;

            case 11:

                // Cities 11 to 13 decrement the count but do not turn their collider off when it
                // reaches 0.
                if (Global.FishAndChipsCherryTratUnlock > 0) {
                    shadowObj[transform.childCount - Global.FishAndChipsCherryTratCount].SetActive(false);
                    Global.FishAndChipsCherryTratCount--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;
                    
                }
                break;

            case 12:

                if (Global.AlpineBlackForestCakeUnlocked > 0) {
                    shadowObj[transform.childCount - Global.AlpineBlackForestCakeCount].SetActive(false);
                    Global.AlpineBlackForestCakeCount--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;
                    
                }
                break;

            case 13:
                if (Global.IsTapasTresLechesCakeUnlock > 0) {
                    shadowObj[transform.childCount - Global.TapasTresLechesCakeCount].SetActive(false);
                    Global.TapasTresLechesCakeCount--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;

				}
                break;


            case 14:

                // City 14 guards on its count, as cities 0 to 3 do, rather than on its unlock
                // flag.
                if (Global.TessaractChurrosCount > 0) {
                    shadowObj[transform.childCount - Global.TessaractChurrosCount].SetActive(false);
                    Global.TessaractChurrosCount--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;
                }
                break;

            case 15:

                // Cities 15 and 16 only decrement the count and hide the delivered piece, since
                // they have no shadows to update.
                if (Global.RamenMochiCount > 0) {
                    Global.RamenMochiCount--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;

                }

                break;

            case 16:

                if (Global.TacoFlanCount > 0) {
                    // The caramel object that Fill shows stays visible here even when the count
                    // reaches 0.
                    Global.TacoFlanCount--;
                    selectedPeace.gameObject.SetActive(false);
                    selectedPeace = null;

                }

                break;
        }
    }
}
