using UnityEngine;

// The auto-cooker's pans of a city kitchen; moved out of AsianKitchenManager.DustBinCoinsAndMissions.cs, where it stood, so that AutoCookerManager builds without that kitchen.
[System.Serializable]
public class AutoCookerPan
{
	public Transform redSaucePan, whiteSaucePan;
	public ParticleSystem friedParticleRedSauce, friedParticleWhiteSauce, fryingParticleRedSauce, fryingParticleWhiteSauce;
	public Transform[] redSaucePanTarget, whiteSaucePanTarget;
}
