/*
 * Routes the mouse press, drag and release events that Unity raises on this object's collider to
 * whichever city's kitchen manager is active. Each of the three handlers reads Global.cityID and
 * picks one of seventeen managers, passing the event on as OnMouseDownCustom, OnMouseDragCustom or
 * OnMouseUpCustom. An event is dropped while the mini store background is showing or while the
 * chosen manager's result screen is active. The handlers keep no state of their own, so every
 * event is checked afresh against these conditions.
 */
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects that have a collider, so this
/// component relies on one being present on the same GameObject.
/// </summary>
public class ProductMover : MonoBehaviour {

	/// <summary>
	/// Assigned in the Inspector and used only for city 0; the other cities are reached through
	/// their managers' static instance. Because this field shares its name with the KitchenManager
	/// type, the code writes global::KitchenManager to reach the type's static instance.
	/// </summary>
	public KitchenManager KitchenManager;

	/// <summary>
	/// Unity calls this once when the mouse button goes down over this collider, which begins the
	/// press, drag and release sequence that the managers receive through their Custom methods.
	/// </summary>
	private void OnMouseDown()
	{
		// While the mini store background is active, the click is ignored for every city.
		if (!MenuSystem.instance.miniStoreOuterBG.activeSelf) {
			// Values 0 to 16 each map to one manager; any other cityID matches no case, so the
			// event is dropped without any call.
			switch (Global.cityID) {
			case 0:
				// The assigned field is checked for null and receives the call, while the
				// result-screen test goes through the static KitchenManager.instance. The press is
				// therefore forwarded to the Inspector object but gated by the singleton's screen.
				if (KitchenManager != null && !global::KitchenManager.instance.resultScreen.activeSelf) {
					KitchenManager.OnMouseDownCustom ();
				}
				break;
			case 1:
				if (!global::PizzaKitchenManager.instance.resultScreen.activeSelf) {
					global::PizzaKitchenManager.instance.OnMouseDownCustom ();
				}
				break;
			case 2:
				if (!global::LorraraKitchenManager.instance.resultScreen.activeSelf) {
					global::LorraraKitchenManager.instance.OnMouseDownCustom ();
				}
				break;
			case 3:
				if (!global::BakeryKitchenManager.instance.resultScreen.activeSelf) {
					global::BakeryKitchenManager.instance.OnMouseDownCustom ();
				}
				break;
			case 4:
				if (!global::SandwichKitchenManager.instance.resultScreen.activeSelf) {
					global::SandwichKitchenManager.instance.OnMouseDownCustom ();
				}
				break;
			case 5:
				if (!global::AsianKitchenManager.instance.resultScreen.activeSelf) {
					global::AsianKitchenManager.instance.OnMouseDownCustom ();
				}
				break;
			case 6:
				if (!global::BBQKitchenManager.instance.resultScreen.activeSelf) {
					global::BBQKitchenManager.instance.OnMouseDownCustom ();
				}
				break;
			case 7:
				if (!global::BreakfastKitchenManager.instance.resultScreen.activeSelf) {
					global::BreakfastKitchenManager.instance.OnMouseDownCustom ();
				}
				break;
			case 8:
				// From this case on the type names are written without global::; nothing in this
				// class shadows them, so both forms resolve to the same types.
				if (!WaffleKitchenManager.instance.resultScreen.activeSelf) {
					WaffleKitchenManager.instance.OnMouseDownCustom ();
				}
				break;
			case 9:
				if (!IcecreamKitchenManager.instance.resultScreen.activeSelf) {
					IcecreamKitchenManager.instance.OnMouseDownCustom ();
				}
				break;
			case 10:
				if (!BubbleTeaKitchenManager.instance.resultScreen.activeSelf) {
					BubbleTeaKitchenManager.instance.OnMouseDownCustom ();
				}
				break;
			case 11:
				if (!FishAndChipsKitchenManager.instance.resultScreen.activeSelf) {
					FishAndChipsKitchenManager.instance.OnMouseDownCustom ();
				}
				break;
			case 12:
				if (!AlpineKitchenManager.instance.resultScreen.activeSelf) {
					AlpineKitchenManager.instance.OnMouseDownCustom ();
				}
				break;
			case 13:
				if (!TapasKitchenManager.instance.resultScreen.activeSelf) {
					TapasKitchenManager.instance.OnMouseDownCustom ();
				}
				break;
			case 14:
				if (!SpaceStreetKitchenManager.instance.resultScreen.activeSelf) {
					SpaceStreetKitchenManager.instance.OnMouseDownCustom ();
				}
				break;
			case 15:
				if (!RamenStreetKitchenManager.instance.resultScreen.activeSelf) {
					RamenStreetKitchenManager.instance.OnMouseDownCustom ();
				}
				break;
			case 16:
				if (!TacoKitchenManager.instance.resultScreen.activeSelf) {
					TacoKitchenManager.instance.OnMouseDownCustom ();
				}
				break;
			}
		}
	}

	/// <summary>
	/// Unity calls this every frame while the button stays held after a press that began on this
	/// collider, so the manager receives a stream of drag calls between the down and up events.
	/// </summary>
	private void OnMouseDrag()
	{
		// The same gates are checked again on every frame. If the mini store or a result screen
		// opens mid-drag, the remaining drag frames are not forwarded.
		if (!MenuSystem.instance.miniStoreOuterBG.activeSelf) {
			switch (Global.cityID) {
			case 0:
				// This follows the same split as in OnMouseDown: the assigned field receives the
				// call, while the singleton's result screen decides whether the call is made.
				if (KitchenManager != null  && !global::KitchenManager.instance.resultScreen.activeSelf ) {
					KitchenManager.OnMouseDragCustom ();
				}
				break;
			case 1:
				if (!global::PizzaKitchenManager.instance.resultScreen.activeSelf) {
					global::PizzaKitchenManager.instance.OnMouseDragCustom ();
				}
				break;
			case 2:
				if (!global::LorraraKitchenManager.instance.resultScreen.activeSelf) {
					global::LorraraKitchenManager.instance.OnMouseDragCustom ();
				}
				break;
			case 3:
				if (!global::BakeryKitchenManager.instance.resultScreen.activeSelf) {
					global::BakeryKitchenManager.instance.OnMouseDragCustom ();
				}
				break;
			case 4:
				if (!global::SandwichKitchenManager.instance.resultScreen.activeSelf) {
					global::SandwichKitchenManager.instance.OnMouseDragCustom ();
				}
				break;
			case 5:
				if (!global::AsianKitchenManager.instance.resultScreen.activeSelf) {
					global::AsianKitchenManager.instance.OnMouseDragCustom ();
				}
				break;
			case 6:
				if (!global::BBQKitchenManager.instance.resultScreen.activeSelf) {
					global::BBQKitchenManager.instance.OnMouseDragCustom ();
				}
				break;
			case 7:
				if (!global::BreakfastKitchenManager.instance.resultScreen.activeSelf) {
					global::BreakfastKitchenManager.instance.OnMouseDragCustom ();
				}
				break;
			case 8:
				if (!WaffleKitchenManager.instance.resultScreen.activeSelf) {
					WaffleKitchenManager.instance.OnMouseDragCustom ();
				}
				break;
			case 9:
				if (!IcecreamKitchenManager.instance.resultScreen.activeSelf) {
					IcecreamKitchenManager.instance.OnMouseDragCustom ();
				}
				break;
			case 10:
				if (!BubbleTeaKitchenManager.instance.resultScreen.activeSelf) {
					BubbleTeaKitchenManager.instance.OnMouseDragCustom ();
				}
				break;
			case 11:
				if (!FishAndChipsKitchenManager.instance.resultScreen.activeSelf) {
					FishAndChipsKitchenManager.instance.OnMouseDragCustom ();
				}
				break;
			case 12:
				if (!AlpineKitchenManager.instance.resultScreen.activeSelf) {
					AlpineKitchenManager.instance.OnMouseDragCustom ();
				}
				break;
			case 13:
				if (!TapasKitchenManager.instance.resultScreen.activeSelf) {
					TapasKitchenManager.instance.OnMouseDragCustom ();
				}
				break;
			case 14:
				if (!SpaceStreetKitchenManager.instance.resultScreen.activeSelf) {
					SpaceStreetKitchenManager.instance.OnMouseDragCustom ();
				}
				break;
			case 15:
				if (!RamenStreetKitchenManager.instance.resultScreen.activeSelf) {
					RamenStreetKitchenManager.instance.OnMouseDragCustom ();
				}
				break;
			case 16:
				if (!TacoKitchenManager.instance.resultScreen.activeSelf) {
					TacoKitchenManager.instance.OnMouseDragCustom ();
				}
				break;
			}
		}
	}

	/// <summary>
	/// Unity calls this when the button is released after a press on this collider, even if the
	/// pointer has moved off it by then.
	/// </summary>
	private void OnMouseUp()
	{
		// The gate is checked again at release. A release that happens while the mini store is
		// open never reaches the manager, even if the press and drags did.
		if (!MenuSystem.instance.miniStoreOuterBG.activeSelf) {
			switch (Global.cityID) {
			case 0:
				// A manager can therefore see OnMouseDownCustom without a matching OnMouseUpCustom
				// if its result screen became active during the drag.
				if (KitchenManager != null && !global::KitchenManager.instance.resultScreen.activeSelf) {
					KitchenManager.OnMouseUpCustom ();
				}
				break;
			case 1:
				if (!global::PizzaKitchenManager.instance.resultScreen.activeSelf) {
					global::PizzaKitchenManager.instance.OnMouseUpCustom ();
				}
				break;
			case 2:
				if (!global::LorraraKitchenManager.instance.resultScreen.activeSelf) {
					global::LorraraKitchenManager.instance.OnMouseUpCustom ();
				}
				break;
			case 3:
				if (!global::BakeryKitchenManager.instance.resultScreen.activeSelf) {
					global::BakeryKitchenManager.instance.OnMouseUpCustom ();
				}
				break;
			case 4:
				if (!global::SandwichKitchenManager.instance.resultScreen.activeSelf) {
					global::SandwichKitchenManager.instance.OnMouseUpCustom ();
				}
				break;
			case 5:
				if (!global::AsianKitchenManager.instance.resultScreen.activeSelf) {
					global::AsianKitchenManager.instance.OnMouseUpCustom ();
				}
				break;
			case 6:
				if (!global::BBQKitchenManager.instance.resultScreen.activeSelf) {
					global::BBQKitchenManager.instance.OnMouseUpCustom ();
				}
				break;
			case 7:
				if (!global::BreakfastKitchenManager.instance.resultScreen.activeSelf) {
					global::BreakfastKitchenManager.instance.OnMouseUpCustom ();
				}
				break;
			case 8:
				if (!WaffleKitchenManager.instance.resultScreen.activeSelf) {
					WaffleKitchenManager.instance.OnMouseUpCustom ();
				}
				break;
			case 9:
				if (!IcecreamKitchenManager.instance.resultScreen.activeSelf) {
					IcecreamKitchenManager.instance.OnMouseUpCustom ();
				}
				break;
			case 10:
				if (!BubbleTeaKitchenManager.instance.resultScreen.activeSelf) {
					BubbleTeaKitchenManager.instance.OnMouseUpCustom ();
				}
				break;
			case 11:
				if (!FishAndChipsKitchenManager.instance.resultScreen.activeSelf) {
					FishAndChipsKitchenManager.instance.OnMouseUpCustom ();
				}
				break;
			case 12:
				if (!AlpineKitchenManager.instance.resultScreen.activeSelf) {
					AlpineKitchenManager.instance.OnMouseUpCustom ();
				}
				break;
			case 13:
				if (!TapasKitchenManager.instance.resultScreen.activeSelf) {
					TapasKitchenManager.instance.OnMouseUpCustom ();
				}
				break;
			case 14:
				if (!SpaceStreetKitchenManager.instance.resultScreen.activeSelf) {
					SpaceStreetKitchenManager.instance.OnMouseUpCustom ();
				}
				break;
			case 15:
				if (!RamenStreetKitchenManager.instance.resultScreen.activeSelf) {
					RamenStreetKitchenManager.instance.OnMouseUpCustom ();
				}
				break;
			// 16 is the highest cityID handled. A new city needs a matching case here and in the
			// two handlers above, or its events are dropped.
			case 16:
				if (!TacoKitchenManager.instance.resultScreen.activeSelf) {
					TacoKitchenManager.instance.OnMouseUpCustom ();
				}
				break;
			}
		}
	}


}
