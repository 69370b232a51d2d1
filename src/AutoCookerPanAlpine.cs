/*
 * Bundles serializable references for a single sausage auto-cooker, including arrays of lights,
 * particles and rollers, with no behavior of its own.
 */
using UnityEngine;

[System.Serializable]
public class AutoCookerPanAlpine
{
    /// <summary>
    /// No length is set here; it depends on assignment.
    /// </summary>
    public bool[] isWorking;
    public Transform sausagePan;

    public GameObject sausageAutoCookerIdle;
    public GameObject sausageAutoCookerCooking;
    public ParticleSystem friedParticleSausage;
    public ParticleSystem fryingParticleSausage;
    public Transform[] sausagePanTarget;
    public GameObject[] sausageRaw;
    public GameObject[] sausageReadyRaw;

    public GameObject[] redLight;
    public GameObject[] greenLight;
    public ParticleSystem[] sausageParticle;
    public GameObject[] roller;

}
