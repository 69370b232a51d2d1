/*
 * Moves the selected kitchen item with the pointer while it is dragged and gives visual feedback
 * on where it could be dropped. Nothing happens while the result screen is showing, when
 * GameManager.canGoInside is false, or unless inputType is SelectAndPut with a non-null
 * selectedObject. Once the pointer has left the press position, the item is placed at the
 * pointer's world position and its sprites are raised in sorting order. Rays cast along +z from
 * the item's new position then open or close the dustbin, enlarge a plate that can take certain
 * ingredients, and enlarge a customer when CheckProductDelivery returns a scalable result. The
 * fields moved, shouldPlaySFX, scaledPlatformPlate, scaledObj and customerScaledObj keep their
 * values between drag frames, so a highlight stays until a later frame resets it.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class PizzaKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Runs one drag step. Every effect after the guard needs SelectAndPut input and a selected
    /// object; in any other state the method returns without changing anything.
    /// </summary>
    public void OnMouseDragCustom()
    {


        // Blocks dragging while the result screen is active or while GameManager.canGoInside is
        // false, so no item moves and no highlight changes in those states.
        if (resultScreen.activeSelf || !GameManager.canGoInside)
            return;
        if (inputType == InputType.SelectAndPut && selectedObject != null)
        {
            // The two branches place the item the same way and differ only in layering. With
            // isItemSelected false, only the item's own renderer is raised. With it true, active
            // children and their named grandchildren are also given stacked sorting orders.
            if (!isItemSelected)
            {


                // mousePositionMoved1 is the raw pointer position and is used only to compare with
                // the press position. mousePositionMoved adds offsetY so the item sits above the
                // pointer instead of under the finger. The z value scaleOffset acts as the
                // distance from the camera in ScreenToWorldPoint.
                mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);

                // Unity's Vector3 equality tolerates tiny differences, so the item only starts
                // following once the pointer has really left the press point. Until then a tap
                // leaves the item and the moved flag as they were.
                if (mousePositionMoved1 != mousePositionPressed)
                {
                    // Both flags are set on every frame the pointer is away from the press point.
                    // Nothing in this method clears them.
                    moved = true;
                    shouldPlaySFX = true;
                    // For example, with the pointer at screen (400, 300) and offsetY 50, the item
                    // lands on the world point under screen (400, 350), at a depth of scaleOffset
                    // in front of the camera.
                    Vector3 pos = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                    selectedObject.transform.position = new Vector3(pos.x, pos.y, pos.z);

                    // Only an item with a SpriteRenderer gets sortingOrder 10, which draws it
                    // above scene sprites with lower orders while it is dragged.
                    if (selectedObject.GetComponent<SpriteRenderer>())
                    {

                        selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 10;
                    }

                }

            }
            else
            {
                // Same placement as the unselected branch: the raw position is used for the
                // movement test, and the offset position is used for the world placement.
                mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);

                if (mousePositionMoved1 != mousePositionPressed)
                {
                    moved = true;
                    shouldPlaySFX = true;
                    Vector3 pos = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                    selectedObject.transform.position = new Vector3(pos.x, pos.y, pos.z);
                   

                    // The base order 11 sits one step above the parent's 10. Each active child
                    // gets 11, and its named grandchildren stack above it: Cheese 12, Pepperoni
                    // 13, Jalapeno 14, Olives 15. The result is parent, then child, then toppings
                    // in that order.
                    int localSortOrder = 11;
                    if (selectedObject.GetComponent<SpriteRenderer>())
                    {
                        // The layering runs only when the item itself has a SpriteRenderer. Each
                        // active child and each matching active grandchild must carry a
                        // SpriteRenderer, because the result of GetComponent is assigned to
                        // directly.
                        for (int j = 0; j < selectedObject.transform.childCount; j++)
                        {
                            if (selectedObject.transform.GetChild(j).gameObject.activeSelf)
                            {
                                selectedObject.transform.GetChild(j).GetComponent<SpriteRenderer>().sortingOrder = localSortOrder;
                                for (int i = 0; i < selectedObject.transform.GetChild(j).childCount; i++)
                                {
                                    if (selectedObject.transform.GetChild(j).GetChild(i).gameObject.activeSelf)
                                    {
                                        // Active grandchildren with any other name keep the
                                        // sorting order they already had.
                                        switch (selectedObject.transform.GetChild(j).GetChild(i).name)
                                        {
                                            case "Cheese":
                                                selectedObject.transform.GetChild(j).GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = localSortOrder + 1;
                                                break;
                                            case "Olives":
                                                selectedObject.transform.GetChild(j).GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = localSortOrder + 4;
                                                break;
                                            case "Pepperoni":
                                                selectedObject.transform.GetChild(j).GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = localSortOrder + 2;
                                                break;
                                            case "Jalapeno":
                                                selectedObject.transform.GetChild(j).GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = localSortOrder + 3;
                                                break;
                                        }

                                    }
                                }
                            }


                        }
                        // The parent is set back to 10 after its children, keeping it below the
                        // layered children drawn from 11 upward.
                        selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 10;
                    }
                }
            }
            // Called on every drag frame after the item has moved and before any ray test, ahead
            // of the customer checks further down.
            ResetCustomerOrderScale();
         
            RaycastHit _hit;
            // Physics.Raycast hits only 3D colliders, so the dustbin, plates and customers need 3D
            // colliders behind the item along +z. If the ray hits nothing, the dustbin keeps
            // whatever state the previous frame left.
            if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out _hit))
            {
                // The hit collider's name must be exactly "DustBin" to show the open sprite; any
                // other hit shows the closed one. The dustbin object needs children named "open"
                // and "close" for Find to succeed.
                if (_hit.collider.name.Equals("DustBin"))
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
            RaycastHit _hit1;
            // Each ingredient check runs only when the item's name matches a name built from the
            // current city's upgrade level. For example, level 2 at index 3 gives "PizzaCheese_2".
            // The Ingredient names below end in "(Clone)", the suffix Unity gives to instantiated
            // copies.
            if (selectedObject.name.Equals("PizzaCheese_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel))
            {
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out _hit1))
                {
                    // A plate is a target when the hit collider's name contains "Plate" and its
                    // first child shows a sprite. A plate whose first child has no sprite is
                    // treated like a non-plate hit.
                    if (_hit1.collider.gameObject.name.Contains("Plate") && _hit1.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {
                        Sprite img = _hit1.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                        if (img != null )
                        {
                            for (int i = 0; i < slab.Length; i++)
                            {
                                // All slabs are reset first so that at most one plate looks
                                // enlarged. The hit plate then grows by 0.125 in x and y and keeps
                                // its z; for example, platesOrignalScale 1 becomes 1.125.
                                // scaledPlatformPlate remembers that plate for later restores.
                                slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                            }
                            _hit1.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale+0.125f, platesOrignalScale+0.125f, _hit1.collider.gameObject.transform.localScale.z);
                            scaledPlatformPlate = _hit1.collider.gameObject.transform;
                        }
                    }
                    else
                    {
                        // When the ray hits something other than a usable plate, every slab
                        // returns to the original size with z 1. This branch leaves
                        // scaledPlatformPlate as it was.
                        for (int i = 0; i < slab.Length; i++)
                        {
                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                        }
                    }

                }
            }

            RaycastHit _hit2;
            // For this ingredient, a plate is enlarged only when its sprite name is none of four
            // exact names built from upgrade 0's level and does not contain "WP". At level 1, for
            // example, the excluded names are PC_1, PRC_1, PCO_1 and PRCO_1.
            if (selectedObject.name.Equals("Ingredient2_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel + "(Clone)"))
            {
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out _hit2))
                {
                    if (_hit2.collider.gameObject.name.Contains("Plate") && _hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite !=null)
                    {


                        if (_hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                        {
                            if (!_hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("PC_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel) &&
                                !_hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("PRC_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel) &&
                                !_hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("PCO_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel) &&
                                !_hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("PRCO_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel) &&
                                !_hit2.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Contains("WP"))
                            {
                                // Same highlight as above: all slabs are reset, then only the hit
                                // plate is enlarged by 0.125 and remembered.
                                for (int i = 0; i < slab.Length; i++)
                                {
                                    slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                }
                                _hit2.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale+0.125f, _hit2.collider.gameObject.transform.localScale.z);
                                scaledPlatformPlate = _hit2.collider.gameObject.transform;
                            }
                            else if (scaledPlatformPlate != null)
                            {
                                // When the plate's sprite is excluded, only the remembered plate
                                // is restored, not every slab. Clearing the reference means this
                                // restore runs once until another plate is enlarged.
                                scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                scaledPlatformPlate = null;
                            }

                        }
                    }
                    else
                    {
                        // Any non-plate hit, or a plate without a sprite, resets all slabs but
                        // keeps the remembered reference.
                        for (int i = 0; i < slab.Length; i++)
                        {
                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                        }
                    }

                }
            }

            RaycastHit _hit3;
            // Same flow as the previous ingredient, with PO_, PRO_, PCO_ and PRCO_ (from upgrade
            // 0's level) and any name containing "WP" as exclusions. PCO_ and PRCO_ are excluded
            // for both ingredients.
            if (selectedObject.name.Equals("Ingredient3_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel + "(Clone)"))
            {
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out _hit3))
                {
                    if (_hit3.collider.gameObject.name.Contains("Plate") && _hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {


                        if (_hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                        {
                            if (!_hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("PO_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel) &&
                                !_hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("PRO_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel) &&
                                !_hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("PCO_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel) &&
                                !_hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("PRCO_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel) &&
                                !_hit3.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Contains("WP"))
                            {
                                for (int i = 0; i < slab.Length; i++)
                                {
                                    slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                }
                                // The enlarged plate keeps its own z scale. Only x and y rise from
                                // platesOrignalScale by 0.125.
                                _hit3.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale+0.125f, _hit3.collider.gameObject.transform.localScale.z);
                                scaledPlatformPlate = _hit3.collider.gameObject.transform;
                            }
                            else if (scaledPlatformPlate != null)
                            {
                                // Restores the remembered plate to the original x and y, keeps its
                                // z, and clears the reference.
                                scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                scaledPlatformPlate = null;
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

            RaycastHit _hit4;
            // This ingredient mixes exact and substring tests. WPB_ and WPSB_ are built from
            // upgrade 4's level and P_ from upgrade 0's level, and any name containing PR, PO or
            // PC is excluded. With upgrade 0 at level 2, for example, "P_2" is excluded while
            // "P_3" is not.
            if (selectedObject.name.Equals("Ingredient6_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[6].upgradeLevel + "(Clone)"))
            {
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out _hit4))
                {
                    if (_hit4.collider.gameObject.name.Contains("Plate") && _hit4.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {


                        if (_hit4.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                        {
                            if (!_hit4.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("WPB_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel) &&
                                !_hit4.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("WPSB_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel) &&
                                !_hit4.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Contains("PR") &&
                                !_hit4.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Equals("P_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel) &&
                                !_hit4.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Contains("PO") &&
                                !_hit4.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name.Contains("PC"))
                            {
                                for (int i = 0; i < slab.Length; i++)
                                {
                                    slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                }
                                // All slabs are reset first, then the hit plate alone grows by
                                // 0.125 in x and y and becomes the remembered plate.
                                _hit4.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, _hit4.collider.gameObject.transform.localScale.z);
                                scaledPlatformPlate = _hit4.collider.gameObject.transform;
                            }
                            else if (scaledPlatformPlate != null)
                            {
                                // An excluded sprite undoes only the remembered plate's
                                // enlargement and clears the reference.
                                scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                scaledPlatformPlate = null;
                            }
                        }
                       
                    }
                    else
                    {
                        // Hitting anything but a plate with a sprite returns every slab to
                        // platesOrignalScale with z 1.
                        for (int i = 0; i < slab.Length; i++)
                        {
                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                        }
                    }
                }
            }
            RaycastHit _hit5;
            // The customer test runs for every dragged item, whatever its name, after the plate
            // checks.
            if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out _hit5))
            {
                // Any collider whose name contains "Customer" is a candidate. Every customer is
                // reset to its stored x and y with z 1 before CheckProductDelivery is asked about
                // this customer and item. Its result stays in scaledObj across frames.
                if (_hit5.collider.gameObject.name.Contains("Customer"))
                {
                    ResetCustomerOrderScale();
                    for (int i = 0; i < scaleCustomers.Length; i++)
                    {
                        scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                    }
                    scaledObj = CheckProductDelivery(_hit5.collider.gameObject.transform, selectedObject.transform);
                    // A customer is enlarged only when the result is non-null and isScaleCustomer
                    // is true. The exact names Customer1 to Customer8 pick entries 0 to 7. For
                    // example, Customer2 with originalScaleX 0.3 grows to 0.305. A name that
                    // contains "Customer" but is none of these eight enlarges nothing.
                    if (scaledObj != null && scaledObj.isScaleCustomer)
                    {
                        if (_hit5.collider.gameObject.name.Equals("Customer1"))
                        {
                            scaleCustomers[0].customerobj.localScale = new Vector3(scaleCustomers[0].originalScaleX + 0.005f, scaleCustomers[0].originalScaleY + 0.005f, 1);
                            customerScaledObj = scaleCustomers[0].customerobj;
                        }
                        else if (_hit5.collider.gameObject.name.Equals("Customer2"))
                        {
                            scaleCustomers[1].customerobj.localScale = new Vector3(scaleCustomers[1].originalScaleX + 0.005f, scaleCustomers[1].originalScaleY + 0.005f, 1);
                            customerScaledObj = scaleCustomers[1].customerobj;
                        }
                        else if (_hit5.collider.gameObject.name.Equals("Customer3"))
                        {
                            scaleCustomers[2].customerobj.localScale = new Vector3(scaleCustomers[2].originalScaleX + 0.005f, scaleCustomers[2].originalScaleY + 0.005f, 1);
                            customerScaledObj = scaleCustomers[2].customerobj;
                        }
                        else if (_hit5.collider.gameObject.name.Equals("Customer4"))
                        {
                            // Customer1 to Customer3 grow by 0.005 and Customer4 to Customer8 by
                            // 0.015. Hitting Customer8 requires scaleCustomers to hold at least
                            // eight entries.
                            scaleCustomers[3].customerobj.localScale = new Vector3(scaleCustomers[3].originalScaleX + 0.015f, scaleCustomers[3].originalScaleY + 0.015f, 1);
                            customerScaledObj = scaleCustomers[3].customerobj;
                        }
                        else if (_hit5.collider.gameObject.name.Equals("Customer5"))
                        {
                            scaleCustomers[4].customerobj.localScale = new Vector3(scaleCustomers[4].originalScaleX + 0.015f, scaleCustomers[4].originalScaleY + 0.015f, 1);
                            customerScaledObj = scaleCustomers[3].customerobj;
                        }
                        else if (_hit5.collider.gameObject.name.Equals("Customer6"))
                        {
                            scaleCustomers[5].customerobj.localScale = new Vector3(scaleCustomers[5].originalScaleX + 0.015f, scaleCustomers[5].originalScaleY + 0.015f, 1);
                            customerScaledObj = scaleCustomers[3].customerobj;
                        }
                        else if (_hit5.collider.gameObject.name.Equals("Customer7"))
                        {
                            scaleCustomers[6].customerobj.localScale = new Vector3(scaleCustomers[6].originalScaleX + 0.015f, scaleCustomers[6].originalScaleY + 0.015f, 1);
                            customerScaledObj = scaleCustomers[6].customerobj;
                        }
                        else if (_hit5.collider.gameObject.name.Equals("Customer8"))
                        {
                            scaleCustomers[7].customerobj.localScale = new Vector3(scaleCustomers[7].originalScaleX + 0.015f, scaleCustomers[7].originalScaleY + 0.015f, 1);
                            customerScaledObj = scaleCustomers[7].customerobj;
                        }
                        
                        
                    }
                }
                else if (scaledObj != null && scaledObj.objTransform != null)
                {
                    // Reached when the ray hits a non-customer while an earlier result is
                    // remembered. The remembered object returns to originalScale in x and y and
                    // keeps its z, and customers are reset if one was enlarged. A frame whose ray
                    // hits nothing skips this, so highlights stay.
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
                    // Clearing the result makes this restore run only once, until a later customer
                    // hit stores a new result.
                    scaledObj = null;
                }
            }
        }
    }
}
