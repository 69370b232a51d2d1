/*
 * Keeps one upgrade entry's data and scene references together: plain values such as id and
 * priority, arrays of info strings, sprites and sprite names, and the Text, Image, Animator and
 * ParticleSystem objects used with it.
 */
using UnityEngine;
using UnityEngine.UI;

//Every ingredient is assigned with a Class called UpgradeDetailsForIngredients!

    [System.Serializable]
public class UpgradeDetailsForIngredients
{
    public string name;

    public int id;

    public Transform itemTransform;

    public Text itemLable;

    public int priority;

    public string[] itemInfoString;

    /// <summary>
    /// Nothing here keeps this array the same length as itemSpriteName.
    /// </summary>
    public Sprite[] itemSprite;

    public string[] itemSpriteName;

    public Image itemImage;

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
