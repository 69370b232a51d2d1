/*
 * Moves the selected kitchen item with the pointer during a drag and shows hover feedback for
 * whatever lies under it. OnMouseDragCustom does nothing while resultScreen is active or
 * GameManager.canGoInside is false, and it acts only in SelectAndPut mode with a non-null
 * selectedObject. It moves the item to the world point under the pointer, raised by offsetY, and
 * lifts its draw order. It then casts rays forward from the item to open or close the dustbin
 * sprite, enlarge a plate or nacho tray it hovers over, or enlarge a customer that
 * CheckProductDelivery accepts. Hover state carries across drag steps in scaledPlatformPlate,
 * scaledObj and customerScaledObj, which later steps use to put sizes back to normal.
 */
using System;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Firebase.Analytics;
using Facebook.Unity;

public partial class TacoKitchenManager : MonoBehaviour
{


	#region Hud
	/// <summary>
	/// One drag step. It first repositions and restacks the dragged item, then runs independent
	/// hover tests. Each test raycasts from the item's current position, so it reflects where the
	/// item was just moved to. When a ray hits nothing, that test leaves every scale and sprite
	/// exactly as the previous step left it.
	/// </summary>
	public void OnMouseDragCustom()
	{
		// While the result screen is up, or entry is blocked through GameManager.canGoInside,
		// dragging is frozen and no hover feedback changes.
		if (resultScreen.activeSelf || !GameManager.canGoInside)
			return;
		// Other input types fall straight through, so for them this method has no effect.
		if (inputType == InputType.SelectAndPut)
		{
			if (selectedObject != null)
			{
				// Both branches move the item the same way. The unselected branch checks for a
				// SpriteRenderer before raising the order. The selected branch uses the renderer
				// unchecked, also switches the sorting layer, and restacks the item's children.
				if (isItemSelected == false)
				{
					// The raw pointer position, with no offsetY, is the one compared against the
					// press position, so the vertical offset does not count as movement.
					mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
					// The z component is handed to ScreenToWorldPoint as the distance from the
					// camera, so scaleOffset sets the item's depth. For example, pointer (300,
					// 400) with offsetY 50 and scaleOffset 10 converts screen point (300, 450,
					// 10), placing the item 50 pixels above the finger.
					mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);
					// Unity's Vector3 inequality compares within a small tolerance. A press with
					// no real motion therefore leaves the item in place and does not set moved or
					// shouldPlaySFX.
					if (mousePositionMoved1 != mousePositionPressed)
					{
						moved = true;

						shouldPlaySFX = true;
						// The whole world point, z included, is copied onto the item, so the item
						// sits at the depth derived from scaleOffset.
						Vector3 mousePosition_ = Camera.main.ScreenToWorldPoint(mousePositionMoved);
						selectedObject.transform.position = new Vector3(mousePosition_.x, mousePosition_.y, mousePosition_.z);
						// Order 22 is applied only when a SpriteRenderer is present, so items
						// without one are still moved but not restacked.
						if (selectedObject.GetComponent<SpriteRenderer>())
							selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 22;
					}
				}
				else if (isItemSelected == true)
				{
					// Same position handling as the unselected branch: raw position for the
					// movement test, offset position for placement.
					mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
					mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);
					if (mousePositionMoved1 != mousePositionPressed)
					{
						moved = true;

						shouldPlaySFX = true;
						Vector3 mousePosition_ = Camera.main.ScreenToWorldPoint(mousePositionMoved);
						selectedObject.transform.position = new Vector3(mousePosition_.x, mousePosition_.y, mousePosition_.z);
						// Moving the item onto the "KitchenLayer" sorting layer makes its order of
						// 22 and its children's orders (21 to 27) comparable within that single
						// layer.
						selectedObject.GetComponent<SpriteRenderer>().sortingLayerName = "KitchenLayer";
						selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 22;

						for (int i = 0; i < selectedObject.transform.childCount; i++)
						{
							// Only containers whose names contain "Item" or "NachoPlate" restack
							// their children. The loop body never uses i, so each pass repeats the
							// same assignments.
							if (selectedObject.transform.name.Contains("Item") || selectedObject.transform.name.Contains("Item(Clone)") || selectedObject.transform.name.Contains("NachoPlate"))
							{
								Debug.Log("FLLLLOOOOOWWWWWW 2");
								// i61 is declared outside the child loop. An active child whose
								// name matches no case therefore takes the value set for the
								// previous matching child, or 21 if none has matched yet. For
								// example, an active "BowlTaco" followed by an active unlisted
								// child gives both the order 24.
								int i61 = 21;
								for (int i62 = 0; i62 < selectedObject.transform.childCount; i62++)
								{
									if (selectedObject.transform.GetChild(i62).gameObject.activeSelf)
									{
										if (selectedObject.transform.name.Contains("NachoPlate") == false)
										{
											Debug.Log("FLLLLOOOOOWWWWWW 3");
											// Taco plate stacking from bottom to top: shells at
											// 24, rice at 25, beans, guacamole and salsa at 26,
											// and cheese at 27. Within the shared layer, higher
											// fillings draw over lower ones. Case labels must
											// match the child names exactly.
											switch (selectedObject.transform.GetChild(i62).name)
											{
												case "BowlTaco":
													Debug.Log("FLLLLOOOOOWWWWWW 4");
													i61 = 24;
													break;
												case "HardShellTaco":
													Debug.Log("FLLLLOOOOOWWWWWW 5");
													i61 = 24;
													break;
												case "MexicanRice":
													i61 = 25;
													break;
												case "RefridBeans":
													i61 = 26;
													break;
												case "Guacamole":
													Debug.Log("FLLLLOOOOOWWWWWW ");
													i61 = 26;
													break;
												case "Salsa":
													i61 = 26;
													break;
												case "Cheese":
													i61 = 27;
													break;
											}
										}
										else
										{
											Debug.Log("FLLLLOOOOOWWWWWW 7");
											// On a nacho plate, chips sit at 23 and every topping
											// at 24, so toppings draw over the chips. This plate's
											// beans child is matched as "RefriedBeans", not the
											// "RefridBeans" used on taco plates.
											switch (selectedObject.transform.GetChild(i62).name)
											{
												case "Nacho":
													Debug.Log("FLLLLOOOOOWWWWWW 8");
													i61 = 23;
													break;
												case "RefriedBeans":
													i61 = 24;
													break;
												case "Guacamole":
													Debug.Log("FLLLLOOOOOWWWWWW 9");
													i61 = 24;
													break;
												case "Salsa":
													i61 = 24;
													break;
											}
										}
										// Every active child is expected to carry a
										// SpriteRenderer, because the result of GetComponent is
										// used directly. Inactive children keep their previous
										// order.
										selectedObject.transform.GetChild(i62).GetComponent<SpriteRenderer>().sortingOrder = i61;
									}
								}
							}
						}
					}
				}
				// Called on every drag step with an item selected, whether or not it moved, before
				// any hover test runs.
				ResetCustomerOrderScale();
				//DUSTBIN ANIMATION
				RaycastHit hit;
				// The ray runs along world +Z from the item. Only 3D colliders behind the item
				// along that axis can be hit.
				if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit))
				{
					// The bin shows its open sprite only while the first collider hit is named
					// exactly "DustBin". Any other hit shows the closed sprite, and a miss leaves
					// whichever sprite was last shown.
					if (hit.collider.name.Equals("DustBin"))
					{
						dustbin.transform.Find("open").gameObject.SetActive(true);
						dustbin.transform.Find("close").gameObject.SetActive(false);
					}
					else
					{
						dustbin.transform.Find("open").gameObject.SetActive(false);
						dustbin.transform.Find("close").gameObject.SetActive(true);
					}
				}

				#region HardTaco Scale
				// One RaycastHit is reused by every test below, but each test casts its own ray
				// and overwrites it.
				RaycastHit hitPlate;
				// The hard taco test is an exact name match, so a renamed or numbered object skips
				// this whole block.
				if (selectedObject.name.Equals("HardTacoCooked"))
				{
					if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitPlate))
					{
						// A target must contain "Plate" but must not be an empanada plate, a nacho
						// plate, rice, or a plate chunk. Any other hit falls to the else branch,
						// which shrinks every slab back.
						if (hitPlate.collider.gameObject.name.Contains("Plate") &&
							!hitPlate.collider.gameObject.name.Contains("Empanada_Plate") &&
							!hitPlate.collider.gameObject.name.Contains("NachoPlate") &&
							!hitPlate.collider.gameObject.name.Contains("MexicanRice") &&
							!hitPlate.collider.gameObject.name.Contains("PlateChunk"))
						{

							// A plate whose first child has no sprite only receives one on this
							// step. GetComponentInParent starts at the collider's own object, so
							// the plate's own renderer sprite is copied when it has one, and no
							// plate is enlarged until a later drag step.
							if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
							{
								hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =
									hitPlate.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
							}
							else if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
							{
								Sprite plateSprite = hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
								if (plateSprite != null)
								{
									if (!plateSprite.name.Contains("Taco") || !plateSprite.name.Contains("BowlTaco") ||
										!plateSprite.name.Contains("Salsa") || !plateSprite.name.Contains("Guacamole") || !plateSprite.name.Contains("MexicanRice")
										|| !plateSprite.name.Contains("RefridBeans") || !plateSprite.name.Contains("Cheese"))
									{
										// Every slab is reset before the hovered plate grows, so
										// at most one plate looks enlarged at a time.
										for (int i = 0; i < slab.Length; i++)
										{
											slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
										}
										Transform plate = hitPlate.collider.transform.GetChild(0);
										// The first child must have a "HardShellTaco" child, since
										// Find's result is used directly. A plate that already
										// shows a shell is not enlarged but is still recorded in
										// scaledPlatformPlate.
										if (plate.Find("HardShellTaco").gameObject.activeSelf == false)
										{
											// The enlarged size is the base plus 0.125 on x and y,
											// while z is kept. For example, a base of 1 gives
											// 1.125.
											hitPlate.collider.gameObject.transform.localScale = new Vector3(platesOriginalScale + 0.125f, platesOriginalScale + 0.125f,
																											hitPlate.collider.gameObject.transform.localScale.z);
										}
										scaledPlatformPlate = hitPlate.collider.gameObject.transform;
									}
									else if (scaledPlatformPlate != null)
									{
										scaledPlatformPlate.localScale = new Vector3(platesOriginalScale, platesOriginalScale, scaledPlatformPlate.localScale.z);
										scaledPlatformPlate = null;
									}
								}
							}
						}
						else
						{
							// Hovering a collider that fails the plate filter shrinks every slab
							// to platesOriginalScale with z 1.
							for (int i = 0; i < slab.Length; i++)
							{
								slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
							}
						}
					}
				}
				#endregion

				#region BowlTaco Scale
				// Same plate handling as the hard taco block, keyed on an exact "BowlTacoCooked"
				// name. A plate grows only while its "BowlTaco" child is hidden.
				if (selectedObject.name.Equals("BowlTacoCooked"))
				{
					if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitPlate))
					{
						if (hitPlate.collider.gameObject.name.Contains("Plate") &&
							!hitPlate.collider.gameObject.name.Contains("Empanada_Plate") &&
							!hitPlate.collider.gameObject.name.Contains("NachoPlate") &&
							!hitPlate.collider.gameObject.name.Contains("MexicanRice") &&
							!hitPlate.collider.gameObject.name.Contains("PlateChunk"))
						{

							if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
							{
								hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =
									hitPlate.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
							}
							else if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
							{
								Sprite plateSprite = hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
								if (plateSprite != null)
								{
									if (!plateSprite.name.Contains("Taco") || !plateSprite.name.Contains("BowlTaco") ||
										!plateSprite.name.Contains("Salsa") || !plateSprite.name.Contains("Guacamole") || !plateSprite.name.Contains("MexicanRice")
										|| !plateSprite.name.Contains("RefridBeans") || !plateSprite.name.Contains("Cheese"))
									{
										for (int i = 0; i < slab.Length; i++)
										{
											slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
										}
										Transform plate = hitPlate.collider.transform.GetChild(0);
										if (plate.Find("BowlTaco").gameObject.activeSelf == false)
										{
											hitPlate.collider.gameObject.transform.localScale = new Vector3(platesOriginalScale + 0.125f, platesOriginalScale + 0.125f,
																											hitPlate.collider.gameObject.transform.localScale.z);
										}
										scaledPlatformPlate = hitPlate.collider.gameObject.transform;
									}
									else if (scaledPlatformPlate != null)
									{
										scaledPlatformPlate.localScale = new Vector3(platesOriginalScale, platesOriginalScale, scaledPlatformPlate.localScale.z);
										scaledPlatformPlate = null;
									}
								}
							}
						}
						else
						{
							for (int i = 0; i < slab.Length; i++)
							{
								slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
							}
						}
					}
				}
				#endregion

				#region Guacamole Scale
				// This test uses Contains, so any object whose name includes "Guacamole" triggers
				// it. Its plate filter does not exclude "PlateChunk".
				if (selectedObject.name.Contains("Guacamole"))
				{
					if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitPlate))
					{
						if (hitPlate.collider.gameObject.name.Contains("Plate") &&
							!hitPlate.collider.gameObject.name.Contains("Empanada_Plate") &&
							!hitPlate.collider.gameObject.name.Contains("NachoPlate") &&
							!hitPlate.collider.gameObject.name.Contains("MexicanRice"))
						{
							if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
							{
								hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =
									hitPlate.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
							}
							else if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
							{
								Sprite plateSprite = hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
								if (plateSprite != null)
								{
									if (!plateSprite.name.Contains("Taco") || !plateSprite.name.Contains("BowlTaco") ||
										!plateSprite.name.Contains("Salsa") || !plateSprite.name.Contains("Guacamole") || !plateSprite.name.Contains("MexicanRice")
										|| !plateSprite.name.Contains("RefridBeans") || !plateSprite.name.Contains("Cheese"))
									{
										for (int i = 0; i < slab.Length; i++)
										{
											slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
										}
										Transform plate = hitPlate.collider.transform.GetChild(0);
										// Guacamole, beans and salsa are treated as a group. A
										// plate already showing any of the three is not enlarged.
										// All three children must exist under the first child.
										if (plate.Find("Guacamole").gameObject.activeSelf == false &&
											plate.Find("RefridBeans").gameObject.activeSelf == false &&
											plate.Find("Salsa").gameObject.activeSelf == false)
										{
											hitPlate.collider.gameObject.transform.localScale = new Vector3(platesOriginalScale + 0.125f, platesOriginalScale + 0.125f,
																											hitPlate.collider.gameObject.transform.localScale.z);
										}
										scaledPlatformPlate = hitPlate.collider.gameObject.transform;
									}
									else if (scaledPlatformPlate != null)
									{
										scaledPlatformPlate.localScale = new Vector3(platesOriginalScale, platesOriginalScale, scaledPlatformPlate.localScale.z);
										scaledPlatformPlate = null;
									}
								}
							}
						}
						else
						{
							for (int i = 0; i < slab.Length; i++)
							{
								slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
							}
						}
					}
				}
				#endregion

				#region Mexican Rice Scale
				// Rice matches by substring. Its filter rejects colliders named with
				// "MexicanRice", so hovering another rice object counts as an invalid target and
				// resets the slabs.
				if (selectedObject.name.Contains("MexicanRice"))
				{
					if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitPlate))
					{
						if (hitPlate.collider.gameObject.name.Contains("Plate") &&
							!hitPlate.collider.gameObject.name.Contains("Empanada_Plate") &&
							!hitPlate.collider.gameObject.name.Contains("NachoPlate") &&
							!hitPlate.collider.gameObject.name.Contains("MexicanRice"))
						{
							if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
							{
								hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =
									hitPlate.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
							}
							else if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
							{
								Sprite plateSprite = hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
								if (plateSprite != null)
								{
									if (!plateSprite.name.Contains("Taco") || !plateSprite.name.Contains("BowlTaco") ||
										!plateSprite.name.Contains("Salsa") || !plateSprite.name.Contains("Guacamole") || !plateSprite.name.Contains("MexicanRice")
										|| !plateSprite.name.Contains("RefridBeans") || !plateSprite.name.Contains("Cheese"))
									{
										for (int i = 0; i < slab.Length; i++)
										{
											slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
										}
										Transform plate = hitPlate.collider.transform.GetChild(0);
										if (plate.Find("MexicanRice").gameObject.activeSelf == false)
										{
											hitPlate.collider.gameObject.transform.localScale = new Vector3(platesOriginalScale + 0.125f, platesOriginalScale + 0.125f,
																											hitPlate.collider.gameObject.transform.localScale.z);
										}
										scaledPlatformPlate = hitPlate.collider.gameObject.transform;
									}
									else if (scaledPlatformPlate != null)
									{
										scaledPlatformPlate.localScale = new Vector3(platesOriginalScale, platesOriginalScale, scaledPlatformPlate.localScale.z);
										scaledPlatformPlate = null;
									}
								}
							}
						}
						else
						{
							for (int i = 0; i < slab.Length; i++)
							{
								slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
							}
						}
					}
				}
				#endregion

				#region Refried Beans
				// The dragged item is matched as "RefriedBeans", while the plate's child it tests
				// is "RefridBeans". Both strings must stay as they are to match the scene objects.
				if (selectedObject.name.Contains("RefriedBeans"))
				{
					if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitPlate))
					{
						if (hitPlate.collider.gameObject.name.Contains("Plate") &&
							!hitPlate.collider.gameObject.name.Contains("Empanada_Plate") &&
							!hitPlate.collider.gameObject.name.Contains("NachoPlate") &&
							!hitPlate.collider.gameObject.name.Contains("MexicanRice"))
						{
							if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
							{
								hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =
									hitPlate.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
							}
							else if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
							{
								Sprite plateSprite = hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
								if (plateSprite != null)
								{
									if (!plateSprite.name.Contains("Taco") || !plateSprite.name.Contains("BowlTaco") ||
										!plateSprite.name.Contains("Salsa") || !plateSprite.name.Contains("Guacamole") || !plateSprite.name.Contains("MexicanRice")
										|| !plateSprite.name.Contains("RefriedBeans") || !plateSprite.name.Contains("Cheese"))
									{
										for (int i = 0; i < slab.Length; i++)
										{
											slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
										}
										Transform plate = hitPlate.collider.transform.GetChild(0);
										if (plate.Find("RefridBeans").gameObject.activeSelf == false &&
											plate.Find("Guacamole").gameObject.activeSelf == false &&
											plate.Find("Salsa").gameObject.activeSelf == false)
										{
											hitPlate.collider.gameObject.transform.localScale = new Vector3(platesOriginalScale + 0.125f, platesOriginalScale + 0.125f,
																											hitPlate.collider.gameObject.transform.localScale.z);
										}
										scaledPlatformPlate = hitPlate.collider.gameObject.transform;
									}
									else if (scaledPlatformPlate != null)
									{
										scaledPlatformPlate.localScale = new Vector3(platesOriginalScale, platesOriginalScale, scaledPlatformPlate.localScale.z);
										scaledPlatformPlate = null;
									}
								}
							}
						}
						else
						{
							for (int i = 0; i < slab.Length; i++)
							{
								slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
							}
						}
					}
				}
				#endregion

				#region Cheese Scale
				// Cheese uses the same substring match and plate filter. A plate grows only while
				// its "Cheese" child is hidden.
				if (selectedObject.name.Contains("Cheese"))
				{
					if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitPlate))
					{
						if (hitPlate.collider.gameObject.name.Contains("Plate") &&
							!hitPlate.collider.gameObject.name.Contains("Empanada_Plate") &&
							!hitPlate.collider.gameObject.name.Contains("NachoPlate") &&
							!hitPlate.collider.gameObject.name.Contains("MexicanRice"))
						{
							if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
							{
								hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =
									hitPlate.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
							}
							else if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
							{
								Sprite plateSprite = hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
								if (plateSprite != null)
								{
									if (!plateSprite.name.Contains("Taco") || !plateSprite.name.Contains("BowlTaco") ||
										!plateSprite.name.Contains("Salsa") || !plateSprite.name.Contains("Guacamole") || !plateSprite.name.Contains("MexicanRice")
										|| !plateSprite.name.Contains("Beans") || !plateSprite.name.Contains("Cheese"))
									{
										for (int i = 0; i < slab.Length; i++)
										{
											slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
										}
										Transform plate = hitPlate.collider.transform.GetChild(0);
										if (plate.Find("Cheese").gameObject.activeSelf == false)
										{
											hitPlate.collider.gameObject.transform.localScale = new Vector3(platesOriginalScale + 0.125f, platesOriginalScale + 0.125f,
																											hitPlate.collider.gameObject.transform.localScale.z);
										}
										scaledPlatformPlate = hitPlate.collider.gameObject.transform;
									}
									else if (scaledPlatformPlate != null)
									{
										scaledPlatformPlate.localScale = new Vector3(platesOriginalScale, platesOriginalScale, scaledPlatformPlate.localScale.z);
										scaledPlatformPlate = null;
									}
								}
							}
						}
						else
						{
							for (int i = 0; i < slab.Length; i++)
							{
								slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
							}
						}
					}
				}
				#endregion

				#region Salsa Scale
				// Salsa shares the sauce group rule with guacamole and beans: the plate is
				// enlarged only when none of the three is showing.
				if (selectedObject.name.Contains("Salsa"))
				{
					if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitPlate))
					{
						if (hitPlate.collider.gameObject.name.Contains("Plate") &&
							!hitPlate.collider.gameObject.name.Contains("Empanada_Plate") &&
							!hitPlate.collider.gameObject.name.Contains("NachoPlate") &&
							!hitPlate.collider.gameObject.name.Contains("MexicanRice"))
						{
							if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
							{
								hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =
									hitPlate.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
							}
							else if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
							{
								Sprite plateSprite = hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
								if (plateSprite != null)
								{
									if (!plateSprite.name.Contains("Taco") || !plateSprite.name.Contains("BowlTaco") ||
										!plateSprite.name.Contains("Salsa") || !plateSprite.name.Contains("Guacamole") || !plateSprite.name.Contains("MexicanRice")
										|| !plateSprite.name.Contains("RefridBeans") || !plateSprite.name.Contains("Cheese"))
									{
										for (int i = 0; i < slab.Length; i++)
										{
											slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
										}
										Transform plate = hitPlate.collider.transform.GetChild(0);
										if (plate.Find("Salsa").gameObject.activeSelf == false &&
											plate.Find("RefridBeans").gameObject.activeSelf == false &&
											plate.Find("Guacamole").gameObject.activeSelf == false)
										{
											hitPlate.collider.gameObject.transform.localScale = new Vector3(platesOriginalScale + 0.125f, platesOriginalScale + 0.125f,
																											hitPlate.collider.gameObject.transform.localScale.z);
										}
										scaledPlatformPlate = hitPlate.collider.gameObject.transform;
									}
									else if (scaledPlatformPlate != null)
									{
										scaledPlatformPlate.localScale = new Vector3(platesOriginalScale, platesOriginalScale, scaledPlatformPlate.localScale.z);
										scaledPlatformPlate = null;
									}
								}
							}
						}
						else
						{
							for (int i = 0; i < slab.Length; i++)
							{
								slab[i].localScale = new Vector3(platesOriginalScale, platesOriginalScale, 1);
							}
						}
					}
				}
				#endregion

				#region Appetizer Tray
				// The three sauces can also go on a nacho tray, which is recognised by an exact
				// "NachoItem" collider name. That name does not contain "Plate", so the plate
				// tests above reset the slabs on this same hit.
				if (selectedObject.name.Contains("Guacamole") || selectedObject.name.Contains("Salsa") || selectedObject.name.Contains("RefriedBeans"))
				{
					if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitPlate))
					{
						if (hitPlate.collider.gameObject.name.Equals("NachoItem"))
						{
							GameObject plate = hitPlate.collider.gameObject;
							// As with the plates, a tray whose first child has no sprite only gets
							// the sprite copied on this step, and no tray grows until a later drag
							// step.
							if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
							{
								hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =
									hitPlate.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
							}
							else if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
							{
								Sprite plateSprite = hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
								if (plateSprite != null)
								{
									if (!plateSprite.name.Contains("Taco") || !plateSprite.name.Contains("BowlTaco") ||
										!plateSprite.name.Contains("Salsa") || !plateSprite.name.Contains("MexicanRice") || !plateSprite.name.Contains("Guacamole")
										|| !plateSprite.name.Contains("Beans") || !plateSprite.name.Contains("Cheese"))
									{
										// The reset targets the first child of each tray, while
										// the grow step below scales the hit object itself.
										for (int i = 0; i < chips_Appatizer_Plates.Length; i++)
										{
											chips_Appatizer_Plates[i].transform.GetChild(0).localScale = new Vector3(trayOriginalScale, trayOriginalScale, 1);
										}
										// The hovered tray grows only if it is active and none of
										// its "Salsa", "Guacamole" or "Refried_Beans" children is
										// showing. The underscore spelling is the tray's own child
										// name.
										if (plate.activeSelf == true && plate.transform.Find("Salsa").gameObject.activeSelf == false &&
											plate.transform.Find("Guacamole").gameObject.activeSelf == false && plate.transform.Find("Refried_Beans").gameObject.activeSelf == false)
										{
											// The tray grows by 0.15 on x and y and keeps its z.
											// For example, a trayOriginalScale of 0.8 gives 0.95.
											plate.gameObject.transform.localScale = new Vector3(trayOriginalScale + 0.15f, trayOriginalScale + 0.15f,
																								hitPlate.collider.gameObject.transform.localScale.z);
										}
										scaledPlatformPlate = hitPlate.collider.gameObject.transform;
									}
									else if (scaledPlatformPlate != null)
									{
										scaledPlatformPlate.localScale = new Vector3(trayOriginalScale, trayOriginalScale, scaledPlatformPlate.localScale.z);
										scaledPlatformPlate = null;
									}
								}
							}
						}
						else
						{
							// Any hit other than "NachoItem" shrinks the first child of every tray
							// back to trayOriginalScale.
							for (int i = 0; i < chips_Appatizer_Plates.Length; i++)
							{
								chips_Appatizer_Plates[i].transform.GetChild(0).localScale = new Vector3(trayOriginalScale, trayOriginalScale, 1);
							}
						}
					}
				}
				#endregion

				// The customer test runs for every dragged item, whatever its name, and uses a
				// fresh ray from the item's position.
				if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitPlate))
				{
					// Substring match: any collider whose name contains "Customer" enters this
					// branch, including names not listed below.
					if (hitPlate.collider.gameObject.name.Contains("Customer"))
					{
						ResetCustomerOrderScale();
						// All customers are shrunk first, so at most one stays enlarged after this
						// step.
						for (int i = 0; i < scaleCustomers.Length; i++)
						{
							scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
						}
						// CheckProductDelivery receives the hovered customer and the dragged item.
						// Its result is kept in scaledObj so a later step can restore objTransform
						// when the item leaves.
						scaledObj = CheckProductDelivery(hitPlate.collider.gameObject.transform, selectedObject.transform);
						if (scaledObj != null)
						{
							// Nothing is enlarged unless the returned object asks for customer
							// scaling. An exact name from "Customer1" to "Customer9" selects entry
							// 0 to 8, so scaleCustomers needs at least nine entries when those
							// names are hit.
							if (scaledObj.isScaleCustomer)
							{
								if (hitPlate.collider.gameObject.name.Equals("Customer1"))
								{
									// Customers grow by 0.035 on x and y from their stored
									// original scale, with z fixed at 1. For example, an original
									// of 0.5 becomes 0.535.
									scaleCustomers[0].customerobj.localScale = new Vector3(scaleCustomers[0].originalScaleX + 0.035f, scaleCustomers[0].originalScaleY + 0.035f, 1);
									customerScaledObj = scaleCustomers[0].customerobj;
								}
								else if (hitPlate.collider.gameObject.name.Equals("Customer2"))
								{
									scaleCustomers[1].customerobj.localScale = new Vector3(scaleCustomers[1].originalScaleX + 0.035f, scaleCustomers[1].originalScaleY + 0.035f, 1);
									customerScaledObj = scaleCustomers[1].customerobj;
								}
								else if (hitPlate.collider.gameObject.name.Equals("Customer3"))
								{
									scaleCustomers[2].customerobj.localScale = new Vector3(scaleCustomers[2].originalScaleX + 0.035f, scaleCustomers[2].originalScaleY + 0.035f, 1);
									customerScaledObj = scaleCustomers[2].customerobj;
								}
								else if (hitPlate.collider.gameObject.name.Equals("Customer4"))
								{
									scaleCustomers[3].customerobj.localScale = new Vector3(scaleCustomers[3].originalScaleX + 0.035f, scaleCustomers[3].originalScaleY + 0.035f, 1);
									customerScaledObj = scaleCustomers[3].customerobj;
								}
								else if (hitPlate.collider.gameObject.name.Equals("Customer5"))
								{
									scaleCustomers[4].customerobj.localScale = new Vector3(scaleCustomers[4].originalScaleX + 0.035f, scaleCustomers[4].originalScaleY + 0.035f, 1);
									customerScaledObj = scaleCustomers[4].customerobj;
								}
								else if (hitPlate.collider.gameObject.name.Equals("Customer6"))
								{
									scaleCustomers[5].customerobj.localScale = new Vector3(scaleCustomers[5].originalScaleX + 0.035f, scaleCustomers[5].originalScaleY + 0.035f, 1);
									customerScaledObj = scaleCustomers[5].customerobj;
								}
								else if (hitPlate.collider.gameObject.name.Equals("Customer7"))
								{
									scaleCustomers[6].customerobj.localScale = new Vector3(scaleCustomers[6].originalScaleX + 0.035f, scaleCustomers[6].originalScaleY + 0.035f, 1);
									customerScaledObj = scaleCustomers[6].customerobj;
								}
								else if (hitPlate.collider.gameObject.name.Equals("Customer8"))
								{
									scaleCustomers[7].customerobj.localScale = new Vector3(scaleCustomers[7].originalScaleX + 0.035f, scaleCustomers[7].originalScaleY + 0.035f, 1);
									customerScaledObj = scaleCustomers[7].customerobj;
								}
								else if (hitPlate.collider.gameObject.name.Equals("Customer9"))
								{
									scaleCustomers[8].customerobj.localScale = new Vector3(scaleCustomers[8].originalScaleX + 0.035f, scaleCustomers[8].originalScaleY + 0.035f, 1);
									customerScaledObj = scaleCustomers[8].customerobj;
								}
								else if (hitPlate.collider.gameObject.name.Equals("Customer10"))
								{
									scaleCustomers[8].customerobj.localScale = new Vector3(scaleCustomers[8].originalScaleX + 0.035f, scaleCustomers[8].originalScaleY + 0.035f, 1);
									customerScaledObj = scaleCustomers[8].customerobj;
								}
							}
						}
					}
					else if (scaledObj != null && scaledObj.objTransform != null)
					{
						scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
						ResetCustomerOrderScale();
						if (customerScaledObj != null)
						{
							for (int i = 0; i < scaleCustomers.Length; i++)
							{
								scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
								customerScaledObj = null;
							}
						}
						scaledObj = null;
					}
				}
			}
		}
	}
		#endregion
	}
