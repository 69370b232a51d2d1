/*
 * Drives drag feedback while an item is held in the SelectAndPut input mode. Each call moves the
 * selected object to the pointer, lifts its sprite sorting order, then casts rays along world +Z
 * from the item to decide which target to highlight. The targets are the dustbin's open or closed
 * look, an enlarged plate for certain ingredients, and an enlarged customer when
 * CheckProductDelivery returns a scalable result. State is shared through fields that persist
 * between calls: selectedObject, mousePositionPressed, moved, shouldPlaySFX, scaledPlatformPlate,
 * scaledObj and customerScaledObj. Each call undoes or replaces the previous call's highlight.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public partial class TapasKitchenManager : MonoBehaviour
{
    /// <summary>
    /// Returns with no effect unless the input type is SelectAndPut and an object is selected.
    /// Positioning comes first so that every raycast below starts from the item's new position for
    /// this frame.
    /// </summary>
    public void OnMouseDragCustom()
    {
        // No drag feedback is given while the result screen is shown or GameManager.canGoInside is
        // false, and no field is touched.
        if (resultScreen.activeSelf || GameManager.canGoInside == false)
        {
            return;
        }

        // Every later step dereferences selectedObject, so the null test here protects the whole
        // body.
        if (inputType == InputType.SelectAndPut && selectedObject != null)
        {
            // When isItemSelected is false, only the dragged object's own sorting order is raised.
            // Its children keep whatever order they had.
            if (!isItemSelected)
            {
                // mousePositionMoved1 is the raw pointer position, used only to detect movement.
                // mousePositionMoved adds offsetY so the item sits above the pointer. In both, z =
                // scaleOffset becomes the distance from the camera for ScreenToWorldPoint.
                mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + (offsetY), scaleOffset);
                // Unity's Vector3 inequality is approximate, so tiny jitter from the press
                // position counts as no movement. z matches only if scaleOffset is the same value
                // used when mousePositionPressed was recorded.
                if (mousePositionMoved1 != mousePositionPressed)
                {
                    // Both flags are only ever set to true here, never cleared, so resetting them
                    // is left to other code.
                    moved = true;

                    shouldPlaySFX = true;

                    // Example: with the pointer at (400, 300), offsetY 50 and scaleOffset 10, the
                    // item moves to the world point 10 units in front of the camera under screen
                    // pixel (400, 350).
                    Vector3 v3 = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                    selectedObject.transform.position = new Vector3(v3.x, v3.y, v3.z);

                        if (selectedObject.GetComponent<SpriteRenderer>())
                        {
                            // Order 24 keeps the dragged sprite above sprites with lower orders on
                            // the same sorting layer while it moves.
                            selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 24;
                        }
                    
                }
            }
            else
            {
                // Same movement test and positioning as the branch above. The difference is that
                // this branch also re-sorts the object's children.
                mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + (offsetY), scaleOffset);
                if (mousePositionMoved1 != mousePositionPressed)
                {
                    moved = true;

                    shouldPlaySFX = true;
                    
                    Vector3 v3 = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                    selectedObject.transform.position = new Vector3(v3.x, v3.y, v3.z);

                        if (selectedObject.GetComponent<SpriteRenderer>())
                        {
                            selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 24;
                        
                            // The loop body runs only when the object has at least one child, so
                            // GetChild(0) in the else part below always has a child to return.
                            for (int i = 0; i < selectedObject.transform.childCount; i++)
                            {
                                // "Item" and its clone are containers of ingredient children. Each
                                // active child gets an order above the parent's 24: Calamari and
                                // Chorizo get 26, and the other listed names get 27.
                                if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)"))
                                {
                                    // sortingOrder starts at 25 once per pass and is not reset per
                                    // child, so an unlisted name inherits the previous child's
                                    // value. Example: active children Chorizo then X give both 26.
                                    int sortingOrder = 25;
                                    for (int j = 0; j < selectedObject.transform.childCount; j++)
                                    {
                                        // Inactive children are skipped and keep their current
                                        // sorting order.
                                        if (selectedObject.transform.GetChild(j).gameObject.activeSelf)
                                        {
                                            switch (selectedObject.transform.GetChild(j).name)
                                            {
                                                case "Calamari":
                                                    sortingOrder = 25 + 1;
                                                    break;
                                                case "Chorizo":
                                                    sortingOrder = 25 + 1;
                                                    break;
                                                case "PatatasBravas":
                                                    sortingOrder = 25 + 2;
                                                    break;
                                                case "PadronPepper":
                                                    sortingOrder = 25 + 2;
                                                    break;
                                                case "MarinatedOlive":
                                                    sortingOrder = 25 + 2;
                                                    break;
                                                case "LemonSlice":
                                                    sortingOrder = 25 + 2;
                                                    break;
                                                case "ChilliAioli":
                                                    sortingOrder = 25 + 2;
                                                    break;
                                            }
                                            // Each active child must carry a SpriteRenderer, or
                                            // this assignment throws a NullReferenceException.
                                            selectedObject.transform.GetChild(j).GetComponent<SpriteRenderer>().sortingOrder =
                                                    sortingOrder;
                                        }
                                    }
                                }
                                else
                                {
                                    // For any other object, only the first child is lifted to 25,
                                    // one above the parent's 24.
                                    if (selectedObject.transform.GetChild(0) != null)
                                    {
                                        selectedObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder =
                                                25;
                                    }
                                }
                            }
                        
                        }
                }
            }
            // Runs on every drag frame in both branches, before the raycasts below decide what to
            // highlight.
            ResetCustomerOrderScale();
            RaycastHit hitcheck;
            // The ray starts at the item and goes along world +Z, so it only finds 3D colliders
            // behind the item in depth. A miss leaves the dustbin's current look unchanged.
            if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitcheck))
            {
                // Exactly one of the dustbin's "open" and "close" children is active after a hit.
                // Both children must exist, or Find returns null and SetActive throws.
                if (hitcheck.collider.name.Equals("DustBin"))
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

            RaycastHit hit;
            // Calamari needs an exact name match. A name like "Calamari(Clone)" skips this block,
            // unlike the condiment block further down, which uses Contains.
            if (selectedObject.name.Equals("Calamari") && Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit))
            {
                // Plates are recognised by name. Any collider whose name contains "Plate"
                // qualifies, except those whose names also contain "PlateChunk".
                if (hit.collider.gameObject.name.Contains("Plate") && !hit.collider.gameObject.name.Contains("PlateChunk"))
                {
                    // When the plate's first child has no sprite, it is given the plate's own
                    // sprite, since GetComponentInParent checks the object itself first. No
                    // scaling happens on that frame; the next drag update takes the else path.
                    if (hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                    {
                        hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hit.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                    }
                    else if (hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {
                        Sprite bg = hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                        if (bg != null)
                        {
                            if (!bg.name.Contains("Calamari") || !bg.name.Equals("PatatasBravas") ||
                                !bg.name.Equals("Chorizo") || !bg.name.Equals("BechamelSauce") || !bg.name.Equals("LemonSlice")
                                || !bg.name.Contains("MarinatedOlive") || !bg.name.Contains("ChilliAioli"))
                            {
                                // Only the first half of slab is reset here. For example, with six
                                // entries, indices 0 to 2 return to platesOrignalScale with z
                                // forced to 1.
                                for (int i = 0; i < slab.Length / 2; i++)
                                {
                                    slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                }
                                Transform bgChild = hit.collider.transform.GetChild(0);
                                // The plate's first child must hold children named Chorizo,
                                // PatatasBravas and Calamari, or Find returns null and this
                                // throws. The plate grows only while none of them is active.
                                if (!bgChild.Find("Chorizo").gameObject.activeSelf && !bgChild.Find("PatatasBravas").gameObject.activeSelf && !bgChild.Find("Calamari").gameObject.activeSelf)
                                {
                                    // Example: with platesOrignalScale 1, the plate's x and y
                                    // become 1.125 and its z is kept.
                                    hit.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f,
                                        hit.collider.gameObject.transform.localScale.z);
                                }
                                // The plate is recorded even when it was not enlarged, so a later
                                // restore treats it as the highlighted plate.
                                scaledPlatformPlate = hit.collider.gameObject.transform;
                            }
                            else if (scaledPlatformPlate != null)
                            {
                                // Restores the previously recorded plate's x and y and forgets it,
                                // so the same plate is not restored twice.
                                scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale,
                                        scaledPlatformPlate.localScale.z);
                                scaledPlatformPlate = null;
                            }
                        }
                    }
                }
                else
                {
                    // The ray hit something other than a plate, so every slab entry returns to
                    // platesOrignalScale, with z set to 1.
                    for (int i = 0; i < slab.Length; i++)
                    {
                        slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                    }
                }
            }
            // PadronPepper follows the Calamari pattern. The difference is that only its own child
            // and the PatatasBravas child, when active, stop the plate from growing.
            if (selectedObject.name.Equals("PadronPepper") && Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit))
            {
                if (hit.collider.gameObject.name.Contains("Plate") && !hit.collider.gameObject.name.Contains("PlateChunk"))
                {
                    
                    if (hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                    {
                        hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hit.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                    }
                    else if (hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {
                        Sprite bg = hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                        if (bg != null)
                        {                            
                                    if (!bg.name.Contains("PadronPepper") || !bg.name.Equals("PatatasBravas"))
                                    {
                                        for (int i = 0; i < slab.Length / 2; i++)
                                        {
                                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                        }

                                        Transform bgChild = hit.collider.transform.GetChild(0);
                                        // Both the "PadronPepper" and "PatatasBravas" children
                                        // must exist under the plate's first child, or Find
                                        // returns null and this line throws.
                                        if (!bgChild.Find("PadronPepper").gameObject.activeSelf && !bgChild.Find("PatatasBravas").gameObject.activeSelf)
                                        {
                                            hit.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f,
                                                hit.collider.gameObject.transform.localScale.z);
                                        }
                                        scaledPlatformPlate = hit.collider.gameObject.transform;
                                    }
                                    else if (scaledPlatformPlate != null)
                                    {
                                        scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale,
                                                scaledPlatformPlate.localScale.z);
                                        scaledPlatformPlate = null;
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
            // Chorizo follows the same plate pattern. The difference is that its reset covers slab
            // from index 3 onward instead of the first half.
            if (selectedObject.name.Equals("Chorizo") && Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit))
            {
                if (hit.collider.gameObject.name.Contains("Plate") && !hit.collider.gameObject.name.Contains("PlateChunk"))
                {
                    if (hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                    {
                        hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hit.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                    }
                    else if (hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {
                        Sprite bg = hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                        if (bg != null)
                        {
                            // Reading upgrade index 4 requires the current city's
                            // ingredientUpgrade to have at least five entries and Global.cityID to
                            // be a valid index, or this throws before any scaling.
                            int ingredientUpgradeLevel5 =
                                    UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].
                                            upgradeLevel;
                            int ingredientUpgradeLevel1 =
                                    UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].
                                            upgradeLevel;
                            
                                    if (!bg.name.Contains("Calamari") || !bg.name.Equals("PatatasBravas") ||
                                        !bg.name.Equals("Chorizo") || !bg.name.Equals("BechamelSauce") || !bg.name.Equals("LemonSlice")
                                || !bg.name.Contains("MarinatedOlive") || !bg.name.Contains("ChilliAioli"))
                                    {
                                        // Resets slab entries from index 3 to the end. Example:
                                        // with six entries, indices 3 to 5; with three or fewer,
                                        // none.
                                        for (int i = 3; i < slab.Length; i++)
                                        {
                                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                        }

                                        Transform bgChild = hit.collider.transform.GetChild(0);
                                        // The plate grows only while none of its PatatasBravas,
                                        // Chorizo or Calamari children is active. All three
                                        // children must exist.
                                        if (!bgChild.Find("PatatasBravas").gameObject.activeSelf && !bgChild.Find("Chorizo").gameObject.activeSelf && !bgChild.Find("Calamari").gameObject.activeSelf)
                                        {
                                            hit.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hit.collider.gameObject.transform.localScale.z);
                                        }
                                        // The hit plate becomes the one that the else branch or a
                                        // later frame restores.
                                        scaledPlatformPlate = hit.collider.gameObject.transform;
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
                    // A non-plate hit resets every slab entry, regardless of which half the plate
                    // checks above touched.
                    for (int i = 0; i < slab.Length; i++)
                    {
                        slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                    }
                }
            }
            // PatatasBravas shares Chorizo's slab range from index 3 and its upgrade reads. The
            // difference is that active PadronPepper or PatatasBravas children block the
            // enlargement.
            if (selectedObject.name.Equals("PatatasBravas") && Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit))
            {
                if (hit.collider.gameObject.name.Contains("Plate") && !hit.collider.gameObject.name.Contains("PlateChunk"))
                {
                    if (hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                    {
                        hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hit.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                    }
                    else if (hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {
                        Sprite bg = hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                        if (bg != null)
                        {
                            // The same five-entry requirement on the city's ingredient upgrades
                            // applies here as in the Chorizo block.
                            int ingredientUpgradeLevel5 =
                                    UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].
                                            upgradeLevel;

                            int ingredientUpgradeLevel1 =
                                    UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].
                                            upgradeLevel;
                                   
                                    if (!bg.name.Contains("PadronPepper") || !bg.name.Contains("Calamari") || !bg.name.Equals("PatatasBravas") ||
                                        !bg.name.Equals("Chorizo") || !bg.name.Equals("BechamelSauce") || !bg.name.Equals("LemonSlice")
                                || !bg.name.Contains("MarinatedOlive") || !bg.name.Contains("ChilliAioli"))
                                    {
                                        for (int i = 3; i < slab.Length; i++)
                                        {
                                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                        }

                                        Transform bgChild = hit.collider.transform.GetChild(0);
                                        // Requires "PadronPepper" and "PatatasBravas" children
                                        // under the plate's first child.
                                        if (!bgChild.Find("PadronPepper").gameObject.activeSelf && !bgChild.Find("PatatasBravas").gameObject.activeSelf)
                                        {
                                            hit.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f,
                                                hit.collider.gameObject.transform.localScale.z);
                                        }
                                        // Recorded whether or not the scale changed, so the else
                                        // branch can later restore it.
                                        scaledPlatformPlate = hit.collider.gameObject.transform;
                                    }
                                    else if (scaledPlatformPlate != null)
                                    {
                                        scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale,
                                                scaledPlatformPlate.localScale.z);
                                        scaledPlatformPlate = null;
                                    }
                        }
                    }
                }
                else
                {
                    // Any non-plate hit puts every slab entry back to platesOrignalScale.
                    for (int i = 0; i < slab.Length; i++)
                    {
                        slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                    }
                }
            }
            // The condiment names are matched with Contains, so clones such as "LemonSlice(Clone)"
            // also enter this block.
            if (selectedObject.name.Contains("LemonSlice") || selectedObject.name.Contains("MarinatedOlive")
                || selectedObject.name.Contains("ChilliAioli"))
            {
                // The condiments cast their own ray inside the name check, but the plate logic is
                // the same as for the other ingredients.
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit))
                {
                    if (hit.collider.gameObject.name.Contains("Plate") && !hit.collider.gameObject.name.Contains("PlateChunk"))
                    {
                        if (hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                        {
                            hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hit.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                        }
                        else if (hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                        {
                            Sprite bg = hit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                            if (bg != null)
                            {
                                // The same upgrade lookups and index requirements as in the
                                // Chorizo and PatatasBravas blocks apply to condiments.
                                int ingredientUpgradeLevel5 =
                                        UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].
                                                upgradeLevel;

                                int ingredientUpgradeLevel1 =
                                        UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].
                                                upgradeLevel;
                                            if (!bg.name.Contains("PadronPepper") || !bg.name.Contains("Calamari") || !bg.name.Equals("PatatasBravas") ||
                                                !bg.name.Equals("Chorizo") || !bg.name.Equals("LemonSlice")
                                        || !bg.name.Contains("MarinatedOlive") || !bg.name.Contains("ChilliAioli"))
                                            {
                                                // Condiments reset slab from index 3 onward, like
                                                // Chorizo and PatatasBravas.
                                                for (int i = 3; i < slab.Length; i++)
                                                {
                                                    slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                                }

                                                Transform bgChild = hit.collider.transform.GetChild(0);
                                                // Only the child matching the dragged condiment is
                                                // checked, so a plate already holding olives can
                                                // still grow for a lemon slice. The child looked up
                                                // for ChilliAioli is named "ChilliAlioli" and must
                                                // exist under that name.
                                                if ((selectedObject.name.Contains("ChilliAioli") && !bgChild.Find("ChilliAlioli").gameObject.activeSelf) ||
                                                    (selectedObject.name.Contains("MarinatedOlive") && !bgChild.Find("MarinatedOlive").gameObject.activeSelf) ||
                                                    (selectedObject.name.Contains("LemonSlice") && !bgChild.Find("LemonSlice").gameObject.activeSelf))
                                                {
                                                    hit.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f,
                                                        platesOrignalScale + 0.125f,
                                                        hit.collider.gameObject.transform.localScale.z);
                                                }
                                                // The plate is stored even when the matching
                                                // condiment child is already active and the plate
                                                // stayed at its original size.
                                                scaledPlatformPlate = hit.collider.gameObject.transform;
                                            }
                                            else if (scaledPlatformPlate != null)
                                            {
                                                // Restores the remembered plate's original x and y
                                                // and clears the reference.
                                                scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale,
                                                        scaledPlatformPlate.localScale.z);
                                                scaledPlatformPlate = null;
                                            }
                            }
                        }
                    }
                    else
                    {
                        // A hit on anything that is not a plate returns every slab entry to its
                        // original scale.
                        for (int i = 0; i < slab.Length; i++)
                        {
                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                        }
                    }
                }
            }
            // The customer check runs for every selected object, independent of the ingredient
            // blocks above. It uses its own ray from the item's current position.
            if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit))
            {
                // Any collider whose name contains "Customer" counts as a hit. Only the exact
                // names Customer1 to Customer9 get enlarged below.
                if (hit.collider.gameObject.name.Contains("Customer"))
                {
                    // Every customer is put back to its stored original scale first, so at most
                    // one customer ends up enlarged after this frame.
                    ResetCustomerOrderScale();
                    for (int i = 0; i < scaleCustomers.Length; i++)
                    {
                        scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1f);
                    }
                    
                    // The result is kept in scaledObj so that a later frame with a non-customer
                    // hit can restore it through objTransform and originalScale.
                    scaledObj = CheckProductDelivery(hit.collider.gameObject.transform, selectedObject.transform);
                    // A null result, or one with isScaleCustomer false, leaves every customer at
                    // original size.
                    if (scaledObj != null && scaledObj.isScaleCustomer)
                    {
                        // Customer1 to Customer9 map to scaleCustomers indices 0 to 8, so
                        // Customer9 needs nine entries. Example: originalScaleX 0.8 grows to
                        // 0.835, and z is set to 1.
                        if (hit.collider.gameObject.name.Equals("Customer1"))
                        {
                            scaleCustomers[0].customerobj.localScale = new Vector3(scaleCustomers[0].originalScaleX + 0.035f, scaleCustomers[0].originalScaleY + 0.035f, 1f);
                            // customerScaledObj remembers the enlarged customer so the
                            // non-customer branch knows a customer reset is needed.
                            customerScaledObj = scaleCustomers[0].customerobj;
                        }
                        else if (hit.collider.gameObject.name.Equals("Customer2"))
                        {
                            scaleCustomers[1].customerobj.localScale = new Vector3(scaleCustomers[1].originalScaleX + 0.035f, scaleCustomers[1].originalScaleY + 0.035f, 1f);
                            customerScaledObj = scaleCustomers[1].customerobj;
                        }
                        else if (hit.collider.gameObject.name.Equals("Customer3"))
                        {
                            scaleCustomers[2].customerobj.localScale = new Vector3(scaleCustomers[2].originalScaleX + 0.035f, scaleCustomers[2].originalScaleY + 0.035f, 1f);
                            customerScaledObj = scaleCustomers[2].customerobj;
                        }
                        else if (hit.collider.gameObject.name.Equals("Customer4"))
                        {
                            scaleCustomers[3].customerobj.localScale = new Vector3(scaleCustomers[3].originalScaleX + 0.035f, scaleCustomers[3].originalScaleY + 0.035f, 1f);
                            customerScaledObj = scaleCustomers[3].customerobj;
                        }
                        else if (hit.collider.gameObject.name.Equals("Customer5"))
                        {
                            scaleCustomers[4].customerobj.localScale = new Vector3(scaleCustomers[4].originalScaleX + 0.035f, scaleCustomers[4].originalScaleY + 0.035f, 1f);
                            customerScaledObj = scaleCustomers[4].customerobj;
                        }
                        else if (hit.collider.gameObject.name.Equals("Customer6"))
                        {
                            scaleCustomers[5].customerobj.localScale = new Vector3(scaleCustomers[5].originalScaleX + 0.035f, scaleCustomers[5].originalScaleY + 0.035f, 1f);
                            customerScaledObj = scaleCustomers[5].customerobj;
                        }
                        else if (hit.collider.gameObject.name.Equals("Customer7"))
                        {
                            scaleCustomers[6].customerobj.localScale = new Vector3(scaleCustomers[6].originalScaleX + 0.035f, scaleCustomers[6].originalScaleY + 0.035f, 1f);
                            customerScaledObj = scaleCustomers[6].customerobj;
                        }
                        else if (hit.collider.gameObject.name.Equals("Customer8"))
                        {
                            scaleCustomers[7].customerobj.localScale = new Vector3(scaleCustomers[7].originalScaleX + 0.035f, scaleCustomers[7].originalScaleY + 0.035f, 1f);
                            customerScaledObj = scaleCustomers[7].customerobj;
                        }
                        else if (hit.collider.gameObject.name.Equals("Customer9"))
                        {
                            scaleCustomers[8].customerobj.localScale = new Vector3(scaleCustomers[8].originalScaleX + 0.035f, scaleCustomers[8].originalScaleY + 0.035f, 1f);
                            customerScaledObj = scaleCustomers[8].customerobj;
                        }
                    }
                }
                else
                {
                    // Reached when the ray hit something that is not a customer. If the ray hit
                    // nothing at all, no customer highlight is undone on this frame.
                    if (scaledObj != null && scaledObj.objTransform != null)
                    {
                        // Restores x and y from scaledObj.originalScale and keeps the current z.
                        scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
                        ResetCustomerOrderScale();
                        // Customers are reset only if one was recorded as enlarged, and then all
                        // of them return to their original x and y.
                        if (customerScaledObj != null)
                        {
                            for (int i = 0; i < scaleCustomers.Length; i++)
                            {
                                scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1f);
                                customerScaledObj = null;
                            }
                        }
                        // Clearing scaledObj means later non-customer hits skip this restore until
                        // a customer is targeted again.
                        scaledObj = null;
                    }
                }
            }
        }
    }
}
