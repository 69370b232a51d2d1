/*
 * Serializable flag recording whether party bus info onboarding was seen.
 */
using System;

[System.Serializable]
public class PartyBusInfoData {
	public bool isInfoOnBoardingSeen;
}
