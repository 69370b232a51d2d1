using ArabicSupport;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Localises the Text on the same object whenever it is enabled: key is the localisation key, or,
/// when left empty, the text the label holds when it first wakes. Arabic text is shaped by
/// ArabicFixer, as everywhere else in the game.
/// </summary>
public class UiLocalize : MonoBehaviour
{
    public string key;

    Text label;

    void Awake()
    {
        label = GetComponent<Text>();
        if (string.IsNullOrEmpty(key) && label != null)
            key = label.text;
    }

    void OnEnable()
    {
        if (label == null || string.IsNullOrEmpty(key))
            return;

        if (Global.oldLanguageSelected == "Arabic")
            label.text = ArabicFixer.Fix(Localization.Get(key), false, false);
        else
            label.text = Localization.Get(key);
    }
}
