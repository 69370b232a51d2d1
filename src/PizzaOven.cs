/*
 * Runs one kitchen oven that bakes an assembled item over time, either a pizza or a cake depending
 * on Global.cityID. A start call (startNow for pizzas, startNowBakery for cakes) closes the door,
 * shows the item's base and toppings with sprites chosen by per-city upgrade levels, and sets the
 * shared timer fields. MenuSystem.OnUpdate then drives PizzaOvenUpdate, which ticks CookingIng or
 * CookingIngBakery once per update. Each tick first counts seconds up to the appliance's
 * preparation time, then marks the item prepared, swaps in cooked sprites and opens the door, and
 * afterwards counts on toward Global.dishBurnTime and burns the item if it stays in the oven.
 * ResetAfterPuttingInRightPlace clears the oven for the next item, while
 * ResetAfterPuttingInWrongPlace puts the item back with its timer still running.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class PizzaOven : MonoBehaviour
{
	public						int			ID;
	/// <summary>
	/// Whole ticks counted since the bake started or since the item finished. It is compared with
	/// the preparation time while init is true and with Global.dishBurnTime afterwards, and it is
	/// reset to 0 on each start call and again when the item finishes.
	/// </summary>
	private						int			counter;
	// An oven starts empty and open for use: nothing in the pizza street's code sets these before the first pizza.
	public						bool		isEmpty = true;
	public						bool		isUnlocked = true;
	/// <summary>
	/// True while the item is out of the oven; it pauses the burn count and makes StopFromPlaying
	/// hide the particle effects. Nothing here sets it to true, and both reset methods clear it.
	/// </summary>
	public						bool		isInHand;
	/// <summary>
	/// Effect shown while the item cooks; the burn step replaces it with burntParticle.
	/// </summary>
	public						ParticleSystem	friedParticle;
	public						ParticleSystem	burntParticle;
	/// <summary>
	/// Switched off by both start methods and switched back on only by
	/// ResetAfterPuttingInRightPlace, so it stays off for the whole time an item is in the oven,
	/// including after the item burns.
	/// </summary>
	public						BoxCollider	slotCollider;
	/// <summary>
	/// Carries the baked item: its direct children are the bases, found by their IngredientDetails
	/// ID, and each base's children are the toppings. The lookups and resets below expect every
	/// child and grandchild to have an IngredientDetails and a SpriteRenderer.
	/// </summary>
	public						Transform	item;
	public						SpriteRenderer	itemRenderer;
	/// <summary>
	/// The closed door is shown during a bake and swapped for the opened one when the item
	/// finishes; a burnt item leaves the door open.
	/// </summary>
	public						GameObject	closedDoor;
	public						GameObject	openedDoor;

	public						GameObject	locked;
	/// <summary>
	/// True from a start call until the bake finishes. While updateNow is also true it selects the
	/// preparation count; once it is cleared, the same counter feeds the burn count.
	/// </summary>
	private						bool		init;
	/// <summary>
	/// Master switch for ticking, set by both start methods and cleared when the item burns or the
	/// oven is reset. After either of those, neither phase runs.
	/// </summary>
	private						bool		updateNow;
	/// <summary>
	/// Set when the fried effect should be shown again once the item is back in the oven.
	/// StopFromPlaying sets it when it hides the effect, and RestartParticlePlaying clears it when
	/// it replays the effect.
	/// </summary>
	private						bool		resumeFriedParticle;
	/// <summary>
	/// Same resume mark for the burnt effect.
	/// </summary>
	private						bool		resumeBurntParticle;
	/// <summary>
	/// Time.time of the last counted tick; the next tick fires once Time.time is at least one
	/// second past it.
	/// </summary>
	private						float		startTime;
	/// <summary>
	/// Comma-separated ingredient IDs of the pizza, used to choose shape, toppings and the product
	/// lookups; emptied by ResetAfterPuttingInRightPlace.
	/// </summary>
	public						string		spriteKeyForBackedPizza;
	/// <summary>
	/// Key of the same kind for a cake, read by startNowBakery and CookingIngBakery.
	/// </summary>
	public						string		spriteKeyForCake;
	/// <summary>
	/// Pose templates copied onto item for the three pizza shapes: r for a key containing 7, s for
	/// 8, t for 9.
	/// </summary>
	public						Transform	rTransform;
	public						Transform	sTransform;
	public						Transform	tTransform;
	public						GameObject	light;
	/// <summary>
	/// Its alpha is pulsed by PizzaBakingGlowEffect while isBaking is true. The glow object is
	/// shown when the pulse starts and hidden when the loop ends.
	/// </summary>
	public						SpriteRenderer	glowRender;
	/// <summary>
	/// Played when the item finishes and stopped one second later by StopDoorOpenParticle.
	/// </summary>
	public						ParticleSystem	doorOpenParticle;
	[HideInInspector]
	public						bool		isBaking;
	/// <summary>
	/// Direction flags of the glow pulse as the code uses them: fadeOut means alpha is rising and
	/// fadeIn means it is falling. Both are cleared when the pulse stops.
	/// </summary>
	private						bool		fadeIn;
	private						bool		fadeOut;

	/// <summary>
	/// ALWAYS CALLED FOR PIZZA
	/// </summary>
	public void startNow (Sprite sprite, string spriteName)  {
		// Arms both timer phases: updateNow starts ticking and init selects the preparation count.
		// counter and startTime restart, so the first tick comes one second from now.
		init = updateNow = true;
		startTime = Time.time;
		counter = 0;
		// Shows the item and gives its own renderer the passed sprite; the shape child and its
		// toppings are switched on separately below.
		item.gameObject.SetActive(true);
		itemRenderer.enabled = true;
		itemRenderer.sprite = sprite;
		// The key is stored before anything reads it, because every branch below and every later
		// tick of CookingIng tests this field rather than the parameter.
		spriteKeyForBackedPizza = spriteName;
		// Fried effect on, burnt effect off, and resume flags set to match, so a reused oven does
		// not show the last item's burnt effect.
		friedParticle.gameObject.SetActive(true);
		friedParticle.Play ();
		burntParticle.gameObject.SetActive(false);
		resumeFriedParticle = true;
		resumeBurntParticle = false;
		// The door shows closed and the slot collider stays off for the whole bake.
		openedDoor.SetActive(false); closedDoor.SetActive(true);
		slotCollider.enabled = false;
		isBaking = true;
		// PizzaKitchenManager is handed this oven's light object. The glow coroutine keeps running
		// until isBaking goes false.
		PizzaKitchenManager.instance.SetPizzaOvenOnOffLight (light);
		StartCoroutine (PizzaBakingGlowEffect ());

		// Contains is a substring test on the whole key, so the first of 7, 8 or 9 found anywhere
		// in it decides the pose. For example, "8,10,12," has no 7 and takes the s template. When
		// none of them appears, the pose is left as it was.
		if (spriteKeyForBackedPizza.Contains (7 + "")) {
			item.localPosition = rTransform.localPosition;
			item.localRotation = rTransform.localRotation;
			item.localScale = rTransform.localScale;
		} else if (spriteKeyForBackedPizza.Contains (8+"")) {
			item.localPosition = sTransform.localPosition;
			item.localRotation = sTransform.localRotation;
			item.localScale = sTransform.localScale;
		} else if (spriteKeyForBackedPizza.Contains(9+"")) {
			item.localPosition = tTransform.localPosition;
			item.localRotation = tTransform.localRotation;
			item.localScale = tTransform.localScale;
		}
		// Same test order as the pose choice, so pose and base agree. The base is the first direct
		// child of item whose IngredientDetails ID equals the shape digit; if no child matches,
		// only the pose changes.
		if (spriteKeyForBackedPizza.Contains (7 + "")) {
			Transform pizzaBase = null;
			for (int j = 0; j < item.childCount; j++) {
				if (item.GetChild(j).GetComponent<IngredientDetails>().ID==7) {
					pizzaBase = item.GetChild (j);
					break;
				}
			}
			if (pizzaBase != null) {
				
				// The round base takes its sprite from roundPizzaBaseSprites at the level of
				// upgrade slot 0. Every sprite array in these branches is indexed by an upgrade
				// level, so each array must be longer than the highest level it can be given.
				IngredientUpgrade iu=UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0];
				pizzaBase.gameObject.SetActive (true);
				pizzaBase.GetComponent<SpriteRenderer> ().enabled = true;
				pizzaBase.GetComponent<SpriteRenderer> ().sprite=PizzaKitchenManager.instance.roundPizzaBaseSprites[iu.upgradeLevel];
				// Each key element that parses to a topping child's ID switches that child on;
				// int.Parse throws on any element that is not a whole number.
				string[] splittedStrings = spriteKeyForBackedPizza.Split (new char[]{','});
				// Stops one short of the split length, so the last element is never matched. For a
				// key such as "7,10,12,", that element is the empty one after the final comma, so
				// 10 and 12 are applied.
				for (int i = 0; i < splittedStrings.Length-1; i++) {
					for (int j = 0; j < pizzaBase.childCount; j++) {
						if (int.Parse (splittedStrings [i]) == pizzaBase.GetChild (j).GetComponent<IngredientDetails> ().ID) {
							pizzaBase.GetChild (j).gameObject.SetActive (true);
							// Only IDs 10 to 13 get a new sprite, taken from upgrade slots 3 to 6.
							// Any other ID that matches a child just switches it on with its
							// current sprite.
							switch (int.Parse (splittedStrings [i])) {
							case 10:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3];
								pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.roundPizzaCheeseSprites[iu.upgradeLevel];
								break;
							case 11:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4];
								pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.roundPizzaOliveSprites [iu.upgradeLevel];
								break;
							case 12:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5];
								pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.roundPizzaPepperoniSprites [iu.upgradeLevel];
								break;
							case 13:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [6];
								pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.roundPizzaJalapenoSprites [iu.upgradeLevel];
								break;
									
							}
						}
					}
				}
			}
		} else if (spriteKeyForBackedPizza.Contains (8 + "")) {
			// Square branch: the same steps as the round one, with upgrade slot 1 for the base and
			// the square sprite arrays.
			Transform pizzaBase = null;
			for (int j = 0; j < item.childCount; j++) {
				if (item.GetChild(j).GetComponent<IngredientDetails>().ID==8) {
					pizzaBase = item.GetChild (j);
					break;
				}
			}
			if (pizzaBase != null) {
				IngredientUpgrade iu=UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1];
				pizzaBase.gameObject.SetActive (true);
				pizzaBase.GetComponent<SpriteRenderer> ().enabled = true;
				pizzaBase.GetComponent<SpriteRenderer> ().sprite=PizzaKitchenManager.instance.squarePizzaBaseSprites[iu.upgradeLevel];
				string[] splittedStrings = spriteKeyForBackedPizza.Split (new char[]{','});
				for (int i = 0; i < splittedStrings.Length-1; i++) {
					for (int j = 0; j < pizzaBase.childCount; j++) {
						if (int.Parse (splittedStrings [i]) == pizzaBase.GetChild (j).GetComponent<IngredientDetails> ().ID) {
							pizzaBase.GetChild (j).gameObject.SetActive (true);
							switch (int.Parse (splittedStrings [i])) {
							case 10:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3];
								pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.squarePizzaCheeseSprites[iu.upgradeLevel];
								break;
							case 11:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4];
								pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.squarePizzaOliveSprites [iu.upgradeLevel];
								break;
							case 12:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5];
								pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.squarePizzaPepperoniSprites [iu.upgradeLevel];
								break;
							case 13:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [6];
								pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.squarePizzaJalapenoSprites [iu.upgradeLevel];
								break;
							}
						}
					}
				}
			}
		} else if (spriteKeyForBackedPizza.Contains (9 + "")) {
			// Triangle branch: upgrade slot 2 for the base and the triangle sprite arrays.
			Transform pizzaBase = null;
			for (int j = 0; j < item.childCount; j++) {
				if (item.GetChild(j).GetComponent<IngredientDetails>().ID==9) {
					pizzaBase = item.GetChild (j);
					break;
				}
			}
			if (pizzaBase != null) {
				IngredientUpgrade iu=UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2];
				pizzaBase.gameObject.SetActive (true);
				pizzaBase.GetComponent<SpriteRenderer> ().enabled = true;
				pizzaBase.GetComponent<SpriteRenderer> ().sprite=PizzaKitchenManager.instance.trianglePizzaBaseSprites[iu.upgradeLevel];
				string[] splittedStrings = spriteKeyForBackedPizza.Split (new char[]{','});
				for (int i = 0; i < splittedStrings.Length-1; i++) {
					for (int j = 0; j < pizzaBase.childCount; j++) {
						if (int.Parse (splittedStrings [i]) == pizzaBase.GetChild (j).GetComponent<IngredientDetails> ().ID) {
							pizzaBase.GetChild (j).gameObject.SetActive (true);
							switch (int.Parse (splittedStrings [i])) {
							case 10:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3];
								pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.trianglePizzaCheeseSprites[iu.upgradeLevel];
								break;
							case 11:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4];
								pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.trianglePizzaOliveSprites [iu.upgradeLevel];
								break;
							case 12:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5];
								pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.trianglePizzaPepperoniSprites [iu.upgradeLevel];
								break;
							case 13:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [6];
								pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.trianglePizzaJalapenoSprites [iu.upgradeLevel];
								break;
							}
						}
					}
				}
			}
		}
		// Oven sounds play only while the menu system is in its in-game state.
		if (MenuSystem.instance.CurrentStateID == StateID.InGameState) {
			SoundManager.instance.PlaySFX (SoundState.SFX_OVEN_LID_CLOSE);
			SoundManager.instance.PlaySFX (SoundState.SFX_OVEN);
		}
	}

	/// <summary>
	/// ALWAYS CALLED FOR BAKERY
	/// </summary>
	/// <param name="spriteName"></param>
	public void startNowBakery (string spriteName)  {
		// Same timer and effect setup as startNow. itemRenderer's sprite is not changed here and
		// no pose template is copied onto item; the shape comes only from the cake base IDs 21 and
		// 20.
		init = updateNow = true;
		startTime = Time.time;
		counter = 0;
		item.gameObject.SetActive(true);
		itemRenderer.enabled = true;
		spriteKeyForCake = spriteName;
		friedParticle.gameObject.SetActive(true);
		friedParticle.Play ();
		burntParticle.gameObject.SetActive(false);
		resumeFriedParticle = true;
		resumeBurntParticle = false;
		openedDoor.SetActive(false); closedDoor.SetActive(true);
		slotCollider.enabled = false;
		isBaking = true;
		BakeryKitchenManager.instance.SetBakeryOvenOnOffLight ();
		StartCoroutine (PizzaBakingGlowEffect ());

		// 21 is tested before 20, so a key containing both takes the round branch. Like the pizza
		// tests, this is a substring match on the whole key.
		if (spriteKeyForCake.Contains (21 + "")) {
			Transform cakeBase = null;
			for (int j = 0; j < item.childCount; j++) {
				if (item.GetChild(j).GetComponent<IngredientDetails>().ID==21) {
					cakeBase = item.GetChild (j);
					break;
				}
			}
			if (cakeBase != null) {
				// The round base reads its sprite level from upgrade slot 1 and the square base
				// below from slot 0, as the cooked bases do.
				IngredientUpgrade iu=UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1];
				cakeBase.gameObject.SetActive (true);
				cakeBase.GetComponent<SpriteRenderer> ().enabled = true;
				cakeBase.GetComponent<SpriteRenderer> ().sprite=BakeryKitchenManager.instance.roundCakeBaseSprite[iu.upgradeLevel];
				// Colours are reset to normalColor because the burn step in CookingIngBakery tints
				// the base and toppings, and neither reset method restores them. Without this, a
				// cake baked after a burnt one would start out tinted.
				cakeBase.GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.normalColor;
				string[] splittedStrings = spriteKeyForCake.Split (new char[]{','});
				// Toppings 22 to 27 take upgrade slots 2 to 7. The inner loop stops before the
				// base's last child, so that child is never switched on here.
				for (int i = 0; i < splittedStrings.Length-1; i++) {
					for (int j = 0; j < cakeBase.childCount-1; j++) {
						if (int.Parse (splittedStrings [i]) == cakeBase.GetChild (j).GetComponent<IngredientDetails> ().ID) {
							cakeBase.GetChild (j).gameObject.SetActive (true);
							switch (int.Parse (splittedStrings [i])) {
							case 22:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = BakeryKitchenManager.instance.butterCreamRoundSprite[iu.upgradeLevel];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.normalColor;
								break;
							case 23:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = BakeryKitchenManager.instance.glazeRoundSprite [iu.upgradeLevel];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.normalColor;
								break;
							case 24:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = BakeryKitchenManager.instance.strawberryRoundSprite [iu.upgradeLevel];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.normalColor;
								break;
							case 25:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = BakeryKitchenManager.instance.pineappleSprite [iu.upgradeLevel];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.normalColor;
								break;
							case 26:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [6];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = BakeryKitchenManager.instance.cherrySprite [iu.upgradeLevel];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.normalColor;
								break;
							case 27:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [7];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = BakeryKitchenManager.instance.roundKiwiSprite [iu.upgradeLevel];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.normalColor;
								break;
									
							}
						}
					}
				}
			}
		} else if (spriteKeyForCake.Contains (20 + "")) {
			// Square cake base: upgrade slot 0 and the square arrays, with the same colour reset.
			// Pineapple and cherry use the same arrays as the round branch.
			Transform cakeBase = null;
			for (int j = 0; j < item.childCount; j++) {
				if (item.GetChild(j).GetComponent<IngredientDetails>().ID==20) {
					cakeBase = item.GetChild (j);
					break;
				}
			}
			if (cakeBase != null) {
				IngredientUpgrade iu=UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0];
				cakeBase.gameObject.SetActive (true);
				cakeBase.GetComponent<SpriteRenderer> ().enabled = true;
				cakeBase.GetComponent<SpriteRenderer> ().sprite=BakeryKitchenManager.instance.squareCakeBaseSprite[iu.upgradeLevel];
				cakeBase.GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.normalColor;
				string[] splittedStrings = spriteKeyForCake.Split (new char[]{','});
				for (int i = 0; i < splittedStrings.Length-1; i++) {
					for (int j = 0; j < cakeBase.childCount-1; j++) {
						if (int.Parse (splittedStrings [i]) == cakeBase.GetChild (j).GetComponent<IngredientDetails> ().ID) {
							cakeBase.GetChild (j).gameObject.SetActive (true);
							switch (int.Parse (splittedStrings [i])) {
							case 22:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = BakeryKitchenManager.instance.butterCreamSquareSprite[iu.upgradeLevel];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.normalColor;
								break;
							case 23:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = BakeryKitchenManager.instance.glazeSquareSprite [iu.upgradeLevel];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.normalColor;
								break;
							case 24:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = BakeryKitchenManager.instance.strawberrySquareSprite [iu.upgradeLevel];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.normalColor;
								break;
							case 25:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = BakeryKitchenManager.instance.pineappleSprite [iu.upgradeLevel];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.normalColor;
								break;
							case 26:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [6];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = BakeryKitchenManager.instance.cherrySprite [iu.upgradeLevel];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.normalColor;
								break;
							case 27:
								iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [7];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = BakeryKitchenManager.instance.kiwiSprite [iu.upgradeLevel];
								cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.normalColor;
								break;
							}
						}
					}
				}
			}
		}
		if (MenuSystem.instance.CurrentStateID == StateID.InGameState) {
			SoundManager.instance.PlaySFX (SoundState.SFX_OVEN_LID_CLOSE);
			SoundManager.instance.PlaySFX (SoundState.SFX_OVEN);
		}
	}


	/// <summary>
	/// Called on every MenuSystem update while this component is enabled. cityID 1 runs the pizza
	/// timer, 3 runs the cake timer, and any other value leaves the oven idle.
	/// </summary>
	private void PizzaOvenUpdate() {
		switch (Global.cityID) {
		case 1:
			CookingIng ();
			break;
		case 3:
			CookingIngBakery ();
			break;
		}
	}

	/// <summary>
	/// Subscribing in OnEnable and unsubscribing in OnDisable ties ticking to the component's
	/// enabled state. ResetAfterPuttingInRightPlace disables the component, which unsubscribes, so
	/// the oven stays still until the component is enabled again.
	/// </summary>
	private void OnEnable () {
		MenuSystem.OnUpdate += PizzaOvenUpdate;
	}

	private void OnDisable () {
		MenuSystem.OnUpdate -= PizzaOvenUpdate;
	}

	/// <summary>
	/// Plain wrappers around the public fields, so the property and the field always agree.
	/// </summary>
	public bool IsEmpty {
		get {
			return isEmpty;
		}

		set {
			isEmpty = value;
		}
	}

	public bool IsUnlocked {
		get {
			return isUnlocked;
		}

		set {
			isUnlocked = value;
		}
	}

	/// <summary>
	/// Empties the oven: clears the flags, stops ticking, hides the item and its parts, and reopens
	/// the slot collider. The timer fields init, counter and startTime are left as they are,
	/// because the next start call sets them again.
	/// </summary>
	public void ResetAfterPuttingInRightPlace () {
		isEmpty = true;
		isInHand = false;
		this.enabled = false;
		updateNow = false;
		item.gameObject.SetActive (false);
		// For cityID 3 or 1, every base and topping is switched off but its renderer is switched
		// back on. This is needed because the start methods reactivate topping objects without
		// enabling their renderers. Any other city only clears the item's own sprite.
		if (Global.cityID == 3 || Global.cityID == 1) {
			item.GetComponent<SpriteRenderer> ().enabled = false;
			for (int i = 0; i < item.childCount; i++) {
				item.GetChild (i).gameObject.SetActive (false);
				item.GetChild (i).GetComponent<SpriteRenderer> ().enabled = true;
				for (int j = 0; j < item.GetChild (i).childCount; j++) {
					item.GetChild (i).GetChild (j).gameObject.SetActive (false);
					item.GetChild (i).GetChild (j).GetComponent<SpriteRenderer> ().enabled = true;
				}
			}
		} else {
			item.GetComponent<SpriteRenderer> ().sprite = null;
		}
		item.gameObject.SetActive (false);
		// The name goes back to "Item" and the item's own collider is turned off. It stays off
		// until the next bake finishes and the tick method switches it back on.
		item.gameObject.name = "Item";
		slotCollider.enabled = true;
		item.GetComponent<BoxCollider> ().enabled = false;
		// Both keys are cleared; the next start call sets the one it uses.
		spriteKeyForBackedPizza = string.Empty;
		spriteKeyForCake = string.Empty;
		itemRenderer.enabled = false;
		item.gameObject.SetActive (false);
		ResetParticles ();
	}

	/// <summary>
	/// Puts the item back without clearing its timer: updateNow, init and counter stay as they are.
	/// A finished item therefore resumes its burn count now that isInHand is false.
	/// </summary>
	public void ResetAfterPuttingInWrongPlace () {
		isInHand = false;
		SoundManager.instance.PlaySFX (SoundState.SFX_ITEM_BACK_TO_OVEN);
		// Only active bases and toppings get their renderers back, so parts that were never used
		// stay hidden.
		if (Global.cityID == 3||Global.cityID==1) {
			for (int i = 0; i < item.childCount; i++) {
				if (item.GetChild (i).gameObject.activeSelf == true) {
					Transform child = item.GetChild (i);
					child.GetComponent<SpriteRenderer> ().enabled = true;
					for (int j = 0; j < child.childCount; j++) {
						if (child.GetChild (j).gameObject.activeSelf == true) {
							child.GetChild (j).GetComponent<SpriteRenderer> ().enabled = true;
						}
					}
				}
			}
		}
		// Both effects are stopped here, but the resume flags set by StopFromPlaying survive. The
		// next tick's RestartParticlePlaying then replays whichever effect was showing when the
		// item was taken out.
		ResetParticles ();
	}

	/// <summary>
	/// Stops and deactivates both effects without touching the resume flags.
	/// </summary>
	private void ResetParticles () {
		friedParticle.Stop ();
		burntParticle.Stop ();
		friedParticle.gameObject.SetActive(false);
		burntParticle.gameObject.SetActive(false);
	}

	/// <summary>
	/// Runs at the start of every tick. While the item is out of the oven, each effect that is
	/// active and playing is stopped, hidden and marked to resume. Effects that were already
	/// stopped are left unmarked, so they stay off when the item comes back.
	/// </summary>
	private void StopFromPlaying () {
		if (isInHand) {
			if (friedParticle != null && friedParticle.gameObject.activeSelf == true && friedParticle.isPlaying == true) {
				friedParticle.Stop (true);
				friedParticle.gameObject.SetActive (false);
				resumeFriedParticle = true;
			}
			if (burntParticle != null && burntParticle.gameObject.activeSelf == true && burntParticle.isPlaying == true) {
				burntParticle.Stop (true);
				burntParticle.gameObject.SetActive (false);
				resumeBurntParticle = true;
			}

		}
	}

    /// <summary>
    /// Counterpart of StopFromPlaying for ticks when the item is in the oven. Each marked effect
    /// that is not playing is shown and played, and its mark is cleared so it is not restarted on
    /// every frame.
    /// </summary>
    private void RestartParticlePlaying () {
		if (!isInHand) {
			if (resumeFriedParticle && !friedParticle.isPlaying ) {
				resumeFriedParticle = false;
				friedParticle.gameObject.SetActive (true);
				friedParticle.Play ();
			}
			if (resumeBurntParticle  && !burntParticle.isPlaying) {
				resumeBurntParticle = false;
				burntParticle.gameObject.SetActive (true);
				burntParticle.Play ();
			}
		}
	}

	/// <summary>
	/// Pizza timer, called on every update. While updateNow and init hold, it counts one tick per
	/// second toward the oven's preparation time; afterwards it counts toward Global.dishBurnTime
	/// under the extra conditions below. Particle pausing and resuming runs first on every call,
	/// even when no bake is running.
	/// </summary>
	public void CookingIng() {
		StopFromPlaying ();
		RestartParticlePlaying ();
		if (updateNow) {
            if (init) {
				// startTime is set to the current time rather than advanced by one second. Each
				// tick therefore waits at least a full second after the previous one, and time
				// lost between frames is not made up.
				if (startTime + 1 <= Time.time) {
					startTime = Time.time;
					counter++;
					ApplianceUpgrade a=null;
					float prepTime=0;

					// The preparation time comes from appliance slot 3's preprationTime at its
					// current level. For example, a value of 5 finishes the pizza on the fifth
					// tick, about five seconds after startNow.
					a = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [3];
					prepTime = a.preprationTime [a.upgradeLevel];

					if (counter >= prepTime) {
						// Both dictionary lookups throw KeyNotFoundException if the key is not one
						// of the manager's product keys, and the finish step stops there.
						int deliveryID=PizzaKitchenManager.instance.productIDsDictionaryDelivery [spriteKeyForBackedPizza];
						int productID = PizzaKitchenManager.instance.productIDsDictionary [spriteKeyForBackedPizza];
						int baseLevel = 0;
						// Topping levels are read once here and used by all three shape branches
						// below.
						int cheeseLevel= UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3].upgradeLevel;
						int oliveLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4].upgradeLevel;
						int pepperoniLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5].upgradeLevel;
						int jalapenoLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [6].upgradeLevel;
						if (deliveryID < 8) {
							baseLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel;
						} else if (deliveryID >= 8 && deliveryID < 16) {
							baseLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].upgradeLevel;
						} else if (deliveryID >= 16) {
							baseLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2].upgradeLevel;
						}


						// The loop body ends with break on its first pass, so it runs at most
						// once. It runs at all only when the manager's pizzaOven array is
						// non-empty and the key contains 7, 8 or 9.
						for (int i = 0; i < PizzaKitchenManager.instance.pizzaOven.Length; i++) {
							if (spriteKeyForBackedPizza.Contains (7 + "") || spriteKeyForBackedPizza.Contains (8 + "") || spriteKeyForBackedPizza.Contains (9 + "")) {
								// Clearing counter and init switches this oven into the burn
								// phase, where the same counter runs from 0 toward
								// Global.dishBurnTime.
								counter = 0;
								init = false;
								closedDoor.SetActive (false); openedDoor.SetActive (true);
                                doorOpenParticle.gameObject.SetActive(true);
                                doorOpenParticle.Play ();
                                // Setting isBaking to false ends the glow loop on its next step.
                                // StopDoorOpenParticle stops the door effect one second later.
                                isBaking = false;
								PizzaKitchenManager.instance.SetPizzaOvenOnLight (light);
                                Invoke("StopDoorOpenParticle", 1f);
								// From here the item's collider is on and isItemPrepared marks the
								// item as finished. The fried effect keeps playing until the item
								// burns or the oven is reset.
								item.GetComponent<BoxCollider> ().enabled = true;
								item.GetComponent<ProductManager> ().isItemPrepared = true;
								// Every non-empty key element becomes an ingredient ID, base
								// included: "7,10,12," adds 7, 10 and 12. These are appended to
								// whatever the list already holds.
								foreach (string str in spriteKeyForBackedPizza.Split (new char[]{ ',' })) {
                                    if (!string.IsNullOrEmpty(str)) {
                                        item.GetComponent<ProductManager>().ingredientIDs.Add(int.Parse(str));
                                    }
								}
								// Set the first time any oven finishes a dish; later finishes
								// leave it true.
								if (!Global.isMainDishMadeInKitchen) {
									Global.isMainDishMadeInKitchen = true;
								}
								if (MenuSystem.instance.CurrentStateID == StateID.InGameState) {
									SoundManager.instance.PlaySFX (SoundState.SFX_ITEM_PREPARED);
									SoundManager.instance.PlaySFX (SoundState.SFX_OVEN_LID_OPEN);
								}
								// Cooked sprites use the upgrade levels current at the moment the
								// pizza finishes, not the levels read when it was started.
								if (spriteKeyForBackedPizza.Contains (7 + "")) {
									Transform pizzaBase = null;
									for (int j = 0; j < item.childCount; j++) {
										if (item.GetChild(j).GetComponent<IngredientDetails>().ID==7) {
											pizzaBase = item.GetChild (j);
											break;
										}
									}
									if (pizzaBase != null) {
										// Round base and toppings switch to their cooked arrays.
										// The topping loop stops before the base's last child, and
										// it also changes inactive toppings, which stay hidden.
										int currentBaseLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel;
										pizzaBase.GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.roundPizzaBaseCookedSprites[currentBaseLevel];
										for (int j = 0; j < pizzaBase.childCount-1; j++) {
											int id=pizzaBase.GetChild (j).GetComponent<IngredientDetails> ().ID;
											if (id==10||id==11||id==12||id==13) {
												switch (id) {
												case 10:
													pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.roundPizzaCheeseCookedSprites[cheeseLevel];
													break;
												case 12:
													pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.roundPizzaPepperoniCookedSprites[pepperoniLevel];
													break;
												case 11:
													pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.roundPizzaOliveCookedSprites[oliveLevel];
													break;
												case 13:
													pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.roundPizzaJalapenoCookedSprites[jalapenoLevel];
													break;
												}
											}
										}
									}
								} else if (spriteKeyForBackedPizza.Contains (8 + "")) {
									Transform pizzaBase = null;
									for (int j = 0; j < item.childCount; j++) {
										if (item.GetChild(j).GetComponent<IngredientDetails>().ID==8) {
											pizzaBase = item.GetChild (j);
											break;
										}
									}
									if (pizzaBase != null) {

										int currentBaseLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].upgradeLevel;
										// The square base and cheese use the CookedLeft arrays,
										// while the other square toppings use the plain cooked
										// arrays.
										pizzaBase.GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.squarePizzaBaseCookedLeftSprites[currentBaseLevel];
										for (int j = 0; j < pizzaBase.childCount -1; j++) {
											int id=pizzaBase.GetChild (j).GetComponent<IngredientDetails> ().ID;
											if (id==10||id==11||id==12||id==13) {
												switch (id) {
												case 10:
													pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.squarePizzaCheeseCookedLeftSprites[cheeseLevel];
													break;
												case 12:
													pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.squarePizzaPepperoniCookedSprites[pepperoniLevel];
													break;
												case 11:
													pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.squarePizzaOliveCookedSprites[oliveLevel];
													break;
												case 13:
													pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.squarePizzaJalapenoCookedSprites[jalapenoLevel];
													break;
												}
											}
										}
									}
								} else if (spriteKeyForBackedPizza.Contains (9 + "")) {
									Transform pizzaBase = null;
									for (int j = 0; j < item.childCount; j++) {
										if (item.GetChild(j).GetComponent<IngredientDetails>().ID==9) {
											pizzaBase = item.GetChild (j);
											break;
										}
									}
									if (pizzaBase != null) {
										// Triangle base at the level of upgrade slot 2, with the
										// triangle cooked arrays.
										int currentBaseLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2].upgradeLevel;
										pizzaBase.GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.trianglePizzaBaseCookedSprites[currentBaseLevel];
										for (int j = 0; j < pizzaBase.childCount -1; j++) {
											int id=pizzaBase.GetChild (j).GetComponent<IngredientDetails> ().ID;
											if (id==10||id==11||id==12||id==13) {
												switch (id) {
												case 10:
													pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.trianglePizzaCheeseCookedSprites[cheeseLevel];
													break;
												case 12:
													pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.trianglePizzaPepperoniCookedSprites[pepperoniLevel];
													break;
												case 11:
													pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.trianglePizzaOliveCookedSprites[oliveLevel];
													break;
												case 13:
													pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.trianglePizzaJalapenoCookedSprites[jalapenoLevel];
													break;
												}
											}
										}
									}
								}
								// Tutorial hooks: when the current message is the waiting step for
								// the first pizza order or for the pizza made in advance, it is
								// swapped for its done message. Each analytics event is sent only
								// while its Global flag is still false, and the flag is then set.
								if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaOrderedFirstTime) {
                                    if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.roundPizzaIsBakingMsg)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.roundPizzaIsBakingMsg);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.roundPizzaIsDoneBakingMsg);

                                        if (!Global.IsFTUE033_L2_FTUEPizzaBaking_Done)
                                        {
                                            Global.IsFTUE033_L2_FTUEPizzaBaking_Done = true;
                                            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_pizza_baking_done);
                                        }
                                    }
                                    else if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.pizzaInAdvancewaitMsg)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.pizzaInAdvancewaitMsg);
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.pizzaInAdvanceReadyMsg);
                                        if (!Global.IsFTUE042_L2_FTUEPizzaBaking2_Done)
                                        {
                                            Global.IsFTUE042_L2_FTUEPizzaBaking2_Done = true;
                                            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_pizza_baking2_done);
                                        }

                                    }

								}else if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.pizzaBakeWithOliveTutorial) {
									// For the olive tutorial, previousBoardingID is set to the
									// ready message before that message is displayed.
									if (OnBoarding.instance.currentBoardingID == InGameBoardingIDs.tomatoSaucePizzaWaitMsg)
                                    {
                                        OnBoarding.instance.HideInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaWaitMsg);
                                        OnBoarding.instance.previousBoardingID = InGameBoardingIDs.tomatoSaucePizzaPizzaReadyMsg;
                                        OnBoarding.instance.DisplayInGameOnBoarding(InGameBoardingIDs.tomatoSaucePizzaPizzaReadyMsg);
                                        if (!Global.IsFTUE054_L2_FTUEPizzaBaking3_Done)
                                        {
                                            Global.IsFTUE054_L2_FTUEPizzaBaking3_Done = true;
                                            AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_pizza_baking3_done);
                                        }
                                    }
								}
								break;
							}
						}
					}
				}
            } else if (startTime + 1 <= Time.time && !isInHand && OnBoarding.instance.disableTimer == false &&
				           OnBoarding.instance.currentBoardingID != InGameBoardingIDs.whiteSauceIsReady && OnBoarding.instance.currentBoardingID != InGameBoardingIDs.pourWhiteSauceHere &&
					OnBoarding.instance.currentBoardingID != InGameBoardingIDs.extraWhiteSauce && OnBoarding.instance.currentBoardingID!= InGameBoardingIDs.savedByFoodWarmer && OnBoarding.instance.orderedPastaFirstTime == false && MenuSystem.instance.CurrentStateID==StateID.InGameState)
			{
					// Burn phase: runs when updateNow is set but init is not, once per second, and
					// only while the item is in the oven, the tutorial timer is on, none of the
					// listed tutorial messages is showing, the first pasta order is not in
					// progress and the game is in-game. While any condition fails, startTime does
					// not move, so the first tick after it clears fires at once but adds only one
					// to counter.
					startTime = Time.time;
					counter++;
					// With a Global.dishBurnTime of 10, the pizza burns on the tenth counted tick
					// after it finished; seconds paused by the conditions above do not count.
					if (counter >= Global.dishBurnTime) {
					int deliveryID=PizzaKitchenManager.instance.productIDsDictionaryDelivery [spriteKeyForBackedPizza];
					int productID = PizzaKitchenManager.instance.productIDsDictionary [spriteKeyForBackedPizza];
					int baseLevel = 0;
					int cheeseLevel= UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3].upgradeLevel;
					if (deliveryID < 8) {
						baseLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel;
					} else if (deliveryID >= 8 && deliveryID < 16) {
						baseLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].upgradeLevel;
					} else if (deliveryID >= 16) {
						baseLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2].upgradeLevel;
					}
						// The same single-pass loop as the finish step; it runs only when
						// pizzaOven is non-empty and the key has a shape digit.
						for (int i = 0; i < PizzaKitchenManager.instance.pizzaOven.Length; i++) {
							if (spriteKeyForBackedPizza.Contains (7 + "") || spriteKeyForBackedPizza.Contains (8 + "") || spriteKeyForBackedPizza.Contains (9 + "")) {
								// Clearing updateNow stops both phases, so a burnt item stays as
								// it is until the oven is reset. isItemPrepared goes false, while
								// the item's collider stays on from the finish step.
								updateNow = false;
                                item.GetComponent<ProductManager> ().isItemPrepared = false;
                                friedParticle.gameObject.SetActive(false);
                                // resumeFriedParticle is cleared along with the stop, so a later
                                // RestartParticlePlaying does not replay the fried effect over the
                                // burnt one.
                                resumeFriedParticle = false;
                                friedParticle.Stop (true);
                                burntParticle.gameObject.SetActive(true);
                                burntParticle.Play ();

								if (spriteKeyForBackedPizza.Contains (7 + "")) {
									Transform pizzaBase = null;
									for (int j = 0; j < item.childCount; j++) {
										if (item.GetChild(j).GetComponent<IngredientDetails>().ID==7) {
											pizzaBase = item.GetChild (j);
											break;
										}
									}
									if (pizzaBase != null) {
										// The burnt base always uses the first burnt sprite,
										// whatever the upgrade level. Toppings still use their own
										// levels, and unlike the cooked step, this loop covers
										// every child of the base.
										pizzaBase.GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.roundPizzaBaseBurntSprites[0];
										IngredientUpgrade iu=null;
										for (int j = 0; j < pizzaBase.childCount; j++) {
											switch (pizzaBase.GetChild (j).GetComponent<IngredientDetails> ().ID) {
											case 10:
												iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3];
												pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.roundPizzaCheeseBurntSprites[iu.upgradeLevel];
												break;
											case 11:
												iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4];
												pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.roundPizzaOliveBurntSprites[iu.upgradeLevel];
												break;
											case 12:
												iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5];
												pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.roundPizzaPepperoniBurntSprites[iu.upgradeLevel];
												break;
											case 13:
												iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [6];
												pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.roundPizzaJalapenoBurntSprites[iu.upgradeLevel];
												break;
											}
										}
										iu = new IngredientUpgrade ();
										iu.ingredientID = 7;
									}
								} else if (spriteKeyForBackedPizza.Contains (8 + "")) {
									Transform pizzaBase = null;
									for (int j = 0; j < item.childCount; j++) {
										if (item.GetChild(j).GetComponent<IngredientDetails>().ID==8) {
											pizzaBase = item.GetChild (j);
											break;
										}
									}
									if (pizzaBase != null) {
										pizzaBase.GetComponent<SpriteRenderer> ().sprite=PizzaKitchenManager.instance.squarePizzaBaseBurntSprites[0];
										IngredientUpgrade iu=null;
										for (int j = 0; j < pizzaBase.childCount; j++) {
											switch (pizzaBase.GetChild (j).GetComponent<IngredientDetails> ().ID) {
											case 10:
												iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3];
												pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.squarePizzaCheeseBurntSprites[iu.upgradeLevel];
												break;
											case 11:
												iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4];
												pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.squarePizzaOliveBurntSprites[iu.upgradeLevel];
												break;
											case 12:
												iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5];
												pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.squarePizzaPepperoniBurntSprites[iu.upgradeLevel];
												break;
											case 13:
												iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [6];
												pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.squarePizzaJalapenoBurntSprites[iu.upgradeLevel];
												break;
											}
										}
										iu = new IngredientUpgrade ();
										iu.ingredientID = 8;
									}
								} else if (spriteKeyForBackedPizza.Contains (9 + "")) {
									Transform pizzaBase = null;
									for (int j = 0; j < item.childCount; j++) {
										if (item.GetChild(j).GetComponent<IngredientDetails>().ID==9) {
											pizzaBase = item.GetChild (j);
											break;
										}
									}
									if (pizzaBase != null) {
										pizzaBase.GetComponent<SpriteRenderer> ().sprite=PizzaKitchenManager.instance.trianglePizzaBaseBurntSprites[0];
										IngredientUpgrade iu=null;
										for (int j = 0; j < pizzaBase.childCount; j++) {
											switch (pizzaBase.GetChild (j).GetComponent<IngredientDetails> ().ID) {
											case 10:
												iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3];
												pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.trianglePizzaCheeseBurntSprites[iu.upgradeLevel];
												break;
											case 11:
												iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [4];
												pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.trianglePizzaOliveBurntSprites[iu.upgradeLevel];
												break;
											case 12:
												iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [5];
												pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.trianglePizzaPepperoniBurntSprites[iu.upgradeLevel];
												break;
											case 13:
												iu = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [6];
												pizzaBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = PizzaKitchenManager.instance.trianglePizzaJalapenoBurntSprites[iu.upgradeLevel];
												break;
											}
										}
										iu = new IngredientUpgrade ();
										iu.ingredientID = 9;
									}
								}
								// This analytics event is sent only while its Global flag is
								// false, which makes it fire on the first burn only.
								if (!Global.IsFTUE056_L2_FTUENonLinearPizzaBurned)
								{
									Global.IsFTUE056_L2_FTUENonLinearPizzaBurned = true;
									AnalyticsManager.instance.SendAnalyticsEvent(AnalyticsManager.AnalyticsEventName.ftue_l2_nonLinear_pizzaBurned);
								}
								// Burn statistics and the no-burn streak change only when
								// GameManager.canGoInside is true. The achievement check and the
								// sound run either way.
								if (GameManager.canGoInside) {
									Global.totalNoOfDishesBurned++;
									Global.isDishBurned = true;
									Global.noOfLevelClearedWithoutBurningDishInARow = 0;
								}
								GPAchievementManager.instance.CheckGPAchievement (GPAchievementID.burn100Dishes);
								SoundManager.instance.PlaySFX (SoundState.SFX_BURNT);
								break;
							}
						}
					} 
			} 
		}
	}

	/// <summary>
	/// Cake timer with the same two phases as CookingIng, using appliance slot 2 for the
	/// preparation time and the cake bases 21 and 20. Its burn phase needs fewer conditions: the
	/// item in the oven, the tutorial timer on and the in-game state.
	/// </summary>
	public void CookingIngBakery() {
		StopFromPlaying ();
		RestartParticlePlaying ();
		if (updateNow) {
			if (init) {
				if (startTime + 1 <= Time.time) {
					startTime = Time.time;
					counter++;
					ApplianceUpgrade a=null;
					float prepTime=0;

					// For example, a preprationTime of 8 at the current level finishes the cake on
					// the eighth one-second tick.
					a = UpgradeManager.applianceUpgradePerCity [Global.cityID].applianceUpgrade [2];
					prepTime = a.preprationTime [a.upgradeLevel];
					if (counter >= prepTime) {
						int butterCreamLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2].upgradeLevel;
						int glazeLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [3].upgradeLevel;
						// A single-pass loop over BakeryKitchenManager's pizzaOven array, as in
						// CookingIng; it needs that array to be non-empty.
						for (int i = 0; i < BakeryKitchenManager.instance.pizzaOven.Length; i++) {
							if (spriteKeyForCake.Contains (21 + "")) {
								counter = 0;
								init = false;
								closedDoor.SetActive (false); openedDoor.SetActive (true);
								// Here the fried effect is stopped and its resume flag cleared
								// when the cake finishes, so RestartParticlePlaying does not bring
								// it back.
								resumeFriedParticle = false;
								friedParticle.Stop ();
								friedParticle.gameObject.SetActive (false);
                                doorOpenParticle.gameObject.SetActive(true);
                                doorOpenParticle.Play ();
                                isBaking = false;
								BakeryKitchenManager.instance.SetBakeryOvenOnOffLight ();
                                Invoke("StopDoorOpenParticle", 1f);
								item.GetComponent<BoxCollider>().enabled = true;
								item.GetComponent<ProductManager>().isItemPrepared = true;

								foreach (string str in spriteKeyForCake.Split(new char[]{','})) {
									if (!string.IsNullOrEmpty (str)) {
										item.GetComponent<ProductManager> ().ingredientIDs.Add (int.Parse (str));
									}
								}

								Transform cakeBase = null;
								for (int j = 0; j < item.childCount; j++) {
									if (item.GetChild(j).GetComponent<IngredientDetails>().ID==21) {
										cakeBase = item.GetChild (j);
										break;
									}
								}
								if (cakeBase != null) {
									// clC counts the butter cream and glaze children handled, and
									// the loop stops early once both are found. Butter cream loses
									// its sprite entirely; startNowBakery assigns it again on the
									// next bake.
									int clC = 0;
									int currentBaseLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].upgradeLevel;
									cakeBase.GetComponent<SpriteRenderer> ().sprite = BakeryKitchenManager.instance.roundCakeBaseCookedSprite[currentBaseLevel];
									// As in the start step, this loop stops before the base's last
									// child.
									for (int j = 0; j < cakeBase.childCount-1; j++) {
										if(cakeBase.GetChild (j).GetComponent<IngredientDetails> ().ID==22 || cakeBase.GetChild (j).GetComponent<IngredientDetails> ().ID==23){
											switch (cakeBase.GetChild (j).GetComponent<IngredientDetails> ().ID) {
											case 22:
												cakeBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = null;
												clC++;
												break;
											case 23:
												cakeBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = BakeryKitchenManager.instance.glazeRoundCookedSprite[glazeLevel];
												clC++;
												break;
											}
											if(clC>1){
												break;
											}
										}
									}
								}

								// Counts every finished round cake and lets the mission system
								// re-evaluate.
								Global.totalNoOfCakeBaked++;
								MissionSystemManager.instance.CheckMissions ();
								if (!Global.isMainDishMadeInKitchen) {
									Global.isMainDishMadeInKitchen = true;
								}
								if (MenuSystem.instance.CurrentStateID == StateID.InGameState) {
									SoundManager.instance.PlaySFX (SoundState.SFX_ITEM_PREPARED);
									SoundManager.instance.PlaySFX (SoundState.SFX_OVEN_LID_OPEN);
								}
								break;
							} else if (spriteKeyForCake.Contains (20 + "")) {
								// Square cake finish: the same steps with base ID 20, upgrade slot
								// 0 and the square cooked arrays.
								counter = 0;
								init = false;
								closedDoor.SetActive (false); openedDoor.SetActive (true);
								resumeFriedParticle = false;
								friedParticle.Stop ();
								friedParticle.gameObject.SetActive (false);
                                doorOpenParticle.gameObject.SetActive(true);
                                doorOpenParticle.Play ();
                                isBaking = false;
                                BakeryKitchenManager.instance.SetBakeryOvenOnOffLight ();
                                Invoke("StopDoorOpenParticle", 1f);

								item.GetComponent<BoxCollider>().enabled = true;
								item.GetComponent<ProductManager>().isItemPrepared = true;

								foreach (string str in spriteKeyForCake.Split(new char[]{','})) {
									if (!string.IsNullOrEmpty (str)) {
										item.GetComponent<ProductManager> ().ingredientIDs.Add (int.Parse (str));
									}
								}

								Transform cakeBase = null;
								for (int j = 0; j < item.childCount; j++) {
									if (item.GetChild(j).GetComponent<IngredientDetails>().ID==20) {
										cakeBase = item.GetChild (j);
										break;
									}
								}
								if (cakeBase != null) {
									int clC = 0;
									int currentBaseLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel;
									cakeBase.GetComponent<SpriteRenderer> ().sprite = BakeryKitchenManager.instance.squareCakeBaseCookedSprite[currentBaseLevel];
									for (int j = 0; j < cakeBase.childCount-1; j++) {
										if(cakeBase.GetChild (j).GetComponent<IngredientDetails> ().ID==22 || cakeBase.GetChild (j).GetComponent<IngredientDetails> ().ID==23){
											switch (cakeBase.GetChild (j).GetComponent<IngredientDetails> ().ID) {
											case 22:
												cakeBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = null;
												clC++;
												break;
											case 23:
												cakeBase.GetChild (j).GetComponent<SpriteRenderer> ().sprite = BakeryKitchenManager.instance.glazeSquareCookedSprite[glazeLevel];
												clC++;
												break;
											}
											if(clC>1){
												break;
											}
										}
									}
								}
								Global.totalNoOfCakeBaked++;
								if (!Global.isMainDishMadeInKitchen) {
									Global.isMainDishMadeInKitchen = true;
								}
								if (MenuSystem.instance.CurrentStateID == StateID.InGameState) {
									SoundManager.instance.PlaySFX (SoundState.SFX_ITEM_PREPARED);
									SoundManager.instance.PlaySFX (SoundState.SFX_OVEN_LID_OPEN);
								}
								break;
							} 
							}
						// These tutorial checks sit outside the loop, so they run on every tick
						// that reaches the preparation time. After a branch has cleared init,
						// later ticks no longer get here.
						if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedSquareCake && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.WaitForCakeToBake) {
							OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.WaitForCakeToBake);
							OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.SelectCakeFromOven);
						}
						if (OnBoarding.instance.onBoardingPlaying && OnBoarding.instance.orderedGlazedSquareCake && OnBoarding.instance.currentBoardingID == InGameBoardingIDs.WaitForCakeToBakeAgain) {
							OnBoarding.instance.HideInGameOnBoarding (InGameBoardingIDs.WaitForCakeToBakeAgain);
							OnBoarding.instance.DisplayInGameOnBoarding (InGameBoardingIDs.SelectCakeFromOvenAgain);
						}
					}
				}
			} else if (startTime + 1 <= Time.time && !isInHand && OnBoarding.instance.disableTimer == false && MenuSystem.instance.CurrentStateID==StateID.InGameState) {
				// Cake burn count: counter runs from 0, set at the finish, toward
				// Global.dishBurnTime at one tick per second while the conditions hold.
				startTime = Time.time;
				counter++;
				if (counter >= Global.dishBurnTime) {
					int baseLevel = UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2].upgradeLevel;
					for (int i = 0; i < BakeryKitchenManager.instance.pizzaOven.Length; i++) {
						if (spriteKeyForCake.Contains (21 + "")) {
							Transform cakeBase = null;
							for (int j = 0; j < item.childCount; j++) {
								if (item.GetChild(j).GetComponent<IngredientDetails>().ID==21) {
									cakeBase = item.GetChild (j);
									break;
								}
							}
							IngredientUpgrade iu=null;
							if (cakeBase != null) {
								// The burnt cake gets the burnt base sprite and is tinted: the
								// base with burntColorBase and each topping 22 to 27 with its own
								// burnt colour. startNowBakery resets these tints to normalColor,
								// and the topping loop again skips the last child.
								cakeBase.GetComponent<SpriteRenderer>().sprite=BakeryKitchenManager.instance.roundCakeBurntSprite;
								cakeBase.GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.burntColorBase;
								iu = new IngredientUpgrade ();
								iu.ingredientID = 21;
								for (int j = 0; j < cakeBase.childCount-1; j++) {
									switch (cakeBase.GetChild (j).GetComponent<IngredientDetails> ().ID) {
									case 22:
										cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.burntColorButterCream;
										break;
									case 23:
										cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.burntColorGlaze;
										break;
									case 24:
										cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.burntColorRaspberry;
										break;
									case 25:
										cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.burntColorOrange;
										break;
									case 26:
										cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.burntColorCherry;
										break;
									case 27:
										cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.burntColorGems;
										break;
									}
								}
							}

							// These steps run even when no base child was found, so the cake is
							// still marked not prepared and ticking stops.
							updateNow = false;
							item.GetComponent<ProductManager> ().isItemPrepared = false;
							friedParticle.Stop ();
							friedParticle.gameObject.SetActive(false);
							burntParticle.gameObject.SetActive(true);
							burntParticle.Play ();
							// The same canGoInside gate as the pizza burn applies to the
							// statistics.
							if (GameManager.canGoInside) {
								Global.totalNoOfDishesBurned++;
								Global.isDishBurned = true;
								Global.noOfLevelClearedWithoutBurningDishInARow = 0;
							}
							GPAchievementManager.instance.CheckGPAchievement (GPAchievementID.burn100Dishes);
							SoundManager.instance.PlaySFX (SoundState.SFX_CAKE_BURNT);
							break;
						} else if (spriteKeyForCake.Contains (20 + "")) {
							Transform cakeBase = null;
							for (int j = 0; j < item.childCount; j++) {
								if (item.GetChild(j).GetComponent<IngredientDetails>().ID==20) {
									cakeBase = item.GetChild (j);
									break;
								}
							}
							if (cakeBase != null) {
								// Square burnt cake: squareCakeBurntSprite with the same tinting
								// as the round one.
								cakeBase.GetComponent<SpriteRenderer>().sprite=BakeryKitchenManager.instance.squareCakeBurntSprite;
								cakeBase.GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.burntColorBase;
								IngredientUpgrade iu=null;
								iu = new IngredientUpgrade ();
								iu.ingredientID = 20;
								for (int j = 0; j < cakeBase.childCount-1; j++) {
									switch (cakeBase.GetChild (j).GetComponent<IngredientDetails> ().ID) {
									case 22:
										cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.burntColorButterCream;
										break;
									case 23:
										cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.burntColorGlaze;
										break;
									case 24:
										cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.burntColorRaspberry;
										break;
									case 25:
										cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.burntColorOrange;
										break;
									case 26:
										cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.burntColorCherry;
										break;
									case 27:
										cakeBase.GetChild (j).GetComponent<SpriteRenderer>().color = BakeryKitchenManager.instance.burntColorGems;
										break;
									}
								}
							}
							updateNow = false;
							item.GetComponent<ProductManager> ().isItemPrepared = false;
							friedParticle.Stop ();
							friedParticle.gameObject.SetActive(false);
							burntParticle.gameObject.SetActive(true);
							burntParticle.Play ();
							if (GameManager.canGoInside) {
								Global.totalNoOfDishesBurned++;
								Global.isDishBurned = true;
								Global.noOfLevelClearedWithoutBurningDishInARow = 0;
							}
							GPAchievementManager.instance.CheckGPAchievement (GPAchievementID.burn100Dishes);
							SoundManager.instance.PlaySFX (SoundState.SFX_CAKE_BURNT);
							break;
						}
					}
				}
			} 
		}
	}

	/// <summary>
	/// Called by name through Invoke one second after an item finishes, so renaming it breaks those
	/// calls without a compile error.
	/// </summary>
	private void StopDoorOpenParticle () {
		doorOpenParticle.Stop ();
		doorOpenParticle.gameObject.SetActive (false);
	}

	/// <summary>
	/// Pulses the glow while isBaking holds: every 0.1 s the alpha rises by 0.1 from 0.3 until the
	/// current alpha is at least 0.8, then falls by 0.1 until it is at most 0.3, and repeats. The
	/// local alpha carries the value between steps, and the colour's RGB is always set to white.
	/// </summary>
	IEnumerator PizzaBakingGlowEffect() {
		fadeOut = true;
		glowRender.gameObject.SetActive (true);
		float alpha = 0.2f;
		float speed = 0.1f;
		// isBaking is read once per step, so the glow is hidden at most about 0.1 s after the item
		// finishes.
		while (isBaking) {
			yield return new WaitForSeconds (0.1f);
			if (fadeOut == true) {
				// The test reads the renderer's alpha but the new value comes from the local
				// alpha. Float rounding of the repeated sums decides the exact step on which the
				// direction turns.
				if (glowRender.color.a < 0.8f) {
					glowRender.color = new Color (1f, 1f, 1f, alpha += speed);
				} else {
					fadeOut = false;
					fadeIn = true;
				}
			} else if (fadeIn == true) {
				if (glowRender.color.a > 0.3f) {
					glowRender.color = new Color (1f, 1f, 1f, alpha -= speed);
				} else {
					fadeOut = true;
					fadeIn = false;
				}
			}
		}
		// Both flags are cleared once the loop ends; the next run sets fadeOut itself before its
		// first step.
		fadeIn = false;
		fadeOut = false;
		glowRender.gameObject.SetActive (false);
		StopCoroutine (PizzaBakingGlowEffect ());
	}
}
