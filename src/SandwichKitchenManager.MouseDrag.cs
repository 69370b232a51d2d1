/*
 * Moves the held item with the pointer while it is dragged, and shows what would happen if it were
 * let go at that spot. Once the pointer has left the position where it was pressed, each call
 * turns the pointer position, raised by offsetY, into a world point and places selectedObject
 * there. It also raises sprite sorting orders so the item and its layers draw on top. It then
 * casts rays forward from the item's new position to open or close the dustbin lid, enlarge a
 * plate under a Quesadilla, Chimichanga or ChickenSteak, and enlarge a customer that
 * CheckProductDelivery marks. The press-time fields it reads (selectedObject,
 * mousePositionPressed, isItemSelected) and the fields it writes (moved, shouldPlaySFX,
 * scaledPlatformPlate, scaledObj, customerScaledObj) are shared with the rest of the partial
 * class.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class SandwichKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Runs in two stages: it first moves the item, then does every raycast from the item's updated
    /// position. So the feedback always matches where the item is drawn in this call, not where it
    /// was in the last one.
    /// </summary>
    public void OnMouseDragCustom()
    {
        if (resultScreen.activeSelf || !GameManager.canGoInside)
        {
            return;
        }

        // Only SelectAndPut input with a held object is handled; for any other input type, or with
        // nothing selected, the method changes nothing.
        if (inputType == InputType.SelectAndPut && selectedObject != null)
        {
            // Both branches move the item the same way. They differ only in that the
            // already-selected branch also re-sorts the layers of a built Item.
            if (isItemSelected == false)
            {
                // mousePositionMoved1 keeps the raw pointer position to compare with the press
                // point, while mousePositionMoved adds offsetY so the item sits above the pointer
                // instead of under it; scaleOffset in z is the distance in front of the camera
                // that ScreenToWorldPoint projects to.
                mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);

                // Unity's Vector3 inequality is approximate, so tiny float noise does not count as
                // movement. A press at (100, 200) followed by a pointer at (101, 200) sets moved,
                // while a press with no motion leaves moved and shouldPlaySFX as they were.
                if (mousePositionMoved1 != mousePositionPressed)
                {
                    moved = true;
                    shouldPlaySFX = true;
                    Vector3 mousePointInWorld = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                    selectedObject.transform.position = new Vector3(mousePointInWorld.x, mousePointInWorld.y, mousePointInWorld.z);

                    if (selectedObject.GetComponent<SpriteRenderer>())
                    {
                        // The dragged sprite gets order 20 so it draws over sprites with a lower
                        // order while it travels across the counter.
                        selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 20;
                    }
                }
            }
            else
            {
                mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);

                if (mousePositionMoved1 != mousePositionPressed)
                {
                    moved = true;
                    shouldPlaySFX = true;
                    Vector3 mousePointInWorld = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                    selectedObject.transform.position = new Vector3(mousePointInWorld.x, mousePointInWorld.y, mousePointInWorld.z);

                    if (selectedObject.GetComponent<SpriteRenderer>())
                    {
                        selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 20;

                        for (int i = 0; i < selectedObject.transform.childCount; i++)
                        {
                            // Only objects named Item or Item(Clone) have their child layers
                            // re-sorted; any other selected object keeps the child orders it
                            // already had.
                            if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)"))
                            {
                                // 21 is the starting value and is not reset between children. An
                                // active child with an unlisted name keeps whatever the previous
                                // child set: 21 if it comes first, or 29 if it comes right after
                                // an active Bread.
                                int tempSortingOrder = 21;
                                for (int j = 0; j < selectedObject.transform.childCount; j++)
                                {
                                    if (selectedObject.transform.GetChild(j).gameObject.activeSelf)
                                    {
                                        // The orders stack a sandwich from the bottom up:
                                        // BasePlate 20, DownBread 22, Lettuce 23, Cheese 24, Onion
                                        // 25, Tomato 26, Ham 27, Avocado 28, Bread 29. This keeps
                                        // the top bread over every filling however the children
                                        // are ordered in the hierarchy.
                                        switch (selectedObject.transform.GetChild(j).name)
                                        {
                                            case "Bread":
                                                tempSortingOrder = 29;
                                                break;
                                            case "Onion":
                                                tempSortingOrder = 25;
                                                break;
                                            case "Ham":
                                                tempSortingOrder = 27;
                                                break;
                                            case "Lettuce":
                                                tempSortingOrder = 23;
                                                break;
                                            case "Tomato":
                                                tempSortingOrder = 26;
                                                break;
                                            case "Avocado":
                                                tempSortingOrder = 28;
                                                break;
                                            case "Cheese":
                                                tempSortingOrder = 24;
                                                break;
                                            case "DownBread":
                                                tempSortingOrder = 22;
                                                break;
                                            case "BasePlate":
                                                tempSortingOrder = 20;
                                                break;
                                            default:
                                                break;
                                        }
                                        // Inactive children keep their old order, and each active
                                        // child is expected to carry a SpriteRenderer for this
                                        // assignment.
                                        selectedObject.transform.GetChild(j).GetComponent<SpriteRenderer>().sortingOrder = tempSortingOrder;
                                    }
                                }

                            }
                        }
                    }
                }
            }

            // Customer order highlights are cleared on every drag step, so only a target found
            // later in this call stays enlarged.
            ResetCustomerOrderScale();

            // The ray starts at the item and points along +z, into the scene behind the item.
            // Physics.Raycast only hits 3D colliders, so targets need 3D colliders to be found.
            RaycastHit hit;
            if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit))
            {
                // The lid is open only while the item is over the DustBin collider; hitting
                // anything else closes it, and hitting nothing leaves the lid as it was.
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

            RaycastHit hit1;
            // Three near-identical blocks follow, one for each of Quesadilla, Chimichanga and
            // ChickenSteak. Each one enlarges a plate that can take the dish and shrinks it back
            // otherwise.
            if (selectedObject.name.Equals("Quesadilla") && Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit1))
            {
                // A hit counts as a plate when its name contains Plate but not PlateChunk; any
                // other hit resets plate scales at the end of the block.
                if (hit1.collider.gameObject.name.Contains("Plate") && !hit1.collider.gameObject.name.Contains("PlateChunk"))
                {
                    // Child 0 holds what the plate shows. When it is empty it is filled from
                    // GetComponentInParent, which looks at the plate object itself first and
                    // normally returns the plate's own sprite. So the first drag step over an
                    // empty plate only fills it, and the scale test runs from the next step on.
                    if (hit1.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                    {
                        hit1.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hit1.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                    }
                    else if (hit1.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {
                        Sprite spriteName = hit1.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                        if (spriteName != null)
                        {
                            // These tests are joined by AND, so the condition holds only when
                            // the plate holds none of these dishes.
                            if (!spriteName.name.Contains("Quesadilla") && !spriteName.name.Equals("ChickenSteak") && !spriteName.name.Equals("Chimichanga") && !spriteName.name.Equals("SourCream") && !spriteName.name.Contains("Salad") && !spriteName.name.Contains("Rice"))
                            {
                                // Other plates are first returned to their base size so that only
                                // one is enlarged. The hit plate then grows by 0.125 over its
                                // base: a base of 1.0 becomes 1.125, with z kept.
                                ResetPlateScale();
                                int ID = hit1.collider.gameObject.GetComponent<PlateDetails>().ID;
                                // Plates with an ID below 3 use platesOrignalScale as their base,
                                // and all others use platesOrignalScale1.
                                if (ID < 3)
                                {
                                    hit1.collider.gameObject.transform.localScale = new Vector3
                                    (platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hit1.collider.gameObject.transform.localScale.z);
                                }
                                else
                                {
                                    hit1.collider.gameObject.transform.localScale = new Vector3
                                    (platesOrignalScale1 + 0.125f, platesOrignalScale1 + 0.125f, hit1.collider.gameObject.transform.localScale.z);
                                }

                                // Remembering the enlarged plate lets a later step shrink exactly
                                // this plate when the item moves to a plate that already holds a
                                // dish.
                                scaledPlatformPlate = hit1.collider.gameObject.transform;
                            }
                            else if (scaledPlatformPlate != null)
                            {
                                // The restore always uses platesOrignalScale, whatever the plate's
                                // ID.
                                scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                scaledPlatformPlate = null;
                            }
                        }

                    }

                }
                else
                {
                    // The Quesadilla ray hit something that is not a plate, so any enlarged plate
                    // goes back to its base size.
                    ResetPlateScale();
                }
            }


            RaycastHit hit2;
            // Same flow as the Quesadilla block, except for how other plates are shrunk before the
            // hit plate is enlarged.
            if (selectedObject.name.Equals("Chimichanga") && Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit2))
            {
                if (hit2.collider.gameObject.name.Contains("Plate") && !hit2.collider.gameObject.name.Contains("PlateChunk"))
                {
                    if (hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                    {
                        hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hit2.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                    }
                    else if (hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {
                        Sprite spriteName = hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                        if (spriteName != null)
                        {
                            int level = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel;
                            int level1 = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;

                            // Here the name is compared with Chickensteak in this spelling, so a
                            // sprite named ChickenSteak does not stop the plate from being
                            // enlarged by this test.
                            if (!spriteName.name.Contains("Quesadilla") && !spriteName.name.Equals("Chickensteak") && !spriteName.name.Equals("Chimichanga") && !spriteName.name.Equals("SourCream") && !spriteName.name.Contains("Salad") && !spriteName.name.Contains("Rice"))
                            {
                                // Instead of ResetPlateScale, this resets only slab entries from
                                // index 3 onward to platesOrignalScale with z 1. Entries 0 to 2
                                // keep their current scale.
                                for (int i = 3; i < slab.Length; i++)
                                {
                                    slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                }
                                int ID = hit2.collider.gameObject.GetComponent<PlateDetails>().ID;
                                // Same ID rule as above: below 3 grows from platesOrignalScale,
                                // others from platesOrignalScale1, each by 0.125.
                                if (ID < 3)
                                {
                                    hit2.collider.gameObject.transform.localScale = new Vector3
                                    (platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hit2.collider.gameObject.transform.localScale.z);
                                }
                                else
                                {
                                    hit2.collider.gameObject.transform.localScale = new Vector3
                                    (platesOrignalScale1 + 0.125f, platesOrignalScale1 + 0.125f, hit2.collider.gameObject.transform.localScale.z);
                                }

                                scaledPlatformPlate = hit2.collider.gameObject.transform;
                            }
                            else if (scaledPlatformPlate != null)
                            {
                                // Restores the remembered plate and forgets it, so a later step
                                // does not shrink it twice.
                                scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                scaledPlatformPlate = null;
                            }
                        }

                    }

                }
                else
                {
                    // The Chimichanga ray hit something that is not a plate, so plates go back to
                    // their base size.
                    ResetPlateScale();
                }
            }

            RaycastHit hit3;
            // Mirrors the Chimichanga block step for step, including the slab reset from index 3
            // and the Chickensteak spelling in the name test.
            if (selectedObject.name.Equals("ChickenSteak") && Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit3))
            {
                if (hit3.collider.gameObject.name.Contains("Plate") && !hit3.collider.gameObject.name.Contains("PlateChunk"))
                {
                    if (hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                    {
                        hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hit3.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                    }
                    else if (hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {
                        Sprite spriteName = hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                        if (spriteName != null)
                        {

                            if (!spriteName.name.Contains("Quesadilla") && !spriteName.name.Equals("Chickensteak") && !spriteName.name.Equals("Chimichanga") && !spriteName.name.Equals("SourCream") && !spriteName.name.Contains("Salad") && !spriteName.name.Contains("Rice"))
                            {
                                for (int i = 3; i < slab.Length; i++)
                                {
                                    slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                }
                                int ID = hit3.collider.gameObject.GetComponent<PlateDetails>().ID;
                                // ID below 3 grows from platesOrignalScale, any other ID from
                                // platesOrignalScale1, each by 0.125.
                                if (ID < 3)
                                {
                                    hit3.collider.gameObject.transform.localScale = new Vector3
                                    (platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hit3.collider.gameObject.transform.localScale.z);
                                }
                                else
                                {
                                    hit3.collider.gameObject.transform.localScale = new Vector3
                                    (platesOrignalScale1 + 0.125f, platesOrignalScale1 + 0.125f, hit3.collider.gameObject.transform.localScale.z);
                                }

                                scaledPlatformPlate = hit3.collider.gameObject.transform;
                            }
                            else if (scaledPlatformPlate != null)
                            {
                                // Shrinks the remembered plate and clears the reference.
                                scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                scaledPlatformPlate = null;
                            }
                        }

                    }

                }
                else
                {
                    // Non-plate hit under a dragged ChickenSteak returns plates to their base
                    // size.
                    ResetPlateScale();
                }
            }

            // This customer check runs for every dragged item, not just the three dishes above.
            RaycastHit hit4;
            if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit4))
            {
                // Any collider whose name contains Customer is treated as a customer.
                if (hit4.collider.gameObject.name.Contains("Customer"))
                {
                    ResetCustomerOrderScale();
                    // Every customer is first restored to its original scale, so at most one
                    // customer is enlarged after this step.
                    for (int i = 0; i < scaleCustomers.Length; i++)
                    {
                        scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX,
                            scaleCustomers[i].originalScaleY, 1);
                    }

                    // CheckProductDelivery is given the customer and the dragged item. Its result
                    // is kept in scaledObj: isScaleCustomer decides whether the customer grows,
                    // and objTransform with originalScale are used to shrink it back once the item
                    // leaves.
                    scaledObj = CheckProductDelivery(hit4.collider.gameObject.transform, selectedObject.transform);

                    if (scaledObj != null && scaledObj.isScaleCustomer)
                    {
                        // Names Customer1 to Customer9 map to scaleCustomers[0] to [8], so
                        // Customer9 needs nine entries. Each grows by 0.035 on x and y, e.g. 0.5
                        // becomes 0.535, and any other name containing Customer enlarges nobody.
                        if (hit4.collider.gameObject.name.Equals("Customer1"))
                        {
                            scaleCustomers[0].customerobj.localScale = new Vector3(scaleCustomers[0].originalScaleX + 0.035f,
                            scaleCustomers[0].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[0].customerobj;
                        }
                        else if (hit4.collider.gameObject.name.Equals("Customer2"))
                        {
                            scaleCustomers[1].customerobj.localScale = new Vector3(scaleCustomers[1].originalScaleX + 0.035f,
                            scaleCustomers[1].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[1].customerobj;
                        }
                        else if (hit4.collider.gameObject.name.Equals("Customer3"))
                        {
                            scaleCustomers[2].customerobj.localScale = new Vector3(scaleCustomers[2].originalScaleX + 0.035f,
                            scaleCustomers[2].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[2].customerobj;
                        }
                        else if (hit4.collider.gameObject.name.Equals("Customer4"))
                        {
                            scaleCustomers[3].customerobj.localScale = new Vector3(scaleCustomers[3].originalScaleX + 0.035f,
                            scaleCustomers[3].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[3].customerobj;
                        }
                        else if (hit4.collider.gameObject.name.Equals("Customer5"))
                        {
                            scaleCustomers[4].customerobj.localScale = new Vector3(scaleCustomers[4].originalScaleX + 0.035f,
                            scaleCustomers[4].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[4].customerobj;
                        }
                        else if (hit4.collider.gameObject.name.Equals("Customer6"))
                        {
                            scaleCustomers[5].customerobj.localScale = new Vector3(scaleCustomers[5].originalScaleX + 0.035f,
                            scaleCustomers[5].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[5].customerobj;
                        }
                        else if (hit4.collider.gameObject.name.Equals("Customer7"))
                        {
                            scaleCustomers[6].customerobj.localScale = new Vector3(scaleCustomers[6].originalScaleX + 0.035f,
                            scaleCustomers[6].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[6].customerobj;
                        }
                        else if (hit4.collider.gameObject.name.Equals("Customer8"))
                        {
                            scaleCustomers[7].customerobj.localScale = new Vector3(scaleCustomers[7].originalScaleX + 0.035f,
                            scaleCustomers[7].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[7].customerobj;
                        }
                        else if (hit4.collider.gameObject.name.Equals("Customer9"))
                        {
                            scaleCustomers[8].customerobj.localScale = new Vector3(scaleCustomers[8].originalScaleX + 0.035f,
                            scaleCustomers[8].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[8].customerobj;
                        }
                    }
                }
                else if (scaledObj != null && scaledObj.objTransform != null)
                {
                    scaledObj.objTransform.transform.localScale = new Vector3
                                        (scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);

                    ResetCustomerOrderScale();

                    // customerScaledObj is set to null inside the loop, but the loop still runs
                    // over every customer, so all of them return to their original scale.
                    if (customerScaledObj != null)
                    {
                        for (int i = 0; i < scaleCustomers.Length; i++)
                        {
                            scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX,
                            scaleCustomers[i].originalScaleY, 1);
                            customerScaledObj = null;
                        }
                    }

                    // Clearing scaledObj means this restore runs only once after the item leaves a
                    // customer.
                    scaledObj = null;
                }



            }

        }
    }
}
