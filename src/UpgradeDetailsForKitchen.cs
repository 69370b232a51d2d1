/*
 * Stores one kitchen upgrade entry as a serializable record: identity values, per-entry arrays of
 * descriptions, info strings, sprites and sprite names, and the UI and effect objects. Unlike the
 * ingredient and product records, it adds description fields.
 */
using UnityEngine;
using UnityEngine.UI;

//Every kitchen item is assigned with a Class called UpgradeDetailsForKitchen!

    [System.Serializable]
public class UpgradeDetailsForKitchen
{
    public string name;

    public int id;

    public Transform itemTransform;

    public Text itemLable;

    public int priority;

    /// <summary>
    /// Paired with itemDescriptionText below; the class does not copy values between them.
    /// </summary>
    public string[] itemDescription;

    public string[] itemInfoString;

    public Sprite[] itemSprite;

    public string[] itemSpriteName;

    public Image itemImage;

    public Text itemDescriptionText;

    public Text itemInfoText;

    public Text coinForUpgrade;

    public Text goldForUpgrade;

    public Text xpText;

    public Text unlockLevelText;

    public GameObject itemInfo;

    public GameObject upgradeMaxedOut;

    public GameObject highLight;

    public GameObject lockImgObj;

    public GameObject[] upgradeLevelIndicator;

    public Animator itemAnimator;

    public ParticleSystem upgradeEffect;

    public Transform xpObject;
}
