/*
 * Serializable party bus state; level and both counts are stored as strings.
 */
using System;

[System.Serializable]
public class PartyBusData {
	
	public string startTime;
	public bool isCooldownTimerActive;
	public bool isRewardClaimed;
	public string busLevel;
	public string noOfClaims;
	public string noOfParticipates;
}
