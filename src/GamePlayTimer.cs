/*
 * Raises the static scaledTimerEvent once per second from a coroutine started in Start.
 * WaitForSeconds uses scaled time, so the ticks stop while Time.timeScale is 0.
 */
using System.Collections;
using System;
using UnityEngine;

public class GamePlayTimer : MonoBehaviour
{
    public static Action scaledTimerEvent;

    private void Start()
    {
        StartTimer();
    }

    public void StartTimer()
    {
        StartCoroutine(TimerRunner());
    }

    IEnumerator TimerRunner()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            if (scaledTimerEvent != null)
            {
                scaledTimerEvent();
            }
        }
    }
}
