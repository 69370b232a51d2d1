/*
 * Holds serializable references for the quesadilla, chicken steak and chimichanga auto-cooker
 * pans, each food with its own pan, idle and cooking objects, particles, targets and raw items,
 * and no methods.
 */
using UnityEngine;

[System.Serializable]
public class AutoCookerPanTexMex
{
    public Transform quesadillaPan;
    public Transform chickenSteakPan;
    public Transform chimichangaPan;

    public GameObject quesadillaAutoCookerIdle;
    public GameObject quesadillaAutoCookerCooking;
    public GameObject chickenSteakAutoCookerIdle;
    public GameObject chickenSteakAutoCookerCooking;
    public GameObject chimichangaAutoCookerIdle;
    public GameObject chimichangaAutoCookerCooking;

    public ParticleSystem friedParticleQuesadilla;
    public ParticleSystem friedParticleChickenSteak;
    public ParticleSystem friedParticleChimichanga;
    public ParticleSystem fryingParticleQuesadilla;
    public ParticleSystem fryingParticleChickenSteak;
    public ParticleSystem fryingParticleChimichanga;

    /// <summary>
    /// These target arrays are independent fields, so nothing here keeps their lengths equal to the
    /// raw arrays below.
    /// </summary>
    public Transform[] quesadillaPanTarget;
    public Transform[] chickenSteakPanTarget;
    public Transform[] chimichangaPanTarget;

    public GameObject[] quesadillaRaw;
    public GameObject[] chickenSteakRaw;
    public GameObject[] chimichangaRaw;
}
