/*
 * Drives two iced-tea dispensers, indexed 0 and 1, each with matching entries in the glass
 * transform, sprite renderer, particle, dispenser and product arrays. Awake places each glass and
 * shows its empty sprite based on the current city's level of product upgrade 2 or 3. StartNow
 * clears the product, marks the dispenser busy and filling, and starts FillIcedTea. After five
 * seconds, FillIcedTea shows the full sprite and sets the product's ID, price and XP. The two
 * reset methods then put the glass back at the position StartNow saved.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One sprite set per upgrade level: indices 0 and 1 are dispenser 0's empty and full glass, and
/// indices 2 and 3 are dispenser 1's.
/// </summary>
[System.Serializable]
public class IcedTeaSprite
{
    public Sprite[] sprites;
}

[System.Serializable]
public class IcedTeaGlassUpgrade
{
    public IcedTeaGlassPos[] icedTeaGlassPos;
}

/// <summary>
/// Glass local x,y per upgrade level: pos[0] and pos[1] belong to dispenser 0, pos[2] and pos[3] to
/// dispenser 1.
/// </summary>
[System.Serializable]
public class IcedTeaGlassPos
{
    public float[] pos;
}

public class IcedTea : MonoBehaviour
{
    public static IcedTea instance;
    public int[] icedTeaID;
    /// <summary>
    /// True from StartNow until the fill coroutine finishes for that dispenser.
    /// </summary>
    public bool[] isFilling;
    public IcedTeaDispencer[] icedTeaDispencer;
    public ProductDetails[] productDetails;
    public IcedTeaSprite[] icedTeaSprite;

    public SpriteRenderer[] spriteRanderer;
    /// <summary>
    /// World positions captured by StartNow, which both reset methods restore the glass to.
    /// </summary>
    public Vector3[] pos;
    public ParticleSystem[] IceDrop;
    public Transform[] iceTransform;
    public IcedTeaGlassUpgrade icedTeaGlassUpgrade;

    private void Awake()
    {
        instance = this;

        // Product upgrade 2 drives dispenser 0 and upgrade 3 drives dispenser 1. The level indexes
        // both the position and sprite tables, so level 1 reads icedTeaGlassPos[1].pos[0] and
        // pos[1] as local x and y.
        iceTransform[0].localPosition = new Vector3(icedTeaGlassUpgrade.icedTeaGlassPos[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].pos[0],
            icedTeaGlassUpgrade.icedTeaGlassPos[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].pos[1], iceTransform[0].localPosition.z);

        iceTransform[1].localPosition = new Vector3(icedTeaGlassUpgrade.icedTeaGlassPos[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel].pos[2],
           icedTeaGlassUpgrade.icedTeaGlassPos[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel].pos[3], iceTransform[0].localPosition.z);

        spriteRanderer[0].sprite = icedTeaSprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].sprites[0];
        spriteRanderer[1].sprite = icedTeaSprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel].sprites[2];

    }

    public void StartNow(int i)
    {
        // ID -1 keeps the glass from counting as a product until the coroutine assigns 8 or 9.
        productDetails[i].ID = -1;
        spriteRanderer[i].enabled = true;
        if (i == 0)
        {
            spriteRanderer[i].sprite = icedTeaSprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].sprites[0];
        }
        else
        {
            spriteRanderer[i].sprite = icedTeaSprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel].sprites[2];
        }
        productDetails[i].isPreparedItem = true;
        // Saved before filling so the resets can return the glass here.
        pos[i] = iceTransform[i].position;
        IceDrop[i].gameObject.SetActive(true);
        IceDrop[i].Play();
        icedTeaDispencer[i].isBusy = true;
        isFilling[i] = true;
        StartCoroutine(FillIcedTea(i));
    }
    IEnumerator FillIcedTea(int dispenserID)
    {
        if (dispenserID == 0)
        {
            // Fixed five-second fill, after which the glass becomes Side Beverage1 with ID 8 and
            // price 10.
            float fillTime = 5;
            SoundManager.instance.PlaySFX(SoundState.SFX_SIDE_BEVERAGE_FILLING);
            yield return new WaitForSeconds(fillTime);
            spriteRanderer[dispenserID].sprite = icedTeaSprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].sprites[1];
            iceTransform[dispenserID].gameObject.name = "Side Beverage1";
            productDetails[dispenserID].ID = 8;
            productDetails[dispenserID].price = 10;
            productDetails[dispenserID].XP = Products.SideBeverage1_XP;
            // The collider is turned on only once the drink is ready.
            iceTransform[dispenserID].GetComponent<BoxCollider>().enabled = true;
            IceDrop[dispenserID].Stop();

            // The prepared sound plays only while the in-game state is active.
            if(MenuSystem.instance.CurrentStateID == StateID.InGameState)
            {
                SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PREPARED);
            }
            IceDrop[dispenserID].gameObject.SetActive(false);
            isFilling[dispenserID] = false;

            // Only dispenser 0 advances the onboarding, and only after the first lemon tea order.
            if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedLemonTeaFirstTime)
            {
                OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.waitForLemonTeaToFill);
                OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.lemonTeaReadyToServe);
            }
        }
        else if(dispenserID == 1)
        {
            float fillTime = 5;
            SoundManager.instance.PlaySFX(SoundState.SFX_SIDE_BEVERAGE_FILLING);
            yield return new WaitForSeconds(fillTime);
            spriteRanderer[dispenserID].sprite = icedTeaSprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel].sprites[3];
            iceTransform[dispenserID].gameObject.name = "Side Beverage2";
            productDetails[dispenserID].ID = 9;
            productDetails[dispenserID].price = 10;
            productDetails[dispenserID].XP = Products.SideBeverage2_XP;
            iceTransform[dispenserID].GetComponent<BoxCollider>().enabled = true;
            IceDrop[dispenserID].Stop();

            if (MenuSystem.instance.CurrentStateID == StateID.InGameState)
            {
                SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_PREPARED);
            }
            IceDrop[dispenserID].gameObject.SetActive(false);
            isFilling[dispenserID] = false;
        }
        
    }
    public void ResetAfterRightDelivery(int id)
    {
        // Returns the glass to its saved spot, empty, and frees the dispenser for another
        // StartNow.
        iceTransform[id].gameObject.SetActive(true);
        productDetails[id].ID = -1;
        spriteRanderer[id].enabled = true;
        if (id == 0)
        {
            spriteRanderer[id].sprite = icedTeaSprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].sprites[0];
        }
        else
        {
            spriteRanderer[id].sprite = icedTeaSprite[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[3].upgradeLevel].sprites[2];
        }

        iceTransform[id].position = pos[id];
        icedTeaDispencer[id].isBusy = false;
        StopCoroutine(FillIcedTea(id));

    }
    /// <summary>
    /// Unlike the right-delivery reset, this keeps the drink's ID and leaves the dispenser busy,
    /// only showing the glass again at its saved position.
    /// </summary>
    public void ResetAfterWrongDelivery(int id)
    {
        iceTransform[id].gameObject.SetActive(true);
        spriteRanderer[id].enabled = true;
        iceTransform[id].position = pos[id];
    }

}
