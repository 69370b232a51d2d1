/*
 * Drags a selected kitchen item so it follows the pointer, then uses raycasts to show what a drop
 * would hit. Nothing happens while resultScreen is showing, while GameManager.canGoInside is
 * false, when inputType is not SelectAndPut, or when no object is selected. Each call first moves
 * the item and lifts its sprites above the scene. It then casts forward from the item to open or
 * close the dustbin lid, enlarge a plate that could take the ingredient, and enlarge a customer
 * whose order matches it. The fields scaledPlatformPlate, scaledObj and customerScaledObj carry
 * the current highlight from one call to the next, so a later frame can shrink it back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using System;
using System.Linq;
using System.Linq.Expressions;

public partial class AlpineKitchenManager : MonoBehaviour
{
    #region called functions
    /// <summary>
    /// Runs once per drag frame. The order of steps matters: the item is moved first, so every
    /// raycast below starts from its new position, and the customer check runs last, after the
    /// plate checks.
    /// </summary>
    public void OnMouseDragCustom()
    {
        if (!resultScreen.activeSelf)
        {
            if (GameManager.canGoInside == true)
            {
                if (inputType == InputType.SelectAndPut)
                {
                    if (selectedObject != null)
                    {
                        // The two branches move the item the same way but layer it differently: an
                        // item that is not yet selected only gets sortingOrder 14, while a
                        // selected one gets 18 and has its visible children re-layered above that.
                        if (!isItemSelected)
                        {
                            // mousePositionMoved1 is the raw pointer and is used only to detect
                            // movement. mousePositionMoved adds offsetY pixels so the item sits
                            // above the pointer. Its z, scaleOffset, is the distance from the
                            // camera used by ScreenToWorldPoint. For example, a pointer at (200,
                            // 300) with offsetY 50 places the item under screen point (200, 350).
                            mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                            mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);
                            // Unity's Vector3 inequality is approximate, so tiny jitter counts as
                            // no movement. The test only works if mousePositionPressed was stored
                            // with the same z (scaleOffset), because a different z would make
                            // every frame count as moved.
                            if (mousePositionMoved1 != mousePositionPressed)
                            {
                                // These flags are only set to true here and never cleared in this
                                // method, so they stay raised for code that reads them after the
                                // drag.
                                moved = true;
                                shouldPlaySFX = true;
                                selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                                // GetComponent returns null when the object has no SpriteRenderer,
                                // so objects without one are moved but not re-layered.
                                if (selectedObject.GetComponent<SpriteRenderer>())
                                {
                                    selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 14;
                                }
                            }
                        }
                        else
                        {
                            // Same pointer maths as the unselected branch; only the layering below
                            // differs.
                            mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                            mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);
                            if (mousePositionMoved1 != mousePositionPressed)
                            {
                                moved = true;
                                shouldPlaySFX = true;
                                selectedObject.transform.position = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                                if (selectedObject.GetComponent<SpriteRenderer>())
                                {
                                    // The base gets 18 so that the children set below, at 19 to
                                    // 23, always draw on top of it.
                                    selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 18;
                                    for (int i = 0; i < selectedObject.transform.childCount; i++)
                                    {
                                        // Names with or without the "(Clone)" suffix that
                                        // Instantiate adds are accepted, so both scene-placed and
                                        // spawned products are layered the same way.
                                        if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)") || selectedObject.transform.name.Equals("PotatoItem(Clone)") || selectedObject.transform.name.Equals("PotatoItem"))
                                        {
                                            // 19 is the default for any active child whose name is
                                            // not listed in the switch.
                                            int orderLayer = 19;
                                            for (int j = 0; j < selectedObject.transform.childCount; j++)
                                            {
                                                // Hidden children are skipped, so only the toppings
                                                // currently shown get new sort orders.
                                                if (selectedObject.transform.GetChild(j).gameObject.activeSelf)
                                                {
                                                    // Worked example: a product showing Rosti, Sausage
                                                    // and Sauerkraut ends with orders 20, 21 and 23, so
                                                    // the sauerkraut draws over the sausage, which draws
                                                    // over the rosti.
                                                    switch (selectedObject.transform.GetChild(j).name)
                                                    {
                                                        case "Ketchup": orderLayer = 19; break;
                                                        case "Curry": orderLayer = 19; break;
                                                        case "Mustard": orderLayer = 19; break;
                                                        case "Rosti": orderLayer = 20; break;
                                                        // The pretzel bun gets 20 itself. Its first child
                                                        // goes to 23 and that child's first child to 22, so
                                                        // parts of the bun draw over the sausage at 21. Each
                                                        // child must exist and have a SpriteRenderer, or the
                                                        // call throws.
                                                        case "Pretzel bun": orderLayer = 20;
                                                            selectedObject.transform.GetChild(j).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 23;
                                                            selectedObject.transform.GetChild(j).GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 22;
                                                            break;
                                                        case "Sausage": orderLayer = 21; break;
                                                        case "Sauerkraut": orderLayer = 23; break;
                                                        case "Potato Skins": orderLayer = 20; break;
                                                    }
                                                    // This applies the chosen order to the child's own
                                                    // renderer. An active child without a SpriteRenderer
                                                    // would throw a NullReferenceException here.
                                                    selectedObject.transform.GetChild(j).GetComponent<SpriteRenderer>().sortingOrder = orderLayer;
                                                }
                                            }
                                        }
                                        else if (selectedObject.transform.name.Contains("Chocolate"))
                                        {
                                            selectedObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 19;
                                        }
                                    }
                                }
                            }
                        }

                        ResetCustomerOrderScale();
                        // Physics.Raycast only hits 3D Colliders, so every drop target below needs
                        // a 3D collider; 2D colliders are ignored.
                        RaycastHit ray;
                        // The ray goes from the item along world +Z to find what lies behind it.
                        // If nothing is hit, the dustbin keeps whatever lid state it had.
                        if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out ray))
                        {
                            // The lid is shown by switching the "open" and "close" children. If
                            // either child is missing, Find returns null and the call throws.
                            if (ray.collider.name.Equals("DustBin"))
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

                        // Cooked sausages and raw pretzel buns use this plate check; RostiReady
                        // uses a matching one in the else branch.
                        if (selectedObject.name.Equals("SausageCooked") || selectedObject.name.Contains("Pretzel bun Raw_"))
                        {
                            if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out ray))
                            {
                                // A name containing "Plate" marks a drop target, but "PlateChunk"
                                // objects are excluded even though they also contain "Plate".
                                if (ray.collider.gameObject.name.Contains("Plate") && !ray.collider.gameObject.name.Contains("PlateChunk"))
                                {
                                    // When the plate's first child has no sprite yet, it is given
                                    // one. GetComponentInParent checks the object itself first, so
                                    // this copies the plate's own sprite whenever the plate has a
                                    // SpriteRenderer.
                                    if (ray.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                                    {
                                        ray.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ray.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                                    }
                                    else
                                    {
                                        if (ray.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                                        {
                                            Sprite OverLappedSprite = ray.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                            if (OverLappedSprite != null)
                                            {
                                                // This combined test chooses between highlighting
                                                // the plate and restoring a plate enlarged on an
                                                // earlier frame.
                                                if (!OverLappedSprite.name.Contains("SausageCooked") || !OverLappedSprite.name.Equals("Ketchup") ||
                                               !OverLappedSprite.name.Contains("Mustard") || !OverLappedSprite.name.Contains("Curry") || !OverLappedSprite.name.Contains("Pretzel bun Raw_") || !OverLappedSprite.name.Contains("Sauerkraut_"))
                                                {
                                                    // Only the first half of slab is reset, because of
                                                    // integer division: a slab of length 6 resets
                                                    // indices 0 to 2, and a length of 5 resets indices 0
                                                    // and 1.
                                                    for (int k = 0; k < slab.Length / 2; k++)
                                                    {
                                                        slab[k].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                                    }
                                                    Transform tempChild = ray.collider.transform.GetChild(0);
                                                    if (selectedObject.name.Contains("Potato_") || selectedObject.name.Contains("Pretzel bun Raw_") || selectedObject.name.Contains("SausageCooked"))
                                                    {
                                                        // The plate is only considered when its product does
                                                        // not already hold this ingredient's ID. This needs
                                                        // a ProductManager on the plate's first child and an
                                                        // IngredientDetails on the dragged item.
                                                        if (!tempChild.GetComponent<Collider>().gameObject.GetComponent<ProductManager>().ingredientIDs.Contains(selectedObject.GetComponent<IngredientDetails>().ID))
                                                        {
                                                            ProductManager tempProductManager = ray.collider.gameObject.transform.GetChild(0).GetComponent<ProductManager>();
                                                            // IndexOf returns -1 when an ID is absent, so each
                                                            // index_ value only records whether ID 90, 91 or 96
                                                            // is already on the plate.
                                                            int index_1 = tempProductManager.ingredientIDs.IndexOf(90);
                                                            int index_2 = tempProductManager.ingredientIDs.IndexOf(91);
                                                            int index_3 = tempProductManager.ingredientIDs.IndexOf(96);
                                                            // A pretzel bun is refused if 96 is present, rosti
                                                            // is refused if 90 or 91 is present, and a sausage
                                                            // is refused unless 91 is present. For example, with
                                                            // ingredientIDs [91] a sausage gives index_2 = 0 and
                                                            // the plate grows; with an empty list it does not.
                                                            if (!(selectedObject.name.Contains("Pretzel bun Raw_") && index_3 != -1)
                                                                && !(selectedObject.name.Contains("RostiReady") && (index_2 != -1 || index_1 != -1))
                                                                && !(selectedObject.name.Contains("SausageCooked") && index_2 == -1))
                                                            {
                                                                // The plate grows by 0.05 on x and y and keeps its
                                                                // z. With platesOrignalScale 1, the plate becomes
                                                                // 1.05.
                                                                ray.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.05f, platesOrignalScale + 0.05f,
                                                                   ray.collider.gameObject.transform.localScale.z);
                                                            }
                                                        }
                                                    }
                                                    // The hit plate is remembered even when enlargement
                                                    // was refused, so the restore path below or a later
                                                    // frame can find it.
                                                    scaledPlatformPlate = ray.collider.gameObject.transform;
                                                }
                                                else
                                                {
                                                    // Shrinks the remembered plate back to its original
                                                    // x and y and forgets it, so only one plate stays
                                                    // tracked.
                                                    if (scaledPlatformPlate != null)
                                                    {
                                                        scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                                        scaledPlatformPlate = null;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The ray hit something that is not a plate, so every slab
                                    // entry goes back to platesOrignalScale with z 1.
                                    for (int i = 0; i < slab.Length; i++)
                                    {
                                        slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Fried rosti uses the same plate flow as the sausage branch. Here the
                            // rosti rule (refused if 90 or 91 is present) is the one that can
                            // apply.
                            if (selectedObject.name.Equals("RostiReady"))
                            {
                                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out ray))
                                {
                                    if (ray.collider.gameObject.name.Contains("Plate") && !ray.collider.gameObject.name.Contains("PlateChunk"))
                                    {
                                        if (ray.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                                        {
                                            // Same sprite fill as in the sausage branch: an empty
                                            // first child takes the plate's own sprite.
                                            ray.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ray.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                                        }
                                        else
                                        {
                                            if (ray.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                                            {
                                                Sprite OverLappedSprite = ray.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                                if (OverLappedSprite != null)
                                                {
                                                    if (!OverLappedSprite.name.Contains("RostiReady") || !OverLappedSprite.name.Contains("SausageCooked") || !OverLappedSprite.name.Equals("Ketchup") ||
                                                    !OverLappedSprite.name.Contains("Mustard") || !OverLappedSprite.name.Contains("Curry") || !OverLappedSprite.name.Contains("Pretzel bun Raw_") || !OverLappedSprite.name.Contains("Sauerkraut_"))
                                                    {
                                                        // Resets the first half of slab, as in the sausage
                                                        // branch.
                                                        for (int k = 0; k < slab.Length / 2; k++)
                                                        {
                                                            slab[k].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                                        }
                                                        Transform tempChild = ray.collider.transform.GetChild(0);
                                                        if (selectedObject.name.Contains("Potato_") || selectedObject.name.Contains("SausageCooked") || selectedObject.name.Contains("RostiReady"))
                                                        {
                                                            if (!tempChild.GetComponent<Collider>().gameObject.GetComponent<ProductManager>().ingredientIDs.Contains(selectedObject.GetComponent<IngredientDetails>().ID))
                                                            {
                                                                ProductManager tempProductManager = ray.collider.gameObject.transform.GetChild(0).GetComponent<ProductManager>();
                                                                int index_1 = tempProductManager.ingredientIDs.IndexOf(90);
                                                                int index_2 = tempProductManager.ingredientIDs.IndexOf(91);
                                                                int index_3 = tempProductManager.ingredientIDs.IndexOf(96);
                                                                if (!(selectedObject.name.Contains("Pretzel bun Raw_") && index_3 != -1)
                                                                    && !(selectedObject.name.Contains("RostiReady") && (index_2 != -1 || index_1 != -1))
                                                                    && !(selectedObject.name.Contains("SausageCooked") && index_2 == -1))
                                                                {
                                                                    // Grows the plate by 0.05 on x and y, keeping z, as
                                                                    // in the sausage branch.
                                                                    ray.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.05f, platesOrignalScale + 0.05f,
                                                                   ray.collider.gameObject.transform.localScale.z);
                                                                }
                                                            }
                                                        }
                                                        // Remembered so the restore branch can shrink it
                                                        // again.
                                                        scaledPlatformPlate = ray.collider.gameObject.transform;
                                                    }
                                                    else
                                                    {
                                                        if (scaledPlatformPlate != null)
                                                        {
                                                            scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                                            scaledPlatformPlate = null;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Not over a plate, so all slab scales return to the
                                        // original.
                                        for (int i = 0; i < slab.Length; i++)
                                        {
                                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                        }
                                    }
                                }

                            }
                        }

                        // Sauces and potatoes get a third plate check, which uses the upper part
                        // of slab and extra guards.
                        if (selectedObject.name.Contains("Ketchup_") || selectedObject.name.Contains("Mustard_") || selectedObject.name.Contains("Curry_") || selectedObject.name.Contains("Potato_"))
                        {
                            if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out ray))
                            {
                                if (ray.collider.gameObject.name.Contains("Plate") && !ray.collider.gameObject.name.Contains("PlateChunk"))
                                {
                                    if (ray.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                                    {
                                        ray.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = ray.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                                    }
                                    else
                                    {
                                        if (ray.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                                        {
                                            Sprite OverLappedSprite = ray.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                                            if (OverLappedSprite != null)
                                            {
                                                // Indexing needs Global.cityID to be a valid key or
                                                // index in ingredientUpgardePerCity, and at least
                                                // five ingredientUpgrade entries, or the lookup
                                                // throws.
                                                int potatoLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel;
                                                int sauceLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;
                                                if (!OverLappedSprite.name.Contains("RostiReady") || !OverLappedSprite.name.Contains("SausageCooked") || !OverLappedSprite.name.Equals("Ketchup") ||
                                                !OverLappedSprite.name.Contains("Mustard") || !OverLappedSprite.name.Contains("Curry") || !OverLappedSprite.name.Contains("Pretzel bun Raw_") || !OverLappedSprite.name.Contains("Sauerkraut_"))
                                                {
                                                    // Resets slab from index 3 to the end, the part the
                                                    // earlier branches leave alone. With 6 slabs,
                                                    // indices 3 to 5 are reset.
                                                    for (int k = 3; k < slab.Length; k++)
                                                    {
                                                        slab[k].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                                    }
                                                    Transform tempChild = ray.collider.transform.GetChild(0);
                                                    // Unlike the earlier branches, this one first checks
                                                    // that the plate's first child has a ProductManager,
                                                    // so plates without one are tracked but never
                                                    // enlarged.
                                                    if (tempChild.GetComponent<Collider>().gameObject.GetComponent<ProductManager>() != null)
                                                    {
                                                        // A first child named like "PotatoItem" is never
                                                        // enlarged by this branch.
                                                        if (!tempChild.name.Contains("PotatoItem"))
                                                        {
                                                            if (selectedObject.name.Contains("Ketchup") || selectedObject.name.Contains("Mustard") || selectedObject.name.Contains("Curry") ||
                                                                selectedObject.name.Contains("Potato_") || selectedObject.name.Contains("SausageCooked") || selectedObject.name.Contains("Pretzel bun Raw") || selectedObject.name.Contains("RostiReady"))
                                                            {
                                                                // As before, an ingredient already on the product
                                                                // blocks the highlight. The 90, 91 and 96 rules that
                                                                // follow apply only to the three named item kinds.
                                                                if (!tempChild.GetComponent<Collider>().gameObject.GetComponent<ProductManager>().ingredientIDs.Contains(selectedObject.GetComponent<IngredientDetails>().ID))
                                                                {
                                                                    ProductManager tempProductManager = ray.collider.gameObject.transform.GetChild(0).GetComponent<ProductManager>();
                                                                    int index_1 = tempProductManager.ingredientIDs.IndexOf(90);
                                                                    int index_2 = tempProductManager.ingredientIDs.IndexOf(91);
                                                                    int index_3 = tempProductManager.ingredientIDs.IndexOf(96);

                                                                    if (!(selectedObject.name.Contains("Pretzel bun Raw_") && index_3 != -1)
                                                                        && !(selectedObject.name.Contains("RostiReady") && (index_2 != -1 || index_1 != -1))
                                                                        && !(selectedObject.name.Contains("SausageCooked") && index_2 == -1))
                                                                    {
                                                                        // Enlarges the plate by 0.05 on x and y, keeping z.
                                                                        ray.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.05f, platesOrignalScale + 0.05f,
                                                                       ray.collider.gameObject.transform.localScale.z);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Remembered for the restore branch and for later
                                                    // frames.
                                                    scaledPlatformPlate = ray.collider.gameObject.transform;
                                                }
                                                else
                                                {
                                                    if (scaledPlatformPlate != null)
                                                    {
                                                        // Shrinks the remembered plate back and clears the
                                                        // reference.
                                                        scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                                        scaledPlatformPlate = null;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The hit is not a plate, so every slab entry goes back to
                                    // platesOrignalScale.
                                    for (int i = 0; i < slab.Length; i++)
                                    {
                                        slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                    }
                                }
                            }

                        }

                        RaycastHit raycastHit1;

                        // A fresh ray from the item decides the customer highlight. If it hits
                        // nothing, both the customer and scaledObj highlights stay as they were
                        // until a later hit.
                        if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out raycastHit1))
                        {
                            // Any collider whose name contains "Customer" counts as a delivery
                            // target.
                            if (raycastHit1.collider.gameObject.name.Contains("Customer"))
                            {
                                ResetCustomerOrderScale();
                                // Every customer is shrunk to its stored original scale before
                                // re-checking, so at most one customer is enlarged after this
                                // frame.
                                for (int SCc = 0; SCc < scaleCustomers.Length; SCc++)
                                {
                                    scaleCustomers[SCc].customerobj.localScale = new Vector3(scaleCustomers[SCc].originalScaleX, scaleCustomers[SCc].originalScaleY, 1);
                                }
                                // CheckProductDelivery is given the customer and the dragged item.
                                // Its result is kept in scaledObj for later frames, and a null
                                // result means nothing is highlighted.
                                scaledObj = CheckProductDelivery(raycastHit1.collider.gameObject.transform, selectedObject.transform);
                                if (scaledObj != null)
                                {
                                    // Only results flagged isScaleCustomer enlarge the customer
                                    // sprite itself.
                                    if (scaledObj.isScaleCustomer)
                                    {
                                        // Customer names map to array slots: Customer1 uses index
                                        // 0 and Customer9 uses index 8. The customer grows by
                                        // 0.035 on x and y with z set to 1. Any other name
                                        // containing "Customer" matches no branch, so no customer
                                        // grows.
                                        if (raycastHit1.collider.gameObject.name.Equals("Customer1"))
                                        {
                                            scaleCustomers[0].customerobj.localScale = new Vector3(scaleCustomers[0].originalScaleX + 0.035f, scaleCustomers[0].originalScaleY + 0.035f, 1);
                                            customerScaledObj = scaleCustomers[0].customerobj;
                                        }
                                        else if (raycastHit1.collider.gameObject.name.Equals("Customer2"))
                                        {
                                            scaleCustomers[1].customerobj.localScale = new Vector3(scaleCustomers[1].originalScaleX + 0.035f, scaleCustomers[1].originalScaleY + 0.035f, 1);
                                            customerScaledObj = scaleCustomers[1].customerobj;
                                        }
                                        else if (raycastHit1.collider.gameObject.name.Equals("Customer3"))
                                        {
                                            scaleCustomers[2].customerobj.localScale = new Vector3(scaleCustomers[2].originalScaleX + 0.035f, scaleCustomers[2].originalScaleY + 0.035f, 1);
                                            customerScaledObj = scaleCustomers[2].customerobj;
                                        }
                                        else if (raycastHit1.collider.gameObject.name.Equals("Customer4"))
                                        {
                                            scaleCustomers[3].customerobj.localScale = new Vector3(scaleCustomers[3].originalScaleX + 0.035f, scaleCustomers[3].originalScaleY + 0.035f, 1);
                                            customerScaledObj = scaleCustomers[3].customerobj;
                                        }
                                        else if (raycastHit1.collider.gameObject.name.Equals("Customer5"))
                                        {
                                            scaleCustomers[4].customerobj.localScale = new Vector3(scaleCustomers[4].originalScaleX + 0.035f, scaleCustomers[4].originalScaleY + 0.035f, 1);
                                            customerScaledObj = scaleCustomers[4].customerobj;
                                        }
                                        else if (raycastHit1.collider.gameObject.name.Equals("Customer6"))
                                        {
                                            scaleCustomers[5].customerobj.localScale = new Vector3(scaleCustomers[5].originalScaleX + 0.035f, scaleCustomers[5].originalScaleY + 0.035f, 1);
                                            customerScaledObj = scaleCustomers[5].customerobj;
                                        }
                                        else if (raycastHit1.collider.gameObject.name.Equals("Customer7"))
                                        {
                                            scaleCustomers[6].customerobj.localScale = new Vector3(scaleCustomers[6].originalScaleX + 0.035f, scaleCustomers[6].originalScaleY + 0.035f, 1);
                                            customerScaledObj = scaleCustomers[6].customerobj;
                                        }
                                        else if (raycastHit1.collider.gameObject.name.Equals("Customer8"))
                                        {
                                            scaleCustomers[7].customerobj.localScale = new Vector3(scaleCustomers[7].originalScaleX + 0.035f, scaleCustomers[7].originalScaleY + 0.035f, 1);
                                            customerScaledObj = scaleCustomers[7].customerobj;
                                        }
                                        else if (raycastHit1.collider.gameObject.name.Equals("Customer9"))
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
                                // Customers are only reset if one was enlarged. Clearing
                                // customerScaledObj stops later frames from repeating the reset.
                                if (customerScaledObj != null)
                                {
                                    for (int SCc = 0; SCc < scaleCustomers.Length; SCc++)
                                    {
                                        scaleCustomers[SCc].customerobj.localScale = new Vector3(scaleCustomers[SCc].originalScaleX, scaleCustomers[SCc].originalScaleY, 1);
                                        customerScaledObj = null;
                                    }
                                }
                                // Clearing scaledObj means this restore runs only once until a
                                // customer is hovered again.
                                scaledObj = null;
                            }
                        }
                    }
                }
            }
        }
    }

    #endregion
}
