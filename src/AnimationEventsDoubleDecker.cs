/*
 * Drives the double-decker bus sequence through the referenced CoinToGemConverter's objects and
 * sounds. EnableTruckAndNPC shows the NPC, its localized callout and the claim button.
 * DisableTruckAndNPC hides the truck, shows the trip object and schedules DisableNPC three seconds
 * later. DisableNPC hides the NPC and then starts or closes onboarding. Both entry points disable
 * the truck animator.
 */
using UnityEngine;
using ArabicSupport;
public class AnimationEventsDoubleDecker : MonoBehaviour {
	public CoinToGemConverter coinToGemConverter;
	
	private void DisableTruckAndNPC (){
		SoundManager.instance.PlaySFX(SoundState.SFX_BOARD_FALLS);
		SoundManager.instance.PlaySFX(SoundState.SFX_BUS_DRIVES_AWAY);
		SoundManager.instance.PlayBGSound (SoundState.PARTY_BUS_SEA_AMBIENCE);
		coinToGemConverter.doubleDeckerTruckObject.SetActive (false);
		coinToGemConverter.doubleDeckerTripObject.SetActive (true);
		coinToGemConverter.doubleDeckerTruckAnimator.enabled = false;
		// Invoke finds DisableNPC by its string name, so renaming that method silently stops it
		// from running.
		Invoke ("DisableNPC", 3f);
	}

	public void EnableTruckAndNPC (){
		SoundManager.instance.PlaySFX(SoundState.SFX_BUS_STOP);
		SoundManager.instance.PlayBGSound (SoundState.BG_PARTY_SOUND);
		CoinToGemConverter.SeenAnimationOnClaim = true;
		coinToGemConverter.doubDeckerNPCCharacter.SetActive (true);
		coinToGemConverter.doubleDeckerTripObject.SetActive (false);
		coinToGemConverter.doubDeckerNPCCharacter.SetActive (true);

		// Arabic text is reshaped by ArabicFixer. Only a MiddleLeft alignment is flipped to
		// MiddleRight; other alignments stay as they are.
		if(Global.oldLanguageSelected == "Arabic"){
			coinToGemConverter.npcCalloutTextReference.text = ArabicFixer.Fix (Localization.Get (coinToGemConverter.npcCalloutTextAtClaim), false, false);
			if(coinToGemConverter.npcCalloutTextReference.alignment == TextAnchor.MiddleLeft){
				coinToGemConverter.npcCalloutTextReference.alignment = TextAnchor.MiddleRight;
			}

		}else{
			coinToGemConverter.npcCalloutTextReference.text = Localization.Get (coinToGemConverter.npcCalloutTextAtClaim);
		}
		coinToGemConverter.claimButton.SetActive (true);
		if (!Global.isPartyBusLevelUpEnabled) {
			coinToGemConverter.infoButton.SetActive (false);
			// The info button is hidden here, so the claim button is centred on x while keeping
			// its y and z.
			coinToGemConverter.claimButton.transform.localPosition = new Vector3 (0f, coinToGemConverter.claimButton.transform.localPosition.y, coinToGemConverter.claimButton.transform.localPosition.z);
		}
		coinToGemConverter.doubleDeckerTruckAnimator.enabled = false;
	}

	//Called by the above invoke
	private void DisableNPC (){
		coinToGemConverter.doubDeckerNPCCharacter.SetActive (false);

		if (!Global.IsPartyBusInfoOnBoardingDone && Global.isPartyBusLevelUpEnabled) {
			OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tapOnInfoButtonPartyBus);
			OnBoarding.instance.onBoardingPlaying = true;
		}
		// When level-up is disabled, onboarding is marked done instead of showing the info-button
		// step.
		if (!Global.isPartyBusLevelUpEnabled) {
			OnBoarding.instance.onBoardingPlaying = false;
			Global.IsPartyBusOnBoardingDone = true;
		}
	}
}
