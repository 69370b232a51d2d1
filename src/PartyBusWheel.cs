/*
 * Serializable pairing of a bus's front and back wheel objects.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PartyBusWheel {
	
	public GameObject frontWheel;
	public GameObject backWheel;
}
