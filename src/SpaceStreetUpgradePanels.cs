/*
 * Keeps a static reference to the first SpecialItem1 that wakes. In city 0, once the special item
 * is unlocked, it gives each of its renderers the sprite for the current level of product upgrade
 * slot 4; other cities change nothing. Two serializable classes hold named sprite arrays for the
 * Inspector.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class SpecialItem1 : MonoBehaviour
{

    public static SpecialItem1 instance;
    public Transform selectedPeace;
    public SpriteRenderer[] specialItem1SpriteRenderer;
    public Sprite[] specialItem1UpgradeSprites;

    void Awake()
    {

        if (instance == null)
            instance = this;

        switch (Global.cityID)
        {
            case 0:
                if (Global.IsSpecialItem_1_Unlocked != 0)
                {
                    for (int i = 0; i < specialItem1SpriteRenderer.Length; i++)
                    {
                        // The upgrade level is the index, so level 2 picks
                        // specialItem1UpgradeSprites[2]; the array needs a sprite for every level.
                        specialItem1SpriteRenderer[i].sprite = specialItem1UpgradeSprites[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[4].upgradeLevel];
                    }

                }
                break;

            case 1:

                break;
            case 2:
                break;
            case 3:

                break;
            case 4:

                break;
            case 5:
                break;
        }

    }

    void Start()
    {

    }

    public void ResetAfterRightDelivery() // Called From SpaceStreetKitchenManager.Cs
    {

    }
}

[System.Serializable]
public class SpecialItem2UpgradeSprites
{
    public SpecialItem2Upgrade[] specialItem2Upgrade;
}

[System.Serializable]
public class SpecialItem2Upgrade
{
    public string spriteName;
    public Sprite[] sprites;
}
