/*
 * Serializable holder for a booster count and whether boosters are enabled.
 */
using System;

[System.Serializable]
public class BoosterCountData
{
    public int boosterCount = 0;
    public bool isBoosterEnabled;

}
