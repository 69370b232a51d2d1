/*
 * Animates a target transform forever from Start, either pulsing its x and y scale between two
 * bounds or toggling its active state at a fixed interval; each finished coroutine starts the
 * next.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ButtonAnimator : MonoBehaviour
{
    public AnimationType animationType;
    public Transform targetObject;
    public Vector3 scaleUpTo;
    public float scaleFactor;
    public Vector3 scaleDownTo;
    public float enableDisableTime;

    void Start()
    {
        if (animationType == AnimationType.SCALE)
        {
            StartCoroutine(ScaleDownObject());
        }
        else
        {
            StartCoroutine(EnableDisableObject(false));
        }
    }

    /// <summary>
    /// Each call waits, applies the state, then starts a fresh coroutine with the opposite state;
    /// Start passes false, so the target hides first.
    /// </summary>
    IEnumerator EnableDisableObject(bool isEnable)
    {
        yield return new WaitForSeconds(enableDisableTime);
        targetObject.gameObject.SetActive(isEnable);
        StartCoroutine(EnableDisableObject(!isEnable));

    }

    IEnumerator ScaleUpObject()
    {
        // Only the x component is compared; with scaleFactor 0.5, x and y each grow by 0.5 per
        // second whatever the frame rate.
        while (targetObject.localScale.x <= scaleUpTo.x)
        {
            targetObject.localScale = new Vector3(targetObject.localScale.x + scaleFactor * Time.deltaTime, targetObject.localScale.y + scaleFactor * Time.deltaTime, targetObject.localScale.z);
            yield return new WaitForEndOfFrame();
        }
        StartCoroutine(ScaleDownObject());

    }

    IEnumerator ScaleDownObject()
    {
        while (targetObject.localScale.x >= scaleDownTo.x)
        {
            targetObject.localScale = new Vector3(targetObject.localScale.x - scaleFactor * Time.deltaTime, targetObject.localScale.y - scaleFactor * Time.deltaTime, targetObject.localScale.z);
            yield return new WaitForEndOfFrame();
        }
        StartCoroutine(ScaleUpObject());
    }
}
