/*
 * Drives the assigned Animator from DailyQuestManager's static showToastEvent, subscribing only
 * while this component is enabled so a disabled toast receives no calls.
 */
using UnityEngine;

public class ToastForDailyQuest : MonoBehaviour
{
    public Animator animator;

    void OnEnable()
    {
        DailyQuestManager.showToastEvent += OnShowToast;
    }

    void OnDisable()
    {
        DailyQuestManager.showToastEvent -= OnShowToast;
    }

    void OnShowToast(bool isShow)
    {
        if (animator)
        {
            var recTransform = gameObject.GetComponent<RectTransform>();
            // Below an anchored y of 250 the animator is left as it is, and that holds for
            // DisableAnimator too.
            if (recTransform.anchoredPosition.y > 250)
            {
                animator.enabled = isShow;
            }
        }
    }

    public void DisableAnimator()
    {
        OnShowToast(false);
    }
}
