/*
 * Serializable container exposing an array of particle systems to the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class ramenParticle {
    public ParticleSystem[] particlesForKombucha;
}
