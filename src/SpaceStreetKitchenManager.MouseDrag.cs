/*
 * Moves a picked-up kitchen item with the pointer in the select-and-put input mode and highlights
 * whatever lies under it. Each call places the selected object at the pointer (raised by offsetY),
 * raises its sorting order so it draws above the counter, and casts rays along world +Z from its
 * new position. A hit on the dust bin swaps its open and close children. Plate hits enlarge the
 * plate by 0.125 and record it in scaledPlatformPlate. Customer hits enlarge the matching
 * scaleCustomers entry by 0.035 when CheckProductDelivery allows it, and a later non-customer hit
 * restores scaledObj and all customers.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class SpaceStreetKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Runs once per drag step. mousePositionPressed is only read here, so it has to be recorded
    /// before dragging begins. moved and shouldPlaySFX are set here but not read here.
    /// </summary>
    public void OnMouseDragCustom()
    {
        // Nothing is moved or highlighted while the result screen is visible or while
        // GameManager.canGoInside is false.
        if (resultScreen.activeSelf || !GameManager.canGoInside) { return; }
        // Only the SelectAndPut input type is handled; for any other type this method does
        // nothing.
        if (inputType == InputType.SelectAndPut)
        {
            // Every later step dereferences selectedObject, so a drag with nothing selected
            // returns without effect.
            if (selectedObject != null)
            {
                // Both branches place the item the same way. Only the else branch, taken when
                // isItemSelected is true, also re-sorts the children of an "Item" object.
                if (isItemSelected == false)
                {
                    // mousePositionMoved1 is the raw pointer, used only to detect movement.
                    // mousePositionMoved adds offsetY so the item sits above the pointer. For
                    // example, pointer (200, 300) with offsetY 50 gives screen point (200, 350,
                    // scaleOffset), and the z value is the camera distance used by
                    // ScreenToWorldPoint.
                    mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                    mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);
                    // Unity's Vector3 inequality ignores tiny differences, so a press that has not
                    // really moved does not count as a drag and leaves the item where it is.
                    if (mousePositionMoved1 != mousePositionPressed)
                    {
                        moved = true;
                        shouldPlaySFX = true;
                        // Converts the raised screen point to world space through the main camera,
                        // which is looked up again on every drag step.
                        Vector3 vect = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                        selectedObject.transform.position = new Vector3(vect.x, vect.y, vect.z);
                        // Sorting order 14 lifts the dragged sprite above other scene sprites.
                        // Objects without a SpriteRenderer keep their order.
                        if (selectedObject.GetComponent<SpriteRenderer>())
                        {
                            (selectedObject.GetComponent<SpriteRenderer>()).sortingOrder = 14;
                        }
                    }
                }
                else
                {
                    // Same raw and raised pointer positions as the not-selected branch, with the
                    // same example values.
                    mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                    mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);


                    // As above, a pointer still at the press point leaves the item, moved and
                    // shouldPlaySFX untouched.
                    if (mousePositionMoved1 != mousePositionPressed)
                    {
                        moved = true;
                        shouldPlaySFX = true;
                        Vector3 vect = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                        selectedObject.transform.position = new Vector3(vect.x, vect.y, vect.z);
                        // Child re-sorting only happens when the dragged object itself has a
                        // SpriteRenderer.
                        if (selectedObject.GetComponent<SpriteRenderer>())
                        {
                            (selectedObject.GetComponent<SpriteRenderer>()).sortingOrder = 14;
                            for (int c = 0; c < selectedObject.transform.childCount; c++)
                            {
                                // Only objects named "Item", or "Item(Clone)" as Unity names an
                                // instantiated copy, get their children re-sorted.
                                if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)"))
                                {
                                    // sorting starts at 16 and carries over between children. An
                                    // active child whose name matches no case gets the value of
                                    // the last matched child. For example, active children "Ss"
                                    // then "Foo" both get 17.
                                    var sorting = 16;
                                    for (int i = 0; i < selectedObject.transform.childCount; i++)
                                    {
                                        // Inactive children keep whatever sorting order they
                                        // already had.
                                        if (selectedObject.transform.GetChild(i).gameObject.activeSelf)
                                        {
                                            // Each listed child name maps to a fixed order between
                                            // 15 and 19, so these parts layer in a set stack above
                                            // the item's own 14.
                                            switch (selectedObject.transform.GetChild(i).name)
                                            {
                                                case "Ss":
                                                    sorting = 17;
                                                    break;
                                                case "Gsc":
                                                    sorting = 19;
                                                    break;
                                                case "Ab":
                                                    sorting = 19;
                                                    break;
                                                case "Rs":
                                                    sorting = 16;
                                                    break;
                                                case "Sal":
                                                    sorting = 15;
                                                    break;
                                                case "Wr":
                                                    sorting = 18;
                                                    break;
                                            }
                                            // Every active child of an "Item" needs a
                                            // SpriteRenderer, because the result of GetComponent
                                            // is used directly.
                                            selectedObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = sorting;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Called on every drag step before the ray tests, whether or not anything is under
                // the item.
                ResetCustomerOrderScale();
                RaycastHit hit;
                // Uses 3D physics along world +Z from the item's position, so only 3D colliders
                // behind the item are found. When there is no hit, the dust bin keeps its current
                // look.
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit))
                {
                    if (hit.collider.name.Equals("DustBin"))
                    {
                        // The bin shows "open" while the item is over it and "close" over any
                        // other collider. Both children must exist, since Find's result is used
                        // directly.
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
                // This is an exact name match, so only an object named exactly "StarSteak" takes
                // this plate-highlight path.
                if (selectedObject.name.Equals("StarSteak"))
                {
                    if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit1))
                    {
                        // A plate is any collider whose name contains "Plate" but not
                        // "PlateChunk".
                        if ((hit1.collider.gameObject.name).Contains("Plate") && !(hit1.collider.gameObject.name).Contains("PlateChunk"))
                        {
                            // If the plate's first child has no sprite yet, it is given one from
                            // GetComponentInParent, which checks the plate itself before its
                            // parents, so the plate's own sprite is copied when it has a renderer.
                            if (hit1.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                            {
                                hit1.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hit1.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                            }
                            else if (hit1.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                            {
                                Sprite selectedSprite = hit1.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                if (selectedSprite != null)
                                {
                                    if (!selectedSprite.name.Contains("StarSteak") || !selectedSprite.name.Equals("GrilledSpaceCrab") || !selectedSprite.name.Equals("AstroBurrito") || !selectedSprite.name.Equals("RanceSauce") || !selectedSprite.name.Contains("SpaceSalad") || !selectedSprite.name.Contains("WhiteRiceWithChopStick"))
                                    {
                                        // Resets only the first half of slab, rounded down. For
                                        // example, a slab of length 6 resets indices 0 to 2, and a
                                        // length of 7 resets 0 to 2 as well.
                                        for (int i = 0; i < slab.Length / 2; i++)
                                        {
                                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1f);
                                        }
                                        // The plate's first child holds the part objects whose
                                        // active state decides whether the plate is enlarged.
                                        var parentTF = hit1.collider.transform.GetChild(0);
                                        // The plate grows only when its "Ab", "Gsc" and "Ss"
                                        // children are all inactive. All three must exist under
                                        // the first child.
                                        if (!parentTF.Find("Ab").gameObject.activeSelf && !parentTF.Find("Gsc").gameObject.activeSelf && !parentTF.Find("Ss").gameObject.activeSelf)
                                        {
                                            // The plate is enlarged by 0.125 on x and y from the
                                            // base scale, not from its current scale, so repeated
                                            // calls do not compound it. For example, a base of 1
                                            // gives 1.125, and z is kept.
                                            hit1.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hit1.collider.gameObject.transform.localScale.z);
                                        }
                                        // The plate is remembered even when it was not enlarged,
                                        // so the restore branch below can later reset it to the
                                        // base scale.
                                        scaledPlatformPlate = hit1.collider.gameObject.transform;
                                    }
                                    else if (scaledPlatformPlate != null)
                                    {
                                        // Puts the remembered plate back to the base scale on x
                                        // and y and forgets it, so this restore runs only once.
                                        scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                        scaledPlatformPlate = null;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Over any non-plate collider, every slab entry returns to the base
                            // scale with z set to 1.
                            for (int i = 0; i < slab.Length; i++)
                            {
                                slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1f);
                            }
                        }
                    }
                }
                RaycastHit hit2;
                // AstroBurrito follows the same plate path as StarSteak, except that the reset
                // below covers a different part of slab.
                if (selectedObject.name.Equals("AstroBurrito"))
                {
                    if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit2))
                    {
                        if ((hit2.collider.gameObject.name).Contains("Plate") && !(hit2.collider.gameObject.name).Contains("PlateChunk"))
                        {
                            if (hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                            {
                                hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hit2.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                            }
                            else if (hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                            {
                                Sprite selectedSprite = hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                if (selectedSprite != null)
                                {
                                    if (!selectedSprite.name.Contains("StarSteak") || !selectedSprite.name.Equals("GrilledSpaceCrab") || !selectedSprite.name.Equals("AstroBurrito") || !selectedSprite.name.Equals("RanceSauce") || !selectedSprite.name.Contains("SpaceSalad") || !selectedSprite.name.Contains("WhiteRiceWithChopStick"))
                                    {
                                        // Resets slab from index 3 to the end. For example, a
                                        // length of 6 resets indices 3, 4 and 5, and a length of 3
                                        // or less resets nothing.
                                        for (int i = 3; i <= slab.Length - 1; i++)
                                        {
                                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1f);
                                        }
                                        var parentTF = hit2.collider.transform.GetChild(0);
                                        // Uses the same grow rule as StarSteak: "Ab", "Gsc" and
                                        // "Ss" under the plate's first child must all be inactive.
                                        if (!parentTF.Find("Ab").gameObject.activeSelf && !parentTF.Find("Gsc").gameObject.activeSelf && !parentTF.Find("Ss").gameObject.activeSelf)
                                        {
                                            hit2.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hit2.collider.gameObject.transform.localScale.z);
                                        }
                                        scaledPlatformPlate = hit2.collider.gameObject.transform;
                                    }
                                    else if (scaledPlatformPlate != null)
                                    {
                                        scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                        scaledPlatformPlate = null;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Over a non-plate collider, all slab entries are reset, not only
                            // those from index 3 on.
                            for (int i = 0; i < slab.Length; i++)
                            {
                                slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1f);
                            }
                        }
                    }
                }
                // GrilledSpaceCrab uses the AstroBurrito plate logic, including the reset from
                // index 3.
                if (selectedObject.name.Equals("GrilledSpaceCrab"))
                {
                    RaycastHit hit3;
                    if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit3))
                    {
                        if ((hit3.collider.gameObject.name).Contains("Plate") && !(hit3.collider.gameObject.name).Contains("PlateChunk"))
                        {
                            if (hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                            {
                                hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hit3.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;

                            }
                            else if (hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                            {
                                Sprite selectedSprite = hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                if (selectedSprite != null)
                                {
                                    int hightLevelCheese = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel;
                                    int highLevelCabbages = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;
                                    if (!selectedSprite.name.Contains("StarSteak") || !selectedSprite.name.Equals("GrilledSpaceCrab") || !selectedSprite.name.Equals("AstroBurrito") || !selectedSprite.name.Equals("RanceSauce") || !selectedSprite.name.Contains("SpaceSalad") || !selectedSprite.name.Contains("WhiteRiceWithChopStick"))
                                    {
                                        // Same range as the burrito path: slab index 3 through the
                                        // last entry.
                                        for (int i = 3; i <= slab.Length - 1; i++)
                                        {
                                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1f);
                                        }
                                        var parentTF = hit3.collider.transform.GetChild(0);
                                        if (!parentTF.Find("Ab").gameObject.activeSelf && !parentTF.Find("Gsc").gameObject.activeSelf && !parentTF.Find("Ss").gameObject.activeSelf)
                                        {
                                            // Enlarges the plate to base plus 0.125 on x and y and
                                            // keeps its z scale.
                                            hit3.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hit3.collider.gameObject.transform.localScale.z);
                                        }
                                        scaledPlatformPlate = hit3.collider.gameObject.transform;
                                    }
                                    else if (scaledPlatformPlate != null)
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
                                slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1f);
                            }
                        }
                    }
                }
                // Contains is used here, so clones and other names containing these words also
                // take this path, which all three items share.
                if (selectedObject.name.Contains("RanceSauce") || selectedObject.name.Contains("SpaceSalad") || selectedObject.name.Contains("WhiteRiceWithChopStick"))
                {
                    RaycastHit hit4;
                    if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit4))
                    {
                        if ((hit4.collider.gameObject.name).Contains("Plate") && !(hit4.collider.gameObject.name).Contains("PlateChunk"))
                        {
                            if (hit4.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                            {
                                // If the first child has no sprite, it is filled from the plate's
                                // own or nearest parent renderer, as in the other item paths.
                                hit4.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hit4.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                            }
                            else if (hit4.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                            {
                                Sprite selectedSprite = hit4.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                if (selectedSprite != null)
                                {
                                    int hightLevelCheese = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel;
                                    int highLevelCabbages = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;
                                    if (!selectedSprite.name.Contains("StarSteak") || !selectedSprite.name.Equals("GrilledSpaceCrab") || !selectedSprite.name.Equals("AstroBurrito") || !selectedSprite.name.Equals("RanceSauce") || !selectedSprite.name.Contains("SpaceSalad") || !selectedSprite.name.Contains("WhiteRiceWithChopStick"))
                                    {
                                        for (int i = 3; i <= slab.Length - 1; i++)
                                        {
                                            // Resets slab from index 3 to the end, as in the
                                            // burrito and crab paths.
                                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1f);
                                        }
                                        var parentTF = hit4.collider.transform.GetChild(0);
                                        // Each item grows the plate only when its own matching
                                        // child is inactive. For example, dragging
                                        // WhiteRiceWithChopStick over a plate whose "Wr" child is
                                        // active leaves the plate at its scale, though the plate
                                        // is still recorded below.
                                        if (
                                            (selectedObject.name.Contains("WhiteRiceWithChopStick") && !parentTF.Find("Wr").gameObject.activeSelf) ||
                                            (selectedObject.name.Contains("SpaceSalad") && !parentTF.Find("Sal").gameObject.activeSelf) || 
                                            (selectedObject.name.Contains("RanceSauce") && !parentTF.Find("Rs").gameObject.activeSelf) 
                                            )
                                        {
                                            hit4.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hit4.collider.gameObject.transform.localScale.z);
                                        }
                                        // The plate is recorded whether or not it grew, so the
                                        // restore branch can reset it later.
                                        scaledPlatformPlate = hit4.collider.gameObject.transform;
                                    }
                                    else if (scaledPlatformPlate != null)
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
                                slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1f);
                            }
                        }
                    }
                }
                //set scaling of CP customers    
                RaycastHit hitSC;
                // A fourth ray from the same point handles customers. When nothing is hit, neither
                // the customer highlight nor scaledObj changes.
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitSC))
                {
                    string customerName = hitSC.collider.gameObject.name;
                    // Any collider whose name contains "Customer" counts as a customer here.
                    if (customerName.Contains("Customer"))
                    {
                        // All customers go back to their stored original x and y scales first, so
                        // at most one customer is enlarged after this block.
                        ResetCustomerOrderScale();
                        for (int i = 0; i < scaleCustomers.Length; i++)
                        {
                            scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1f);
                        }

                        // CheckProductDelivery receives the hit customer and the dragged item. Its
                        // result is kept in scaledObj, and only isScaleCustomer true leads to an
                        // enlargement.
                        scaledObj = CheckProductDelivery(hitSC.collider.gameObject.transform, selectedObject.transform);
                        if (scaledObj != null && scaledObj.isScaleCustomer == true)
                        {
                            // Names Customer1 to Customer9 map to scaleCustomers indices 0 to 8.
                            // For example, "Customer4" enlarges index 3 to originalScaleX + 0.035
                            // and originalScaleY + 0.035. Any other name containing "Customer"
                            // enlarges nothing.
                            if (hitSC.collider.gameObject.name.Equals("Customer1"))
                            {
                                scaleCustomers[0].customerobj.localScale = new Vector3(scaleCustomers[0].originalScaleX + 0.035f, scaleCustomers[0].originalScaleY + 0.035f, 1f);
                                // The enlarged customer's transform is remembered, so the restore
                                // branch knows a customer still needs resetting.
                                customerScaledObj = scaleCustomers[0].customerobj;
                            }
                            else if (hitSC.collider.gameObject.name.Equals("Customer2"))
                            {
                                scaleCustomers[1].customerobj.localScale = new Vector3(scaleCustomers[1].originalScaleX + 0.035f, scaleCustomers[1].originalScaleY + 0.035f, 1f);
                                customerScaledObj = scaleCustomers[1].customerobj;
                            }
                            else if (hitSC.collider.gameObject.name.Equals("Customer3"))
                            {
                                scaleCustomers[2].customerobj.localScale = new Vector3(scaleCustomers[2].originalScaleX + 0.035f, scaleCustomers[2].originalScaleY + 0.035f, 1f);
                                customerScaledObj = scaleCustomers[2].customerobj;
                            }
                            else if (hitSC.collider.gameObject.name.Equals("Customer4"))
                            {
                                scaleCustomers[3].customerobj.localScale = new Vector3(scaleCustomers[3].originalScaleX + 0.035f, scaleCustomers[3].originalScaleY + 0.035f, 1f);
                                customerScaledObj = scaleCustomers[3].customerobj;
                            }
                            else if (hitSC.collider.gameObject.name.Equals("Customer5"))
                            {
                                scaleCustomers[4].customerobj.localScale = new Vector3(scaleCustomers[4].originalScaleX + 0.035f, scaleCustomers[4].originalScaleY + 0.035f, 1f);
                                customerScaledObj = scaleCustomers[4].customerobj;
                            }
                            else if (hitSC.collider.gameObject.name.Equals("Customer6"))
                            {
                                scaleCustomers[5].customerobj.localScale = new Vector3(scaleCustomers[5].originalScaleX + 0.035f, scaleCustomers[5].originalScaleY + 0.035f, 1f);
                                customerScaledObj = scaleCustomers[5].customerobj;
                            }
                            else if (hitSC.collider.gameObject.name.Equals("Customer7"))
                            {
                                scaleCustomers[6].customerobj.localScale = new Vector3(scaleCustomers[6].originalScaleX + 0.035f, scaleCustomers[6].originalScaleY + 0.035f, 1f);
                                customerScaledObj = scaleCustomers[6].customerobj;
                            }
                            else if (hitSC.collider.gameObject.name.Equals("Customer8"))
                            {
                                scaleCustomers[7].customerobj.localScale = new Vector3(scaleCustomers[7].originalScaleX + 0.035f, scaleCustomers[7].originalScaleY + 0.035f, 1f);
                                customerScaledObj = scaleCustomers[7].customerobj;
                            }
                            else if (hitSC.collider.gameObject.name.Equals("Customer9"))
                            {
                                scaleCustomers[8].customerobj.localScale = new Vector3(scaleCustomers[8].originalScaleX + 0.035f, scaleCustomers[8].originalScaleY + 0.035f, 1f);
                                customerScaledObj = scaleCustomers[8].customerobj;
                            }
                        }
                    }
                    else if (scaledObj != null && scaledObj.objTransform != null)
                    {
                        // Restores that transform to its uniform originalScale on x and y and
                        // keeps its z scale.
                        scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
                        ResetCustomerOrderScale();
                        // Customers are reset only if one was recorded as enlarged.
                        if (customerScaledObj != null)
                        {
                            for (int i = 0; i < scaleCustomers.Length; i++)
                            {
                                scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1f);
                                // customerScaledObj is cleared on the first pass, and the loop
                                // still resets every entry because its condition was checked only
                                // once.
                                customerScaledObj = null;
                            }
                        }
                        // Clearing scaledObj makes this restore happen once, until the next
                        // customer hover sets it again.
                        scaledObj = null;
                    }
                }
            }
        }
    }
}
