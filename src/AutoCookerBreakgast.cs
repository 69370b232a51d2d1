/*
 * Holds scene references for the egg, bacon and sausage auto-cooker pans as one serializable
 * bundle with no logic; its public fields are filled by assignment, such as through the Unity
 * Inspector.
 */
using UnityEngine;

[System.Serializable]
public class AutoCookerBreakgast
{
    public Transform eggPan;
    public Transform baconPan;
    public Transform sausagePan;

    public GameObject eggAutoCookerIdle;
    public GameObject eggAutoCookerCooking;
    public GameObject baconAutoCookerIdle;
    public GameObject baconAutoCookerCooking;
    public GameObject sausageAutoCookerIdle;
    public GameObject sausageAutoCookerCooking;

    public ParticleSystem friedParticleEgg;
    public ParticleSystem friedParticleBacon;
    public ParticleSystem friedParticleSausage;
    public ParticleSystem fryingParticleEgg;
    public ParticleSystem fryingParticleBacon;
    public ParticleSystem fryingParticleSausage;

    /// <summary>
    /// The lengths of these arrays are set only by whatever is assigned to them.
    /// </summary>
    public Transform[] eggPanTarget;
    public Transform[] baconPanTarget;
    public Transform[] sausagePanTarget;

    public GameObject[] eggkRaw;
    public GameObject[] baconRaw;
    public GameObject[] sausageRaw;
}
