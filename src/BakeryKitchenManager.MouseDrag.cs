/*
 * Moves a held kitchen item with the pointer during a drag and gives hover feedback on what lies
 * under it. The item only moves if the results screen is hidden and GameManager.canGoInside allows
 * it. After each move it casts rays forward from the item's new position: the dustbin switches to
 * its open sprite, a plate whose top sprite can take the held topping is enlarged, and a customer
 * the held item can be delivered to is enlarged. The enlarged plate and customer are kept in the
 * shared fields scaledPlatformPlate, customerScaledObj and scaledObj so that later calls can put
 * their scale back. The method relies on state set before the drag, such as selectedObject and
 * mousePositionPressed. It also relies on the current city's ingredient upgrade levels, which
 * decide which item names and plate sprite names match.
 */
using System;
using UnityEngine;
using DG.Tweening;

public partial class BakeryKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Runs once per drag update and does nothing unless the input mode is SelectAndPut and an
    /// object is already held.
    /// </summary>
    public void OnMouseDragCustom()
    {
        // Leaves the scene untouched while the results screen is showing or
        // GameManager.canGoInside is false, so no item can be dragged then.
        if (resultScreen.activeSelf || !GameManager.canGoInside)
            return;

        // All movement and hover checks below need a held object; with none held the method ends
        // without changing anything.
        if (inputType == InputType.SelectAndPut && selectedObject != null)
        {
            // Both branches move the item the same way. The selected-item branch also calls
            // ChangeSortingOrder after raising the sprite's sorting order.
            if (isItemSelected == false)
            {
                //Move Item
                mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                // mousePositionMoved1 is the raw pointer position and is used only to detect
                // motion against the press point. mousePositionMoved is raised by offsetY so the
                // item is drawn above the pointer. scaleOffset is the z value that
                // ScreenToWorldPoint treats as distance from the camera. For example, a pointer at
                // (200, 300) with offsetY 50 places the item at the world point of (200, 350).
                mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);


                // While the pointer is still at the press position, the item is neither moved nor
                // marked as moved, so a plain tap does not count as a drag.
                if (mousePositionMoved1 != mousePositionPressed)
                {
                    // Sets the shared moved and shouldPlaySFX flags; this method only sets them
                    // and never reads them.
                    moved = true;
                    shouldPlaySFX = true;
                    // Converts the raised screen point into world space, at the depth given by
                    // scaleOffset.
                    var newPos = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                    selectedObject.transform.position = new Vector3(newPos.x, newPos.y, newPos.z);
                    // Sorting order 24 draws the dragged sprite above sprites with lower orders;
                    // objects without a SpriteRenderer are moved but not reordered.
                    if (selectedObject.GetComponent<SpriteRenderer>())
                        selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 24;



                }
            }
            else
            {
                //Move Selected Item

                mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);


                if (mousePositionMoved1 != mousePositionPressed)
                {
                    // Same motion test and flags as the unselected branch above.
                    moved = true;

                    shouldPlaySFX = true;
                    var newPos = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                    selectedObject.transform.position = new Vector3(newPos.x, newPos.y, newPos.z);
                    if (selectedObject.GetComponent<SpriteRenderer>())
                    {
                        selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 24;
                        // ChangeSortingOrder runs only here, after the item's own order has
                        // already been set to 24.
                        ChangeSortingOrder();
                    }
                }
            }

            // Clears any customer-order scaling left from the previous update before the checks
            // below decide what to enlarge again.
            ResetCustomerOrderScale();

            RaycastHit hit;
            // The ray goes from the item along +z and reports the first collider behind it. A hit
            // named DustBin shows the open lid, and any other hit shows the closed lid. If nothing
            // is hit, the dustbin keeps its current state.
            if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit))
            {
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
            // Item names carry the current city's upgrade level for that ingredient slot, here
            // slot 2. At level 1, for example, only "ButterCream_1" matches. Unlike the checks
            // below, this name has no "(Clone)" suffix.
            if (selectedObject.name.Equals("ButterCream_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel) && Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit1))
            {
                // A plate counts as a target only if its first child shows a sprite. Butter cream
                // is accepted on any such plate, with no sprite-name filter.
                if (hit1.collider.gameObject.name.Contains("Plate") && hit1.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                {
                    Sprite spriteObj = hit1.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                    if (spriteObj != null)
                    {
                        // Every slab is reset to base scale first, so that at most one plate in
                        // slab stays enlarged.
                        for (int i = 0; i < slab.Length; i++)
                        {
                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1.0f);
                        }
                        // Grows the plate by 0.125 in x and y and keeps its z scale; with
                        // platesOrignalScale 1.0 the plate becomes 1.125. The plate is remembered
                        // so its scale can be restored later.
                        hit1.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hit1.collider.gameObject.transform.localScale.z);
                        scaledPlatformPlate = hit1.collider.gameObject.transform;
                    }
                }
                else
                {
                    // Over anything other than a filled plate, all slabs return to base scale, but
                    // scaledPlatformPlate is not cleared.
                    for (int i = 0; i < slab.Length; i++)
                    {
                        slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1.0f);
                    }
                }
            }

            RaycastHit hit2;
            // Glaze matches by the slot 3 upgrade level plus the "(Clone)" suffix of an
            // instantiated copy.
            if (selectedObject.name.Equals("Glaze_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel + "(Clone)") && Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit2))
            {
                if (hit2.collider.gameObject.name.Contains("Plate") && hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                {
                    if (hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {
                        // Glaze is refused on plates whose sprite is PC_, PRC_, PCO_ or PRCO_ at
                        // the slot 0 level, or whose sprite name contains "WP". Any other filled
                        // plate is enlarged. For example, at slot 0 level 2, a plate showing
                        // "PC_2" is refused.
                        if (!(hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("PC_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel)
                       || hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("PRC_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel)
                       || hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("PCO_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel)
                       || hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("PRCO_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel)
                       || hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Contains("WP")))
                        {
                            for (int i = 0; i < slab.Length; i++)
                            {
                                slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1.0f);
                            }
                            hit2.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hit2.collider.gameObject.transform.localScale.z);
                            scaledPlatformPlate = hit2.collider.gameObject.transform;
                        }
                        else
                        {
                            // On a refused plate only the remembered plate is shrunk back and
                            // forgotten; the other slabs keep their current scale.
                            if (scaledPlatformPlate != null)
                            {
                                scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                scaledPlatformPlate = null;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < slab.Length; i++)
                    {
                        slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1.0f);
                    }
                }
            }


            RaycastHit hit3;
            // Ingredient3 also matches by the slot 3 upgrade level and the "(Clone)" suffix.
            if (selectedObject.name.Equals("Ingredient3_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel + "(Clone)") && Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit3))
            {
                if (hit3.collider.gameObject.name.Contains("Plate") && hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                {
                    if (hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {
                        // Ingredient3 is refused on plates showing PO_, PRO_, PCO_ or PRCO_ at the
                        // slot 0 level, or any sprite name containing "WP". Otherwise the plate is
                        // enlarged exactly as for glaze.
                        if (!(hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("PO_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel)
                        || hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("PRO_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel)
                        || hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("PCO_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel)
                        || hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("PRCO_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel)
                        || hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Contains("WP")))
                        {
                            for (int i = 0; i < slab.Length; i++)
                            {
                                slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1.0f);
                            }
                            hit3.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hit3.collider.gameObject.transform.localScale.z);
                            scaledPlatformPlate = hit3.collider.gameObject.transform;
                        }
                        else
                        {
                            // As with glaze, a refused plate only resets the plate remembered from
                            // an earlier hover.
                            if (scaledPlatformPlate != null)
                            {
                                scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                scaledPlatformPlate = null;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < slab.Length; i++)
                    {
                        slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1.0f);
                    }
                }
            }


            RaycastHit hit5;
            // Ingredient6 matches by the slot 6 upgrade level.
            if (selectedObject.name.Equals("Ingredient6_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel + "(Clone)") && Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit5))
            {
                if (hit5.collider.gameObject.name.Contains("Plate") && hit5.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                {
                    if (hit5.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {
                        // Ingredient6 is refused on WPB_ or WPSB_ at the slot 4 level, or on P_ at
                        // the slot 0 level. It is also refused on any sprite whose name contains
                        // "PR", "PO" or "PC". Because these are substring tests, names such as
                        // "PRC_1" or "PCO_2" are refused as well.
                        if (!(hit5.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("WPB_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel)
                         || hit5.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("WPSB_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel)
                         || hit5.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Contains("PR")
                         || hit5.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("P_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel)
                         || hit5.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Contains("PO")
                         || hit5.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Contains("PC")))
                        {
                            for (int i = 0; i < slab.Length; i++)
                            {
                                slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1.0f);
                            }
                            hit5.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hit5.collider.gameObject.transform.localScale.z);
                            scaledPlatformPlate = hit5.collider.gameObject.transform;
                        }
                        else
                        {
                            // Shrinks back and forgets the remembered plate when Ingredient6 is
                            // over a plate it cannot go on.
                            if (scaledPlatformPlate != null)
                            {
                                scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                scaledPlatformPlate = null;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < slab.Length; i++)
                    {
                        slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1.0f);
                    }
                }
            }


            RaycastHit hit4;

            // The customer check runs for every held item, whatever the plate checks above found.
            if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit4))
            {

                // Any collider whose name contains "Customer" is treated as a delivery target.
                if (hit4.collider.gameObject.name.Contains("Customer"))
                {
                    ResetCustomerOrderScale();
                    // All customers are set back to their recorded original scale before at most
                    // one is enlarged again.
                    for (int i = 0; i < scaleCustomers.Length; i++)
                    {
                        scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1.0f);
                    }
                    // CheckProductDelivery is given the hovered customer and the held item. Its
                    // result is kept in scaledObj, and a customer is enlarged only when that
                    // result is non-null and its isScaleCustomer flag is set.
                    scaledObj = CheckProductDelivery(hit4.collider.gameObject.transform, selectedObject.transform);
                    if (scaledObj != null)
                    {
                        if (scaledObj.isScaleCustomer)
                        {
                            // The scaleCustomers index scaled is the customer number minus one.
                            // Customers 1 to 3 grow by 0.005 and customers 4 to 9 by 0.015; for
                            // example, an original scale of 0.3 becomes 0.305 or 0.315.
                            if (hit4.collider.gameObject.name.Equals("Customer1"))
                            {
                                scaleCustomers[0].customerobj.localScale = new Vector3(scaleCustomers[0].originalScaleX + 0.005f, scaleCustomers[0].originalScaleY + 0.005f, 1.0f);
                                customerScaledObj = scaleCustomers[0].customerobj;
                            }
                            else if (hit4.collider.gameObject.name.Equals("Customer2"))
                            {
                                scaleCustomers[1].customerobj.localScale = new Vector3(scaleCustomers[1].originalScaleX + 0.005f, scaleCustomers[1].originalScaleY + 0.005f, 1.0f);
                                customerScaledObj = scaleCustomers[1].customerobj;
                            }
                            else if (hit4.collider.gameObject.name.Equals("Customer3"))
                            {
                                scaleCustomers[2].customerobj.localScale = new Vector3(scaleCustomers[2].originalScaleX + 0.005f, scaleCustomers[2].originalScaleY + 0.005f, 1.0f);
                                customerScaledObj = scaleCustomers[2].customerobj;
                            }
                            else if (hit4.collider.gameObject.name.Equals("Customer4"))
                            {
                                scaleCustomers[3].customerobj.localScale = new Vector3(scaleCustomers[3].originalScaleX + 0.015f, scaleCustomers[3].originalScaleY + 0.015f, 1.0f);
                                customerScaledObj = scaleCustomers[3].customerobj;
                            }
                            else if (hit4.collider.gameObject.name.Equals("Customer5"))
                            {
                                scaleCustomers[4].customerobj.localScale = new Vector3(scaleCustomers[4].originalScaleX + 0.015f, scaleCustomers[4].originalScaleY + 0.015f, 1.0f);
                                customerScaledObj = scaleCustomers[3].customerobj;
                            }
                            else if (hit4.collider.gameObject.name.Equals("Customer6"))
                            {
                                scaleCustomers[5].customerobj.localScale = new Vector3(scaleCustomers[5].originalScaleX + 0.015f, scaleCustomers[5].originalScaleY + 0.015f, 1.0f);
                                customerScaledObj = scaleCustomers[3].customerobj;
                            }
                            else if (hit4.collider.gameObject.name.Equals("Customer7"))
                            {
                                scaleCustomers[6].customerobj.localScale = new Vector3(scaleCustomers[6].originalScaleX + 0.015f, scaleCustomers[6].originalScaleY + 0.015f, 1.0f);
                                customerScaledObj = scaleCustomers[6].customerobj;
                            }
                            else if (hit4.collider.gameObject.name.Equals("Customer8"))
                            {
                                scaleCustomers[7].customerobj.localScale = new Vector3(scaleCustomers[7].originalScaleX + 0.015f, scaleCustomers[7].originalScaleY + 0.015f, 1.0f);
                                customerScaledObj = scaleCustomers[7].customerobj;
                            }
                            else if (hit4.collider.gameObject.name.Equals("Customer9"))
                            {
                                scaleCustomers[8].customerobj.localScale = new Vector3(scaleCustomers[8].originalScaleX + 0.015f, scaleCustomers[8].originalScaleY + 0.015f, 1.0f);
                                customerScaledObj = scaleCustomers[8].customerobj;
                            }

                        }
                    }


                }
                else if (scaledObj != null && scaledObj.objTransform != null)
                {
                    // Runs when the ray hits something that is not a customer while an earlier
                    // result is still held. That object is restored to its originalScale in x and
                    // y with z kept, and the customer order scaling is cleared.
                    scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
                    ResetCustomerOrderScale();
                    // If a customer was enlarged, every customer is restored to its original scale
                    // and the remembered customer is dropped.
                    if (customerScaledObj != null)
                    {
                        for (int i = 0; i < scaleCustomers.Length; i++)
                        {
                            scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1.0f);
                            customerScaledObj = null;
                        }
                    }
                    // Clearing scaledObj makes this restore run once, until a customer is hovered
                    // again.
                    scaledObj = null;
                }
            }
        }
    }
}
