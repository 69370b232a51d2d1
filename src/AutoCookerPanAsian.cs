/*
 * Gathers references for the tofu, fish and steak auto-cooker pans, plus three separate
 * green-light objects, into a serializable class with no methods, so any use of these references
 * is made elsewhere.
 */
using UnityEngine;

[System.Serializable]
public class AutoCookerPanAsian
{
    /// <summary>
    /// Each light is its own field rather than an array entry, so code that uses them must refer to
    /// each one by name.
    /// </summary>
    public GameObject GreenLight1;
    public GameObject GreenLight2;
    public GameObject GreenLight3;



    public Transform tofuPan;
    public Transform fishPan;
    public Transform steakPan;

    public GameObject tofuAutoCookerIdle;
    public GameObject tofuAutoCookerCooking;
    public GameObject fishAutoCookerIdle;
    public GameObject fishAutoCookerCooking;
    public GameObject steakAutoCookerIdle;
    public GameObject steakAutoCookerCooking;

    public ParticleSystem friedParticleTofu;
    public ParticleSystem friedParticleFish;
    public ParticleSystem friedParticleSteak;
    public ParticleSystem fryingParticleTofu;
    public ParticleSystem fryingParticleFish;
    public ParticleSystem fryingParticleSteak;

    public Transform[] tofuPanTarget;
    public Transform[] fishPanTarget;
    public Transform[] steakPanTarget;

    public GameObject[] tofuRaw;
    public GameObject[] fishRaw;
    public GameObject[] steakRaw;
}
