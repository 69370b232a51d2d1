/*
 * Moves the held item with the pointer while it is dragged in the select-and-put input mode,
 * lifted by offsetY so it sits above the finger or cursor. It then casts rays forward from the
 * item's new position to switch the dustbin between its open and closed looks, enlarge a plate
 * that can take the item, and enlarge a customer when CheckProductDelivery returns a scale target.
 * The item is repositioned before any raycast, so every check uses where the item is now. The
 * method shares drag state with the rest of the class: selectedObject, mousePositionPressed,
 * moved, shouldPlaySFX, scaledPlatformPlate, scaledObj and customerScaledObj.
 */
using UnityEngine;

public partial class BreakfastKitchenManager : MonoBehaviour {

    /// <summary>
    /// Runs once per drag step and has no return value; all its effects are on transforms, sprites
    /// and the shared drag fields.
    /// </summary>
    public void OnMouseDragCustom() {
        // Dragging stops while the result screen is showing or while GameManager.canGoInside is
        // false, so no item moves and no highlight changes in those states.
        if (resultScreen.activeSelf || !GameManager.canGoInside)
            return;

        // Only the select-and-put mode is handled; in any other input type the call does nothing.
        if (inputType == InputType.SelectAndPut) {

            // With nothing selected there is nothing to move or test, so every branch below is
            // skipped.
            if (selectedObject != null) {

                // Both branches move the item the same way; only the selected-item branch also
                // reorders the sprites of an item's children.
                if (!isItemSelected) {

                    // mousePositionMoved1 is the raw pointer position, used only to tell whether
                    // the pointer has left the press point; mousePositionMoved adds offsetY and is
                    // the point the item is placed at.
                    mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                    // The z value scaleOffset is the distance from the camera that
                    // ScreenToWorldPoint uses. For example, a pointer at (400, 300) with offsetY
                    // 50 places the item at the world point under screen (400, 350).
                    mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);

                    // Unity's Vector3 inequality is approximate, so tiny jitter does not count.
                    // Once the pointer leaves the press point, moved and shouldPlaySFX are set and
                    // stay set for the rest of this call.
                    if (mousePositionMoved1 != mousePositionPressed) {
                        moved = true;
                        shouldPlaySFX = true;
                        // The world point is copied component by component into the item's
                        // position, so the item also takes the z that the conversion gives.
                        Vector3 targetPos = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                        selectedObject.transform.position = new Vector3(targetPos.x, targetPos.y, targetPos.z);

                        // Sorting order 14 draws the dragged sprite above lower-ordered sprites on
                        // its layer. An object with no SpriteRenderer still moves but keeps its
                        // order.
                        if (selectedObject.GetComponent<SpriteRenderer>())
                            selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 14;
                    }

                } else {
                    // Same pointer sampling as the plain branch, so both modes follow the pointer
                    // identically.
                    mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                    mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);

                    if (mousePositionMoved1 != mousePositionPressed) {
                        moved = true;
                        shouldPlaySFX = true;
                        Vector3 targetPos = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                        selectedObject.transform.position = new Vector3(targetPos.x, targetPos.y, targetPos.z);

                        // The children are only reordered when the parent itself has a
                        // SpriteRenderer.
                        if (selectedObject.GetComponent<SpriteRenderer>()) {
                            selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 14;
                            for (int i = 0; i < selectedObject.transform.childCount; i++) {
                                // Only objects named "Item" or "Item(Clone)" get per-child
                                // ordering; a spawned copy gets the "(Clone)" suffix, so both
                                // names are accepted.
                                if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)")) {
                                    // layerInt is set once before the child loop and not reset per
                                    // child. An active child whose name is not in the switch takes
                                    // the value left by the previous matching child, or 16 if none
                                    // matched yet. For example, active children "Tt" then an
                                    // unlisted one both get 15.
                                    int layerInt = 16;
                                    for (int j = 0; j < selectedObject.transform.childCount; j++) {
                                        if (selectedObject.transform.GetChild(j).gameObject.activeSelf) {
                                            // Each listed child name maps to a fixed order from 15
                                            // to 20, all above the parent's 14, so the pieces
                                            // stack in a set order over the dragged parent.
                                            switch (selectedObject.transform.GetChild(j).name) {
                                                case "Bn":
                                                    layerInt = 17;
                                                    break;
                                                case "E":
                                                    layerInt = 19;
                                                    break;
                                                case "Ft":
                                                    layerInt = 19;
                                                    break;
                                                case "Tt":
                                                    layerInt = 15;
                                                    break;
                                                case "B":
                                                    layerInt = 18;
                                                    break;
                                                case "Ss":
                                                    layerInt = 20;
                                                    break;
                                            }
                                            // Inactive children are skipped and keep whatever
                                            // order they had.
                                            selectedObject.transform.GetChild(j).GetComponent<SpriteRenderer>().sortingOrder = layerInt;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Called on every drag step before the raycasts, so the checks below start from
                // that reset state each time.
                ResetCustomerOrderScale();

                RaycastHit hitDustBin;
                // Physics.Raycast along +z from the item's position only hits 3D colliders behind
                // the item. If the ray hits nothing, the dustbin keeps whatever look it had.
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitDustBin)) {
                    // Any other hit closes the bin, so it shows open only while the item is
                    // directly over the collider named "DustBin".
                    if (hitDustBin.collider.name.Equals("DustBin")) {
                        dustbin.transform.Find("open").gameObject.SetActive(true);
                        dustbin.transform.Find("close").gameObject.SetActive(false);
                    } else {
                        dustbin.transform.Find("open").gameObject.SetActive(false);
                        dustbin.transform.Find("close").gameObject.SetActive(true);
                    }
                }

                // Items matched by name prefix ("Tomatoes_", "Toast_", "Beans_") share one plate
                // check. Bacon, Sausage and Eggs are matched by exact name in their own blocks
                // below.
                if (selectedObject.name.Contains("Tomatoes_") || selectedObject.name.Contains("Toast_") || selectedObject.name.Contains("Beans_")) {
                    RaycastHit hitPlate;
                    if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitPlate)) {
                        // A target counts as a plate when its name contains "Plate" but not
                        // "PlateChunk", so chunk objects are never enlarged.
                        if (hitPlate.collider.gameObject.name.Contains("Plate") && !hitPlate.collider.gameObject.name.Contains("PlateChunk")) {
                            // The plate's first child holds the sprite shown on the plate; this
                            // block acts only when that sprite is set and otherwise resets every
                            // slab.
                            if (hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null) {
                                Sprite sprite = hitPlate.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                Transform platchild = hitPlate.collider.transform.GetChild(0);
                                if (sprite != null) {
                                    if (!sprite.name.Contains("Bacon") || !sprite.name.Equals("Eggs") || !sprite.name.Equals("Sausage") || !sprite.name.Equals("Tomatoes") || !sprite.name.Contains("Toast") || !sprite.name.Contains("Beans")) {

                                        // Only the first half of slab is reset, using integer
                                        // division. With six entries that is indices 0 to 2; the
                                        // Sausage and Eggs blocks reset from index 3 up.
                                        for (int i = 0; i < slab.Length / 2; i++) {
                                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                        }

                                        // && binds tighter than ||, so each item name is paired
                                        // with its own plate child: "Tomatoes_" with "Ft",
                                        // "Toast_" with "Tt", "Beans_" with "Bn". The plate grows
                                        // only when the matching child is not yet active.
                                        if (selectedObject.name.Contains("Tomatoes_") && !platchild.Find("Ft").gameObject.activeSelf ||
                                        selectedObject.name.Contains("Toast_") && !platchild.Find("Tt").gameObject.activeSelf ||
                                        selectedObject.name.Contains("Beans_") && !platchild.Find("Bn").gameObject.activeSelf) {
                                            // The plate grows by 0.125 on x and y and keeps its z.
                                            // For example, with platesOrignalScale 1 it becomes
                                            // 1.125.
                                            hitPlate.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hitPlate.collider.gameObject.transform.localScale.z);
                                        }
                                        // The hit plate is recorded even when it was not enlarged,
                                        // so scaledPlatformPlate always points at the last
                                        // qualifying plate.
                                        scaledPlatformPlate = hitPlate.collider.gameObject.transform;

                                    } else {
                                        if (scaledPlatformPlate != null) {
                                            scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                            scaledPlatformPlate = null;
                                        }
                                    }
                                }
                            } else {
                                // Here every slab entry is reset, not half, because the plate
                                // under the item has no sprite yet.
                                for (int i = 0; i < slab.Length; i++) {
                                    slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                }
                            }
                        }
                    }
                }

                RaycastHit hitPlateBacon;
                // This block acts only when the dragged object's name is exactly "Bacon".
                if (selectedObject.name.Equals("Bacon")) {
                    if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitPlateBacon)) {
                        if (hitPlateBacon.collider.gameObject.name.Contains("Plate") && !hitPlateBacon.collider.gameObject.name.Contains("PlateChunk")) {
                            // When the plate's first child has no sprite, it receives one from
                            // GetComponentInParent on the plate. That search checks the plate
                            // object itself before its ancestors.
                            if (hitPlateBacon.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null) {
                                hitPlateBacon.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hitPlateBacon.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                            } else if (hitPlateBacon.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null) {
                                Sprite sprite = hitPlateBacon.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                if (sprite != null) {
                                    if (!sprite.name.Contains("Bacon") || !sprite.name.Equals("Eggs") || !sprite.name.Equals("Sausage") || !sprite.name.Equals("Tomatoes") || !sprite.name.Contains("Toast") || !sprite.name.Contains("Beans")) {
                                        // The first half of slab is reset, the same range as the
                                        // prefix-named items above.
                                        for (int i = 0; i < slab.Length / 2; i++) {
                                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                        }
                                        Transform platchild = hitPlateBacon.collider.transform.GetChild(0);
                                        // For this item the plate grows only when none of "B", "E"
                                        // or "Ss" is active on the plate child, so any one of
                                        // those already shown blocks the highlight.
                                        if (!platchild.Find("B").gameObject.activeSelf && !platchild.Find("E").gameObject.activeSelf && !platchild.Find("Ss").gameObject.activeSelf)
                                            hitPlateBacon.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hitPlateBacon.collider.gameObject.transform.localScale.z);
                                        // Recorded whether or not the plate grew, matching the
                                        // prefix-item block.
                                        scaledPlatformPlate = hitPlateBacon.collider.gameObject.transform;

                                    } else {
                                        if (scaledPlatformPlate != null) {
                                            scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                            scaledPlatformPlate = null;
                                        }
                                    }
                                }
                            }
                        } else {
                            // In the Bacon, Sausage and Eggs blocks, the full slab reset happens
                            // when the hit is not a plate. In the block above it happens when the
                            // plate has no sprite.
                            for (int i = 0; i < slab.Length; i++) {
                                slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                            }
                        }
                    }
                }

                RaycastHit hitPlateSausage;
                // Same plate logic as Bacon, with the same three-child test, but for the exact
                // name "Sausage".
                if (selectedObject.name.Equals("Sausage")) {
                    if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitPlateSausage)) {
                        if (hitPlateSausage.collider.gameObject.name.Contains("Plate") && !hitPlateSausage.collider.gameObject.name.Contains("PlateChunk")) {
                            if (hitPlateSausage.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null) {
                                hitPlateSausage.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hitPlateSausage.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                            } else if (hitPlateSausage.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null) {
                                Sprite sprite = hitPlateSausage.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                if (sprite != null) {
                                    if (!sprite.name.Contains("Bacon") || !sprite.name.Equals("Eggs") || !sprite.name.Equals("Sausage") || !sprite.name.Equals("Tomatoes") || !sprite.name.Contains("Toast") || !sprite.name.Contains("Beans")) {
                                        // Sausage resets slab from index 3 to the end, the range
                                        // Bacon leaves untouched. With six entries that is indices
                                        // 3 to 5.
                                        for (int i = 3; i < slab.Length; i++) {
                                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                        }

                                        Transform platchild = hitPlateSausage.collider.transform.GetChild(0);
                                        // The same "B"/"E"/"Ss" test as Bacon decides whether the
                                        // plate grows.
                                        if (!platchild.Find("B").gameObject.activeSelf && !platchild.Find("E").gameObject.activeSelf && !platchild.Find("Ss").gameObject.activeSelf)
                                            hitPlateSausage.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hitPlateSausage.collider.gameObject.transform.localScale.z);
                                        scaledPlatformPlate = hitPlateSausage.collider.gameObject.transform;

                                    } else {
                                        if (scaledPlatformPlate != null) {
                                            scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                            scaledPlatformPlate = null;
                                        }
                                    }
                                }
                            }
                        } else {
                            // A hit that is not a plate restores every slab entry to
                            // platesOrignalScale.
                            for (int i = 0; i < slab.Length; i++) {
                                slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                            }
                        }
                    }
                }

                RaycastHit hitPlateEggs;
                // Eggs repeats the Sausage block exactly, including the slab range from index 3.
                if (selectedObject.name.Equals("Eggs")) {
                    if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitPlateEggs)) {
                        if (hitPlateEggs.collider.gameObject.name.Contains("Plate") && !hitPlateEggs.collider.gameObject.name.Contains("PlateChunk")) {
                            if (hitPlateEggs.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null) {
                                hitPlateEggs.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hitPlateEggs.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                            } else if (hitPlateEggs.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null) {
                                Sprite sprite = hitPlateEggs.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                if (sprite != null) {
                                    if (!sprite.name.Contains("Bacon") || !sprite.name.Equals("Eggs") || !sprite.name.Equals("Sausage") || !sprite.name.Equals("Tomatoes") || !sprite.name.Contains("Toast") || !sprite.name.Contains("Beans")) {
                                        // As for Sausage, indices 3 upward are reset before the
                                        // plate is tested.
                                        for (int i = 3; i < slab.Length; i++) {
                                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                        }
                                        Transform platchild = hitPlateEggs.collider.transform.GetChild(0);
                                        if (!platchild.Find("B").gameObject.activeSelf && !platchild.Find("E").gameObject.activeSelf && !platchild.Find("Ss").gameObject.activeSelf)
                                            hitPlateEggs.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hitPlateEggs.collider.gameObject.transform.localScale.z);
                                        scaledPlatformPlate = hitPlateEggs.collider.gameObject.transform;

                                    } else {
                                        if (scaledPlatformPlate != null) {
                                            scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                            scaledPlatformPlate = null;
                                        }
                                    }
                                }
                            }
                        } else {
                            for (int i = 0; i < slab.Length; i++) {
                                slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                            }
                        }
                    }
                }

                RaycastHit hitCustomer;
                // A separate ray is cast for customers, so a customer hit is judged on its own,
                // whatever the plate blocks did.
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitCustomer)) {
                    // A match is by substring, so any collider whose name contains "Customer"
                    // takes this path. Only "Customer1" to "Customer9" get enlarged below.
                    if (hitCustomer.collider.gameObject.name.Contains("Customer")) {
                        // Every customer goes back to its original size before a new scale target
                        // is chosen, so at most the one hit customer stays enlarged after this
                        // step.
                        ResetCustomerOrderScale();
                        for (int i = 0; i < scaleCustomers.Length; i++)
                            scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);

                        // CheckProductDelivery gets the customer and the dragged item. Its result
                        // is kept in scaledObj so a later step can restore the scale it names.
                        scaledObj = CheckProductDelivery(hitCustomer.collider.gameObject.transform, selectedObject.transform);
                        if (scaledObj != null) {
                            // The customer is enlarged only when the returned entry asks for it; a
                            // null result leaves every customer at original size.
                            if (scaledObj.isScaleCustomer) {
                                if (hitCustomer.collider.gameObject.name.Equals("Customer1")) {
                                    // Customers 1 to 3 grow by 0.005 on each axis; for example, an
                                    // originalScaleX of 0.3 becomes 0.305.
                                    scaleCustomers[0].customerobj.localScale = new Vector3(scaleCustomers[0].originalScaleX + 0.005f, scaleCustomers[0].originalScaleY + 0.005f, 1);
                                    customerScaledObj = scaleCustomers[0].customerobj;
                                } else if (hitCustomer.collider.gameObject.name.Equals("Customer2")) {
                                    scaleCustomers[1].customerobj.localScale = new Vector3(scaleCustomers[1].originalScaleX + 0.005f, scaleCustomers[1].originalScaleY + 0.005f, 1);
                                    customerScaledObj = scaleCustomers[1].customerobj;
                                } else if (hitCustomer.collider.gameObject.name.Equals("Customer3")) {
                                    scaleCustomers[2].customerobj.localScale = new Vector3(scaleCustomers[2].originalScaleX + 0.005f, scaleCustomers[2].originalScaleY + 0.005f, 1);
                                    customerScaledObj = scaleCustomers[2].customerobj;
                                } else if (hitCustomer.collider.gameObject.name.Equals("Customer4")) {
                                    // Customers 4 to 9 grow by the larger step of 0.015.
                                    scaleCustomers[3].customerobj.localScale = new Vector3(scaleCustomers[3].originalScaleX + 0.015f, scaleCustomers[3].originalScaleY + 0.015f, 1);
                                    customerScaledObj = scaleCustomers[3].customerobj;
                                } else if (hitCustomer.collider.gameObject.name.Equals("Customer5")) {
                                    scaleCustomers[4].customerobj.localScale = new Vector3(scaleCustomers[4].originalScaleX + 0.015f, scaleCustomers[4].originalScaleY + 0.015f, 1);
                                    customerScaledObj = scaleCustomers[3].customerobj;
                                } else if (hitCustomer.collider.gameObject.name.Equals("Customer6")) {
                                    scaleCustomers[5].customerobj.localScale = new Vector3(scaleCustomers[5].originalScaleX + 0.015f, scaleCustomers[5].originalScaleY + 0.015f, 1);
                                    customerScaledObj = scaleCustomers[3].customerobj;
                                } else if (hitCustomer.collider.gameObject.name.Equals("Customer7")) {
                                    scaleCustomers[6].customerobj.localScale = new Vector3(scaleCustomers[6].originalScaleX + 0.015f, scaleCustomers[6].originalScaleY + 0.015f, 1);
                                    customerScaledObj = scaleCustomers[6].customerobj;
                                } else if (hitCustomer.collider.gameObject.name.Equals("Customer8")) {
                                    scaleCustomers[7].customerobj.localScale = new Vector3(scaleCustomers[7].originalScaleX + 0.015f, scaleCustomers[7].originalScaleY + 0.015f, 1);
                                    customerScaledObj = scaleCustomers[7].customerobj;
                                } else if (hitCustomer.collider.gameObject.name.Equals("Customer9")) {
                                    scaleCustomers[8].customerobj.localScale = new Vector3(scaleCustomers[8].originalScaleX + 0.015f, scaleCustomers[8].originalScaleY + 0.015f, 1);
                                    customerScaledObj = scaleCustomers[8].customerobj;
                                }
                            }
                        }
                    } else {
                        // This branch runs when the ray hits something that is not a customer. If
                        // the ray hits nothing at all, the previous highlight is left as it is.
                        if (scaledObj != null) {
                            if (scaledObj.objTransform != null) {
                                // The object recorded by CheckProductDelivery returns to its
                                // stored originalScale on x and y, keeping its current z.
                                scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);

                                // Called again here so the order display is reset once the item
                                // leaves the customer.
                                ResetCustomerOrderScale();

                                // All customers go back to their original sizes, and
                                // customerScaledObj is cleared, only when a customer had been
                                // marked as enlarged.
                                if (customerScaledObj != null) {
                                    for (int i = 0; i < scaleCustomers.Length; i++) {
                                        scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                                        customerScaledObj = null;
                                    }
                                }
                                // scaledObj is cleared only after its transform was restored; an
                                // entry with a null objTransform is kept.
                                scaledObj = null;
                            }
                        }
                    }
                }
            }
        }
    }
}
