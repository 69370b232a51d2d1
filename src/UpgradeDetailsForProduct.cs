/*
 * Holds one product upgrade entry as a serializable record of values, string and sprite arrays,
 * and UI references; beyond the ingredient record's fields, it adds gem unlock and gem refill
 * labels.
 */
using UnityEngine;
using UnityEngine.UI;

//Every product is assigned with a Class called UpgradeDetailsForProduct!

    [System.Serializable]
public class UpgradeDetailsForProduct
{
    public string name;

    public int id;

    public Transform itemTransform;

    public Text itemLable;

    public int priority;

    public string[] itemInfoString;

    public Sprite[] itemSprite;

    public string[] itemSpriteName;

    public Image itemImage;

    public Text itemInfoText;

    public Text coinForUpgrade;

    public Text goldForUpgrade;

    /// <summary>
    /// These are Text components, so they hold gem amounts only as display strings.
    /// </summary>
    public Text gemForUnlock;

    public Text gemForRefill;    

    public Text xpText;

    public Text unlockLevelText;

    public GameObject itemInfo;

    public GameObject upgradeMaxedOut;

    public GameObject highLight;

    public GameObject lockImgObj;

    /// <summary>
    /// An array of objects whose length is set in the Inspector, not here.
    /// </summary>
    public GameObject[] upgradeLevelIndicator;

    public Animator itemAnimator;

    public ParticleSystem upgradeEffect;

    public Transform xpObject;
}
