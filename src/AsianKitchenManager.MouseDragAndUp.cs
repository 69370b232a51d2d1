/*
 * Drags a selected kitchen item with the pointer and, on release, decides where it was dropped. On
 * each drag frame the item follows the pointer in select-and-put mode. Rays cast forward from the
 * item then drive visual feedback: the dustbin lid, the enlargement of a plate that can take the
 * item, and the enlargement of a customer. OnMouseUpCustom reads the moved flag set during the
 * drag to tell a drop from a tap, and routes a drop to plate placement, customer matching, the
 * dustbin or the refill button. It then resets plate scales, updates mission and achievement
 * checks, and either starts TraverseBack (when shouldMove is set) or enables plate particles. The
 * fields scaledPlatformPlate, scaledObj and customerScaledObj carry highlight state from one drag
 * frame to the next.
 */
using System;
using UnityEngine;

/// <summary>
/// Manages the asian kitchen area.
/// Used for checking the items picked and dropped on the asian kitchen tabletop.
/// </summary>
public partial class AsianKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Moves the selected item with the pointer and highlights the plate or customer under it.
    /// </summary>
    public void OnMouseDragCustom()
    {
        // Drags are ignored while the result screen is active or while GameManager.canGoInside is
        // false, so nothing moves or gets highlighted in those states.
        if (resultScreen.activeSelf || !GameManager.canGoInside)
        {
            return;
        }
        // Only the select-and-put input mode drags items, and with no selectedObject the whole
        // handler does nothing, so every raycast below starts from the selected item's position.
        if (inputType == InputType.SelectAndPut)
        {
            if (selectedObject != null)
            {
                if (!isItemSelected)
                {
                    // The unshifted position is used only to detect movement, while
                    // mousePositionMoved adds offsetY so the item is placed offsetY pixels above
                    // the pointer; scaleOffset in z is the camera distance that ScreenToWorldPoint
                    // uses.
                    mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                    mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);
                    // Because the check is against mousePositionPressed, the item follows the
                    // pointer, and moved becomes true, only after the pointer leaves its exact
                    // press position; a release with moved still false is treated as a tap by
                    // OnMouseUpCustom.
                    if (mousePositionMoved1 != mousePositionPressed)
                    {
                        // moved is read and cleared by OnMouseUpCustom; shouldPlaySFX is only
                        // raised here.
                        moved = true;
                        shouldPlaySFX = true;
                        Vector3 v = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                        selectedObject.transform.position = new Vector3(v.x, v.y, v.z);
                        if (selectedObject.GetComponent<SpriteRenderer>())
                        {
                            // Sorting order 14 draws the carried sprite above any sprite with a
                            // lower order while it is dragged.
                            selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 14;
                        }
                    }
                }
                else
                {
                    // An item that is already chosen (isItemSelected) moves the same way, but the
                    // code below also restacks its visible child layers.
                    mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                    mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);
                    if ((mousePositionMoved1 != mousePositionPressed))
                    {
                        moved = true;
                        shouldPlaySFX = true;
                        Vector3 v = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                        selectedObject.transform.position = new Vector3(v.x, v.y, v.z);
                        if (selectedObject.GetComponent<SpriteRenderer>())
                        {
                            selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 14;
                            for (int j = 0; j < selectedObject.transform.childCount; j++)
                            {
                                // Only an assembled dish object named "Item" or "Item(Clone)" gets
                                // per-layer ordering, and its layers sit above the base order 14
                                // of the item itself.
                                if (selectedObject.transform.name.Equals("Item") ||
                                    selectedObject.transform.name.Equals("Item(Clone)"))
                                {
                                    // order is set to 16 once, before the child loop. An active
                                    // child whose name matches no case therefore takes the order
                                    // of the previous matched child, or 16 if none came before it;
                                    // for example, active children "T" and then "X" both get 18.
                                    int order = 16;
                                    for (int k = 0; k < selectedObject.transform.childCount; k++)
                                    {
                                        if (selectedObject.transform.GetChild(k).gameObject.activeSelf)
                                        {
                                            // The layers T, F and S draw at 18, B at 17, and Sg
                                            // and N at 16, so those three main layers cover the
                                            // side-dish layers on the same dish.
                                            switch (selectedObject.transform.GetChild(k).name)
                                            {
                                                case "T":
                                                    order = 18;
                                                    break;
                                                case "F":
                                                    order = 18;
                                                    break;
                                                case "S":
                                                    order = 18;
                                                    break;
                                                case "B":
                                                    order = 17;
                                                    break;
                                                case "Sg":
                                                    order = 16;
                                                    break;
                                                case "N":
                                                    order = 16;
                                                    break;
                                            }
                                            // Every active child is expected to have a
                                            // SpriteRenderer, since GetComponent is used without a
                                            // check; inactive children keep whatever order they
                                            // had.
                                            selectedObject.transform.GetChild(k).GetComponent<SpriteRenderer>().sortingOrder = order;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // This runs on every drag frame, before the customer raycast further down decides
                // whether a customer is highlighted again in this frame.
                ResetCustomerOrderScale();


                RaycastHit hit;
                // Every probe casts from the item's own position along +Z, so the target is
                // whatever collider lies behind the item in depth. Because of offsetY, that is not
                // the point under the pointer.
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit))
                {
                    // The dustbin shows its open child while the item is over it and its closed
                    // child over anything else. When the ray hits nothing, the lid keeps its last
                    // state until OnMouseUpCustom closes it.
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

                RaycastHit hitTofu;
                // Tofu, Steak and Fish match by exact name here, unlike the side dishes further
                // down, which match with Contains.
                if (selectedObject.name.Equals("Tofu"))
                {
                    if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitTofu))
                    {
                        // A plate is any collider whose name contains "Plate" but not
                        // "PlateChunk". Its first child is the build item whose children are the
                        // dish layers.
                        if (hitTofu.collider.gameObject.name.Contains("Plate") && !hitTofu.collider.gameObject.name.Contains("PlateChunk"))
                        {
                            // When the build item has no sprite yet, this frame only copies a
                            // sprite onto it from the first SpriteRenderer on the plate itself or
                            // its parents. No highlight decision is made until a later frame.
                            if (hitTofu.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                            {
                                hitTofu.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hitTofu.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                            }
                            else if (hitTofu.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                            {
                                Sprite sprite = hitTofu.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                Transform buildItem = hitTofu.collider.gameObject.transform.GetChild(0);

                                if (sprite != null)
                                {
                                    // The plate is highlighted only when none of the layers T, F
                                    // and S is active. Find is used without a null check, so every
                                    // build item needs all three children.
                                    if (!buildItem.Find("T").gameObject.activeSelf &&
                                        !buildItem.Find("F").gameObject.activeSelf &&
                                        !buildItem.Find("S").gameObject.activeSelf)
                                    {

                                        // The first half of slab is restored before the hit plate
                                        // grows. Integer division means nine slabs restore indices
                                        // 0 to 3, which clears a highlight left on another plate
                                        // in that range.
                                        for (int i = 0; i < slab.Length / 2; i++)
                                        {
                                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                        }
                                        // The hit plate is enlarged by a fixed 0.125 over
                                        // platesOrignalScale on X and Y (for example, 1.0 becomes
                                        // 1.125), and its own z scale is kept.
                                        hitTofu.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f,
                                            hitTofu.collider.gameObject.transform.localScale.z);

                                        // The plate is remembered so that a later frame over an
                                        // occupied plate can shrink it back.
                                        scaledPlatformPlate = hitTofu.collider.gameObject.transform;
                                    }
                                    else
                                    {
                                        // Over an occupied plate, the previously highlighted plate
                                        // is restored and forgotten, and the plate under the item
                                        // is left unchanged.
                                        if (scaledPlatformPlate != null)
                                        {
                                            scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale,
                                                scaledPlatformPlate.localScale.z);
                                            scaledPlatformPlate = null;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Over a collider that is not a plate, every slab returns to its
                            // original scale, but scaledPlatformPlate keeps its reference. When
                            // the ray hits nothing, no reset happens in this frame.
                            for (int i = 0; i < slab.Length; i++)
                            {
                                slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                            }
                        }
                    }
                }

                RaycastHit hitSteak;
                // Steak follows the tofu rules, except that the reset before highlighting covers
                // slab entries from index 3 to the end instead of the first half.
                if (selectedObject.name.Equals("Steak"))
                {
                    if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitSteak))
                    {
                        if (hitSteak.collider.gameObject.name.Contains("Plate") && !hitSteak.collider.gameObject.name.Contains("PlateChunk"))
                        {
                            if (hitSteak.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                            {
                                hitSteak.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hitSteak.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                            }
                            else if (hitSteak.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                            {
                                Sprite sprite = hitSteak.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                Transform buildItem = hitSteak.collider.gameObject.transform.GetChild(0);

                                if (sprite != null)
                                {
                                    int fryUpgradeLv =
                                        UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel;
                                    int grillUpgradeLv =
                                        UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;

                                    if (!buildItem.Find("T").gameObject.activeSelf &&
                                        !buildItem.Find("F").gameObject.activeSelf &&
                                        !buildItem.Find("S").gameObject.activeSelf)
                                    {

                                        // For example, with nine slabs this restores indices 3 to
                                        // 8 and leaves 0 to 2 as they are.
                                        for (int i = 3; i < slab.Length; i++)
                                        {
                                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                        }

                                        hitSteak.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f,
                                            hitSteak.collider.gameObject.transform.localScale.z);

                                        scaledPlatformPlate = hitSteak.collider.gameObject.transform;
                                    }
                                    else
                                    {
                                        if (scaledPlatformPlate != null)
                                        {
                                            scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale,
                                                scaledPlatformPlate.localScale.z);
                                            scaledPlatformPlate = null;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < slab.Length; i++)
                            {
                                slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                            }
                        }
                    }
                }

                RaycastHit hitFish;
                // Fish repeats the steak logic, including the reset that starts at slab index 3.
                if (selectedObject.name.Equals("Fish"))
                {
                    if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitFish))
                    {
                        if (hitFish.collider.gameObject.name.Contains("Plate") && !hitFish.collider.gameObject.name.Contains("PlateChunk"))
                        {
                            if (hitFish.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                            {
                                hitFish.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hitFish.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                            }
                            else if (hitFish.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                            {
                                Sprite sprite = hitFish.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                Transform buildItem = hitFish.collider.gameObject.transform.GetChild(0);

                                if (sprite != null)
                                {
                                    int fryUpgradeLv =
                                        UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel;
                                    int grillUpgradeLv =
                                        UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;

                                    if (!buildItem.Find("T").gameObject.activeSelf &&
                                        !buildItem.Find("F").gameObject.activeSelf &&
                                        !buildItem.Find("S").gameObject.activeSelf)
                                    {

                                        for (int i = 3; i < slab.Length; i++)
                                        {
                                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                        }

                                        hitFish.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f,
                                                                            hitFish.collider.gameObject.transform.localScale.z);

                                        scaledPlatformPlate = hitFish.collider.gameObject.transform;
                                    }
                                    else
                                    {
                                        if (scaledPlatformPlate != null)
                                        {
                                            scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale,
                                                scaledPlatformPlate.localScale.z);
                                            scaledPlatformPlate = null;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < slab.Length; i++)
                            {
                                slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                            }
                        }
                    }
                }

                // The three side dishes share one block and match with Contains, so names carrying
                // a suffix such as "(Clone)" still qualify.
                if (selectedObject.name.Contains("BokChoy") || selectedObject.name.Contains("SoyGravy") || selectedObject.name.Contains("Noodles"))
                {
                    RaycastHit hitSideDish;
                    if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitSideDish))
                    {
                        if (hitSideDish.collider.gameObject.name.Contains("Plate") && !hitSideDish.collider.gameObject.name.Contains("PlateChunk"))
                        {
                            if (hitSideDish.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                            {
                                hitSideDish.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hitSideDish.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                            }
                            else if (hitSideDish.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                            {
                                Sprite sprite = hitSideDish.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                ProductManager productManager = hitSideDish.collider.gameObject.transform.GetChild(0).GetComponent<ProductManager>();


                                if (sprite != null)
                                {
                                    int fryUpgradeLv =
                                        UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel;
                                    int grillUpgradeLv =
                                        UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;
                                    // A plate is highlighted only when its layer for this side
                                    // dish is still inactive: B for BokChoy, Sg for SoyGravy, N
                                    // for Noodles. A plate that already holds a different side
                                    // dish still qualifies; for example, Noodles over a plate with
                                    // B active and N inactive enlarges that plate.
                                    if ((selectedObject.name.Contains("BokChoy") && !productManager.gameObject.transform.Find("B").gameObject.activeSelf) ||
                                        (selectedObject.name.Contains("SoyGravy") && !productManager.gameObject.transform.Find("Sg").gameObject.activeSelf) ||
                                        (selectedObject.name.Contains("Noodles") && !productManager.gameObject.transform.Find("N").gameObject.activeSelf))
                                    {

                                        // This is the same reset from slab index 3 onward that
                                        // steak and fish use.
                                        for (int i = 3; i < slab.Length; i++)
                                        {
                                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                        }

                                        hitSideDish.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f,
                                                                            hitSideDish.collider.gameObject.transform.localScale.z);

                                        scaledPlatformPlate = hitSideDish.collider.gameObject.transform;
                                    }
                                    else
                                    {
                                        if (scaledPlatformPlate != null)
                                        {
                                            scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale,
                                                scaledPlatformPlate.localScale.z);
                                            scaledPlatformPlate = null;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < slab.Length; i++)
                            {
                                slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                            }
                        }
                    }
                }

                RaycastHit hitCustomer;
                // The customer probe runs for every dragged item after the plate checks, so a
                // single frame can both restore slabs and highlight a customer.
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitCustomer))
                {
                    if (hitCustomer.collider.gameObject.name.Contains("Customer"))
                    {
                        ResetCustomerOrderScale();

                        // Every customer is first put back to its original X and Y scale, so at
                        // most one customer is enlarged in any frame.
                        for (int i = 0; i < scaleCustomers.Length; i++)
                        {
                            scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                        }

                        // scaledObj keeps the result of CheckProductDelivery for this customer and
                        // item. Its isScaleCustomer flag decides the enlargement, and its
                        // objTransform and originalScale are used later to undo a scale.
                        scaledObj = CheckProductDelivery(hitCustomer.collider.transform, selectedObject.transform);

                        if (scaledObj != null && scaledObj.isScaleCustomer)
                        {
                            // Collider names Customer1 to Customer9 map to scaleCustomers indices
                            // 0 to 8, so the array needs nine entries. For example, Customer4 with
                            // originalScaleX 0.8 grows to 0.835 on X. Any other name that contains
                            // "Customer" gets no enlargement.
                            if (hitCustomer.collider.gameObject.name.Equals("Customer1"))
                            {
                                scaleCustomers[0].customerobj.localScale = new Vector3(scaleCustomers[0].originalScaleX + 0.035f, scaleCustomers[0].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[0].customerobj;
                            }
                            else if (hitCustomer.collider.gameObject.name.Equals("Customer2"))
                            {
                                scaleCustomers[1].customerobj.localScale = new Vector3(scaleCustomers[1].originalScaleX + 0.035f, scaleCustomers[1].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[1].customerobj;
                            }
                            else if (hitCustomer.collider.gameObject.name.Equals("Customer3"))
                            {
                                scaleCustomers[2].customerobj.localScale = new Vector3(scaleCustomers[2].originalScaleX + 0.035f, scaleCustomers[2].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[2].customerobj;
                            }
                            else if (hitCustomer.collider.gameObject.name.Equals("Customer4"))
                            {
                                scaleCustomers[3].customerobj.localScale = new Vector3(scaleCustomers[3].originalScaleX + 0.035f, scaleCustomers[3].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[3].customerobj;
                            }
                            else if (hitCustomer.collider.gameObject.name.Equals("Customer5"))
                            {
                                scaleCustomers[4].customerobj.localScale = new Vector3(scaleCustomers[4].originalScaleX + 0.035f, scaleCustomers[4].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[4].customerobj;
                            }
                            else if (hitCustomer.collider.gameObject.name.Equals("Customer6"))
                            {
                                scaleCustomers[5].customerobj.localScale = new Vector3(scaleCustomers[5].originalScaleX + 0.035f, scaleCustomers[5].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[5].customerobj;
                            }
                            else if (hitCustomer.collider.gameObject.name.Equals("Customer7"))
                            {
                                scaleCustomers[6].customerobj.localScale = new Vector3(scaleCustomers[6].originalScaleX + 0.035f, scaleCustomers[6].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[6].customerobj;
                            }
                            else if (hitCustomer.collider.gameObject.name.Equals("Customer8"))
                            {
                                scaleCustomers[7].customerobj.localScale = new Vector3(scaleCustomers[7].originalScaleX + 0.035f, scaleCustomers[7].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[7].customerobj;
                            }
                            else if (hitCustomer.collider.gameObject.name.Equals("Customer9"))
                            {
                                scaleCustomers[8].customerobj.localScale = new Vector3(scaleCustomers[8].originalScaleX + 0.035f, scaleCustomers[8].originalScaleY + 0.035f, 1);
                                customerScaledObj = scaleCustomers[8].customerobj;
                            }
                        }
                    }
                    else
                    {
                        // When the ray hits something other than a customer and scaledObj still
                        // holds a transform, that transform returns to originalScale on X and Y,
                        // the customers are reset, and scaledObj is cleared.
                        if (scaledObj != null && scaledObj.objTransform != null)
                        {
                            scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
                            ResetCustomerOrderScale();
                            if (customerScaledObj != null)
                            {
                                for (int i = 0; i < scaleCustomers.Length; i++)
                                {
                                    scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                                    // customerScaledObj is cleared inside the loop, which has the
                                    // same effect as clearing it once after the loop.
                                    customerScaledObj = null;
                                }
                            }
                            scaledObj = null;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// OnMouseUp Function
    /// </summary>
    public void OnMouseUpCustom()
    {
        // Every release closes the dustbin lid and clears Global.isTapped, whatever the input
        // mode.
        dustbin.transform.Find("open").gameObject.SetActive(false);
        dustbin.transform.Find("close").gameObject.SetActive(true);

        Global.isTapped = false;

        if (inputType == InputType.SelectAndPut)
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // A release after movement resolves the drop by what lies behind the item; a release
            // without movement is a tap and is handled in the else branch.
            if (moved)
            {
                
                // The probe starts at z = -5 and is limited to 5 units, so only colliders between
                // z = -5 and z = 0 at the item's x and y count as drop targets. The hit is stored
                // in the field hit1. When nothing is hit, none of the branches below runs.
                Vector3 pos = new Vector3(selectedObject.transform.position.x, selectedObject.transform.position.y, -5f);
                if (Physics.Raycast(pos, Vector3.forward, out hit1, 5))
                {
                    
                    // A drop anywhere except on the refill popup, while that popup is open, closes
                    // it as not purchased.
                    if (!hit1.collider.gameObject.name.Equals("Refill_Popup") && InGameState.instance.refillPopup.activeSelf)
                    {
                        InGameState.instance.DisableRefillPopupNotPurchased();
                    }
                    // A drop on RefillPuddingButton opens the popup only when
                    // isRefillButtonPressed is already set. While the popup is open, the collider
                    // on the dustbin's third child is disabled and refillSpecialItem is hidden.
                    if (isRefillButtonPressed && hit1.collider.gameObject.name.Equals("RefillPuddingButton"))
                    {
                        dustbin.transform.GetChild(2).gameObject.GetComponent<BoxCollider>().enabled = false;
                        InGameState.instance.refillPopup.SetActive(true);
                        InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                        // The cost is read from refillCostAsianPudding at the current level of
                        // product upgrade entry 2 for Global.cityID, so that array needs an entry
                        // for every level that can be reached; at level 3 it shows
                        // refillCostAsianPudding[3].
                        InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostAsianPudding[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].ToString();
                        refillSpecialItem.SetActive(false);
                        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                    }
                    // On a plate, a fresh ingredient is placed. An item that is already chosen is
                    // not placed; shouldMove is set instead, and the end of this method starts
                    // TraverseBack.
                    if (hit1.collider.gameObject.name.Contains("Plate") && !hit1.collider.gameObject.name.Contains("PlateChunk"))
                    {
                        if (selectedObject != null)
                        {
                            if (!isItemSelected)
                            {
                                // After placement, each Global mission flag is recomputed only
                                // while it is still false, so a flag that has been set stays set.
                                // CheckForMainDishAsiaStreat runs on every plate drop.
                                PutSelectedToTarget(hit1.collider.transform);

                                if (Global.isMainDishMadeInKitchen == false)
                                {
                                    Global.isMainDishMadeInKitchen = CheckForMainDishMade();
                                }
                                CheckForMainDishAsiaStreat();
                                if (Global.isFillTheTabletopWithDifferentAsianDishes == false)
                                {
                                    Global.isFillTheTabletopWithDifferentAsianDishes = CheckTableTopForDifferentDishes();
                                    // CheckMissions runs only when the tabletop flag was false
                                    // before this drop, even if CheckTableTopForDifferentDishes
                                    // returns false again.
                                    MissionSystemManager.instance.CheckMissions();
                                }
                            }
                            else if (selectedObject != null)
                            {
                                shouldMove = true;
                            }
                        }
                    }
                    else if (hit1.collider.gameObject.name.Contains("Customer"))
                    {
                        Transform customerOrderUIHolder = hit1.collider.transform;
                        MoveCustomer moveCustomer = customerOrderUIHolder.GetComponent<MoveCustomer>();

                        // Customers who are still coming or going ignore the drop. Raw or burnt
                        // Fish, Tofu and Steak are never checked against an order, and
                        // CheckProduct receives itemSelected rather than selectedObject.
                        if (!moveCustomer.isComing && !moveCustomer.isGoing)
                        {
                            if (canMatchWithCustomers && !selectedObject.name.Equals("Fish") && !selectedObject.name.Equals("Fish_Burnt") &&
                                !selectedObject.name.Equals("Tofu") && !selectedObject.name.Equals("Tofu_Burnt") &&
                                !selectedObject.name.Equals("Steak") && !selectedObject.name.Equals("Steak_Burnt"))
                            {
                                CheckProduct(customerOrderUIHolder, itemSelected.transform);
                            }
                        }

                        // canMatchWithCustomers is cleared by every drop on a customer, whether
                        // CheckProduct ran or not.
                        canMatchWithCustomers = false;

                        // matched is read right after CheckProduct. Without a match the item goes
                        // back through resetSelected; with a match, EnableItem and the order-scale
                        // reset run. Either way the flag is cleared for the next drop.
                        if (!matched)
                        {
                            if (selectedObject != null)
                            {
                                checkWithPlate = false;
                                resetSelected();
                            }
                        }
                        else
                        {
                            EnableItem();
                            ResetCustomerOrderScale();
                        }
                        matched = false;
                    }
                    else if (hit1.collider.gameObject.name.Contains("DustBin"))
                    {
                        HandleDustBin();
                    }
                    else if (selectedObject != null)
                    {
                        checkWithPlate = false;
                        resetSelected();
                    }
                }
            }
            else
            {
                // A tap re-enables the item and casts an ordinary camera ray through the pointer,
                // because the item has not been carried anywhere.
                EnableItem();
                Ray ray1 = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast(ray1, out hit))
                {
                    if (!hit.collider.gameObject.name.Equals("Refill_Popup")  && InGameState.instance.refillPopup.activeSelf)
                    {
                        InGameState.instance.DisableRefillPopupNotPurchased();
                    }
                    if (isRefillButtonPressed && hit.collider.gameObject.name.Equals("RefillPuddingButton"))
                    {
                        // Unlike the drag path, the tap path disables the BoxCollider on the
                        // dustbin object itself rather than on its third child, and it leaves
                        // refillSpecialItem visible.
                        dustbin.GetComponent<BoxCollider>().enabled = false;
                        InGameState.instance.refillPopup.SetActive(true);
                        InGameState.instance.refillPopup.transform.localPosition = InGameState.instance.refillPopupPos.localPosition;
                        InGameState.instance.refillButtonGemCostText.text = UpgradeManager.refillCostAsianPudding[UpgradeManager.productUpgradePerCity[Global.cityID].productUpgrade[2].upgradeLevel].ToString();
                        SoundManager.instance.PlaySFX(SoundState.SFX_BUTTON_TAP);
                    }
                }
                // After a tap, any current selection is always reset.
                if (selectedObject != null)
                {
                    checkWithPlate = false;
                    resetSelected();
                }
            }
        }

        // Both flags are cleared on every release, so the next drag starts with no movement and no
        // match recorded, even outside select-and-put mode.
        moved = false;
        matched = false;

        // With no pudding left (a count of zero or below), every release shows the refill item and
        // hides the first shadow object of SpecialItem2.
        if (Global.AsianPuddingCount <= 0)
        {
            if (!refillSpecialItem.activeSelf)
            {
                refillSpecialItem.SetActive(true);
            }
            SpecialItem2.instance.shadowObj[0].SetActive(false);
        }

        
        // Every plate returns to platesOrignalScale on release, which undoes any drag highlight;
        // scaledPlatformPlate itself is not cleared here.
        for (int i = 0; i < slab.Length; i++)
        {
            slab[i].transform.localScale = new Vector3(platesOrignalScale, platesOrignalScale, slab[i].transform.localScale.z);
        }

        int count = HowManyPansAreFilled();

        // Once nine or more pans are filled, the flag is set and CheckMissions runs again on every
        // release while the count stays at that level.
        if (count >= 9)
        {
            Global.IsAsianNinePanAreUsedOnce = true;
            MissionSystemManager.instance.CheckMissions();
        }
        // The achievement check runs on every release, whatever was dropped.
        GPAchievementManager.instance.CheckGPAchievement(GPAchievementID.playFor1HourStraight);

        // shouldMove is set only by a plate drop of an item that was already chosen, and it is
        // consumed here: TraverseBack starts as a coroutine and EnablePlateParticle is skipped for
        // that release.
        if (shouldMove)
        {
            shouldMove = false;
            StartCoroutine(TraverseBack());
        }
        else
        {
            EnablePlateParticle();
        }
    }
}
