/*
 * Stores serializable references for the star steak, grilled space crab and astro burrito
 * auto-cooker pans, each with a pan transform, idle and cooking objects, fried and frying
 * particles, targets and raw items; it has no methods.
 */
using UnityEngine;

[System.Serializable]
public class AutoCookerPanSpaceStreet
{
    public Transform starSteakPan;
    public Transform grilledSpaceCrabPan;
    public Transform astroBurritoPan;

    public GameObject starSteakAutoCookerIdle;
    public GameObject starSteakAutoCookerCooking;
    public GameObject grilledSpaceCrabAutoCookerIdle;
    public GameObject grilledSpaceCrabAutoCookerCooking;
    public GameObject astroBurritoAutoCookerIdle;
    public GameObject astroBurritoAutoCookerCooking;

    public ParticleSystem friedParticleStarSteak;
    public ParticleSystem friedParticleGrilledSpaceCrab;
    public ParticleSystem friedParticleAstroBurrito;
    public ParticleSystem fryingParticleStarSteak;
    public ParticleSystem fryingParticleGrilledSpaceCrab;
    public ParticleSystem fryingParticleAstroBurrito;

    /// <summary>
    /// Each food has its own target and raw arrays, and their lengths depend only on what is
    /// assigned.
    /// </summary>
    public Transform[] starSteakPanTarget;
    public Transform[] grilledSpaceCrabPanTarget;
    public Transform[] astroBurritoPanTarget;

    public GameObject[] starSteakRaw;
    public GameObject[] grilledSpaceCrabRaw;
    public GameObject[] astroBurritoRaw;
}
