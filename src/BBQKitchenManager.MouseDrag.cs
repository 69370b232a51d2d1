/*
 * Makes the held object follow the pointer while it is dragged in the kitchen, and highlights
 * whatever lies under it. Each call moves the selected object to the pointer's world position,
 * raises its sorting order, then casts rays forward from its new position to switch the dustbin
 * between its open and closed sprites, enlarge a matching plate or tray, or enlarge a customer.
 * The highlight state lives in fields that persist between calls: scaledPlatformPlate, scaledObj
 * and customerScaledObj remember what was enlarged so a later frame can restore it to its original
 * scale. The method relies on selectedObject and mousePositionPressed having been set before the
 * drag starts, and it is meant to run repeatedly, once for each drag update.
 */
using UnityEngine;
using System.Linq;
using System;

public partial class BBQKitchenManager : MonoBehaviour
{
    #region Drag
    /// <summary>
    /// Runs on each drag update. Only the SelectAndPut input mode with a live selection does any
    /// work; in every other case the method returns without changing anything.
    /// </summary>
    public void OnMouseDragCustom()
    {
        // While the result screen is showing, or GameManager.canGoInside is false, dragging is
        // ignored and all highlight state stays as it was.
        if (resultScreen.activeSelf || !GameManager.canGoInside)
        {
            return;
        }
        // Everything below dereferences selectedObject, so this null check must stay ahead of
        // every raycast.
        if (inputType == InputType.SelectAndPut && selectedObject != null)
        {
            // isItemSelected false means a single loose object is being dragged, such as a cooked
            // food piece; the else branch handles an assembled item whose children need their own
            // sorting orders.
            if (!isItemSelected)
            {
                // Two screen points are built. mousePositionMoved1 is the raw pointer, used only
                // to detect movement against the press point. mousePositionMoved is lifted by
                // offsetY so the object sits above the pointer. scaleOffset is the z value, which
                // ScreenToWorldPoint uses as the distance from the camera. For example, a pointer
                // at (300, 400) with offsetY 50 places the object at the world point under (300,
                // 450).
                mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);
                // Unity's Vector3 inequality uses approximate comparison, so a tap that never
                // leaves the press point leaves moved false and the object stays where it is.
                if (mousePositionMoved1 != mousePositionPressed)
                {
                    // moved and shouldPlaySFX are only set here, never cleared, so whatever code
                    // reads them must reset them itself.
                    moved = true;
                    shouldPlaySFX = true;
                    // The full world point, z included, is applied to the object, so its depth
                    // comes from scaleOffset and not from its previous position.
                    Vector3 touchPosition = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                    selectedObject.transform.position = new Vector3(touchPosition.x, touchPosition.y, touchPosition.z);
                    // GetComponent returns null when there is no SpriteRenderer, so objects
                    // without one are moved but keep their sorting order.
                    bool selectedObjIsSprite = selectedObject.GetComponent<SpriteRenderer>() ? true : false;
                    if (selectedObjIsSprite)
                        selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 20;
                }
            }
            else
            {
                // Same movement test and offset as the single-object branch, but here the dragged
                // object is a container whose visible children are reordered as well.
                mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset);
                if (mousePositionMoved1 != mousePositionPressed)
                {
                    moved = true;
                    shouldPlaySFX = true;
                    Vector3 touchPosition = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                    selectedObject.transform.position = new Vector3(touchPosition.x, touchPosition.y, touchPosition.z);
                    // The container is raised to order 20, and the loop below puts its children at
                    // 21 or higher so they always draw above it.
                    selectedObject.GetComponent<SpriteRenderer>().sortingOrder = 20;
                    // The child reordering only applies when the dragged object is named "Item" or
                    // "Item(Clone)"; any other container just moves.
                    for(int j = 0; j < selectedObject.transform.childCount; j++)
                    {
                        if (selectedObject.transform.name.Equals("Item") || selectedObject.transform.name.Equals("Item(Clone)"))
                        {
                            // The starting value is 21 and it is not reset between children. A
                            // child whose name matches no case below takes the order set by the
                            // previous matched child, or 21 if none matched yet. For example,
                            // active children PorkChops then Salad give 23 and 23.
                            int sortingOrderValue = 21;
                            for (int i = 0; i < selectedObject.transform.childCount; i++)
                            {
                                // Inactive children are skipped, so hidden food pieces keep
                                // whatever order they had.
                                if (selectedObject.transform.GetChild(i).gameObject.activeSelf)
                                {
                                    // The table is chosen from the parent of itemSelected, not of
                                    // selectedObject. A parent whose name contains "Tray" uses the
                                    // side-dish ordering; anything else uses the plate ordering.
                                    if (!itemSelected.transform.parent.name.Contains("Tray"))
                                    {
                                        switch (selectedObject.transform.GetChild(i).name)
                                        {
                                            // Pork chops draw at 23, and their own first child is
                                            // set two lower, at 21, so it stays beneath the chop
                                            // but above the container at 20.
                                            case "PorkChops": sortingOrderValue = 23; selectedObject.transform.GetChild(i).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = sortingOrderValue - 2; break;
                                            case "GrilledZucchini":
                                            // Zucchini and corn share the same order, 24, which is
                                            // the top layer on a plate.
                                            case "GrilledCorn": sortingOrderValue = 24; break;
                                            // Bread on a plate sits at 22, below pork chops and
                                            // the grilled vegetables.
                                            case "Bread": sortingOrderValue = 22; break;
                                        }
                                    }
                                    else
                                    {
                                        // Tray layering from top to bottom: MashedPotato 25, Bread
                                        // 24, HushPuppies 23, BakedBeans 22.
                                        switch (selectedObject.transform.GetChild(i).name)
                                        {
                                            case "MashedPotato": sortingOrderValue = 25; break;
                                            case "HushPuppies": sortingOrderValue = 23; break;
                                            case "BakedBeans": sortingOrderValue = 22; break;
                                            case "Bread": sortingOrderValue = 24; break;
                                        }
                                    }
                                    // The chosen value is written to every active child, including
                                    // ones that matched no case, using the carried value described
                                    // above.
                                    selectedObject.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingOrder = sortingOrderValue;
                                }
                            }
                        }
                    }
                }
            }

            // Called on every drag update before the raycasts, so any customer-order highlight
            // from the previous frame is reset before the customer check below can set it again.
            ResetCustomerOrderScale();
            RaycastHit hit;
            // The ray starts at the object's new position and points along +Z, into the scene, so
            // it hits the first collider behind the dragged object. If it hits nothing, the
            // dustbin keeps the state it had from the last hit.
            if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit))
            {
                // Hovering over the collider named exactly "DustBin" shows the open sprite;
                // hovering over any other collider shows the closed one.
                if (hit.collider.name.Equals("DustBin"))
                {
                    dustbin.transform.Find("open").gameObject.SetActive(true);
                    dustbin.transform.Find("close").gameObject.SetActive(false);
                } else
                {
                    dustbin.transform.Find("open").gameObject.SetActive(false);
                    dustbin.transform.Find("close").gameObject.SetActive(true);
                }
            }

            RaycastHit hitPCCooked;
            // Plate highlighting for cooked pork chops. The name must match exactly, so a clone
            // named differently is not handled here.
            if (selectedObject.name.Equals("PorkChops_Cooked") && Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitPCCooked))
            {
                // Only colliders whose name contains lowercase "plate" qualify, and the named
                // special plates are excluded by the extra checks.
                if (hitPCCooked.collider.gameObject.name.Contains("plate") && !hitPCCooked.collider.gameObject.name.Contains("PorkChopsPlatesChunk") && !hitPCCooked.collider.gameObject.name.Contains("MacNCheesePlate") &&
                    !hitPCCooked.collider.gameObject.name.Contains("CornDogPlate"))
                {
                    // When the plate's first child has no sprite, it is given the sprite found by
                    // GetComponentInParent, which checks the plate object itself first. No
                    // enlargement happens in that frame; the scale check waits for the next
                    // update.
                    if (hitPCCooked.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                    {
                        hitPCCooked.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hitPCCooked.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                    }
                    else if (hitPCCooked.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {
                        Sprite sprite = hitPCCooked.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                        if (sprite != null)
                        {
                            if (!sprite.name.Contains("PorkChops") || !sprite.name.Contains("MashedPotato") || !sprite.name.Contains("GrilledZucchini") ||
                            !sprite.name.Contains("GrilledCorn") || !sprite.name.Contains("BakedBeans") || !sprite.name.Contains("Bread"))
                            {
                                // Only the first half of slab is reset here; the second half keeps
                                // its current scale.
                                for (int i = 0; i < slab.Length / 2; i++)
                                {
                                    slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                }
                                // Child 0 of the hit plate holds the food slots, looked up by
                                // name. The plate grows by 0.125 on x and y only if its PorkChops
                                // slot is still inactive, so a plate that already has chops is not
                                // enlarged. For example, platesOrignalScale 1 gives 1.125, and z
                                // is kept.
                                Transform platePieceTransform = hitPCCooked.collider.transform.GetChild(0);
                                if (!platePieceTransform.Find("PorkChops").gameObject.activeSelf)
                                {
                                    hitPCCooked.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hitPCCooked.collider.gameObject.transform.localScale.z);
                                }
                                // The plate is recorded even when it was not enlarged, so later
                                // restore code has a single reference to reset.
                                scaledPlatformPlate = hitPCCooked.collider.gameObject.transform;
                            }else
                            {
                                // On this path the remembered plate is put back to the original x
                                // and y scale, keeping its z, and the reference is cleared so it
                                // is not restored twice.
                                if(scaledPlatformPlate != null)
                                {
                                    scaledPlatformPlate.localScale = new Vector3(platesOrignalScale, platesOrignalScale, scaledPlatformPlate.localScale.z);
                                    scaledPlatformPlate = null;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // When the ray hits something that is not an eligible plate, every slab entry
                    // is reset, undoing any enlargement from earlier frames.
                    for (int i = 0; i < slab.Length; i++)
                    {
                        slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                    }
                }

            }

            RaycastHit hitGrilledCornCooked;
            // The same plate highlighting for grilled corn, matched by its exact clone name.
            if (selectedObject.name.Equals("GrilledCorn_0(Clone)") && Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitGrilledCornCooked))
            {
                if (hitGrilledCornCooked.collider.gameObject.name.Contains("plate") && !hitGrilledCornCooked.collider.gameObject.name.Contains("PorkChopsPlatesChunk") && !hitGrilledCornCooked.collider.gameObject.name.Contains("MacNCheesePlate") &&
                    !hitGrilledCornCooked.collider.gameObject.name.Contains("CornDogPlate"))
                {
                    if (hitGrilledCornCooked.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                    {
                        hitGrilledCornCooked.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hitGrilledCornCooked.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                    }
                    else if (hitGrilledCornCooked.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {
                        // In this block the sprite is read from the grandchild, two levels below
                        // the plate, not from child 0 as in the pork chop block.
                        Sprite sprite = hitGrilledCornCooked.collider.gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                        if (sprite != null)
                        {
                            if (!sprite.name.Contains("PorkChops") || !sprite.name.Equals("MashedPotato") || !sprite.name.Equals("GrilledZucchini") ||
                            !sprite.name.Equals("GrilledCorn") || !sprite.name.Contains("BakedBeans") || !sprite.name.Contains("Bread"))
                            {
                                for (int i = 0; i < slab.Length / 2; i++)
                                {
                                    slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                }
                                Transform platePieceTransform = hitGrilledCornCooked.collider.transform.GetChild(0);
                                // Corn and zucchini are checked together, so a plate already
                                // holding either one is not enlarged for corn.
                                if (!platePieceTransform.Find("GrilledZucchini").gameObject.activeSelf && !platePieceTransform.Find("GrilledCorn").gameObject.activeSelf)
                                {
                                    hitGrilledCornCooked.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hitGrilledCornCooked.collider.gameObject.transform.localScale.z);
                                }
                                scaledPlatformPlate = hitGrilledCornCooked.collider.gameObject.transform;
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
                else
                {
                    // When the target is not an eligible plate, all slabs return to their original
                    // scale.
                    for (int i = 0; i < slab.Length; i++)
                    {
                        slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                    }
                }
            }

            RaycastHit macncheeseHit;
            // A dragged object named exactly "Main Beverage" is matched against MacNCheesePlate
            // colliders and uses the macCheesePlate array instead of slab.
            if (selectedObject.name.Equals("Main Beverage") && Physics.Raycast(selectedObject.transform.position, Vector3.forward, out macncheeseHit))
            {
                if (macncheeseHit.collider.gameObject.name.Contains("MacNCheesePlate"))
                {
                    GameObject macncheeseObj = macncheeseHit.collider.gameObject;
                    // As with the other plates, an empty sprite on child 0 is filled from the
                    // plate's own renderer, and scaling waits for the next frame.
                    if (macncheeseHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                    {
                        macncheeseHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = macncheeseHit.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                    }
                    else if (macncheeseHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {
                        Sprite sprite = macncheeseHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                        if (sprite != null)
                        {
                            if (!sprite.name.Contains("PorkChops") || !sprite.name.Equals("MashedPotato") || !sprite.name.Equals("GrilledZucchini") ||
                            !sprite.name.Equals("GrilledCorn") || !sprite.name.Contains("BakedBeans") || !sprite.name.Contains("Bread"))
                            {
                                // Resets the first half of macCheesePlate before the hit plate is
                                // enlarged.
                                for (int i = 0; i < macCheesePlate.Length / 2; i++)
                                {
                                    macCheesePlate[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                }
                                if (macncheeseObj.activeSelf)
                                {
                                    // This plate grows by 0.15 instead of 0.125, and there is no
                                    // slot check, so it is enlarged whenever it is active. For
                                    // example, 1 becomes 1.15.
                                    macncheeseObj.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.15f, platesOrignalScale + 0.15f, macncheeseHit.collider.gameObject.transform.localScale.z);
                                }
                                scaledPlatformPlate = macncheeseHit.collider.gameObject.transform;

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
                else
                {
                    // When the ray hits anything other than a MacNCheesePlate, every entry of
                    // macCheesePlate is restored.
                    for (int i = 0; i < macCheesePlate.Length; i++)
                    {
                        macCheesePlate[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                    }
                }
            }

            RaycastHit hitGrilledZucchiniCooked;
            // Zucchini highlighting follows the corn block: the same plate filter, the same
            // grandchild sprite lookup and the same shared slot check.
            if (selectedObject.name.Equals("GrilledZucchini_0(Clone)") && Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hitGrilledZucchiniCooked))
            {
                if (hitGrilledZucchiniCooked.collider.gameObject.name.Contains("plate") && !hitGrilledZucchiniCooked.collider.gameObject.name.Contains("PorkChopsPlatesChunk") && !hitGrilledZucchiniCooked.collider.gameObject.name.Contains("MacNCheesePlate") &&
                    !hitGrilledZucchiniCooked.collider.gameObject.name.Contains("CornDogPlate"))
                {
                    if (hitGrilledZucchiniCooked.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                    {
                        hitGrilledZucchiniCooked.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = hitGrilledZucchiniCooked.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                    }
                    else if (hitGrilledZucchiniCooked.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {
                        Sprite sprite = hitGrilledZucchiniCooked.collider.gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                        if (sprite != null)
                        {
                            if (!sprite.name.Contains("PorkChops") || !sprite.name.Equals("MashedPotato") || !sprite.name.Equals("GrilledZucchini") ||
                            !sprite.name.Equals("GrilledCorn") || !sprite.name.Contains("BakedBeans") || !sprite.name.Contains("Bread"))
                            {
                                for (int i = 0; i < slab.Length / 2; i++)
                                {
                                    slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                }
                                Transform platePieceTransform = hitGrilledZucchiniCooked.collider.transform.GetChild(0);
                                // The plate is enlarged only while both the GrilledZucchini and
                                // GrilledCorn slots are inactive, because the two share one place
                                // on a plate.
                                if (!platePieceTransform.Find("GrilledZucchini").gameObject.activeSelf && !platePieceTransform.Find("GrilledCorn").gameObject.activeSelf)
                                {
                                    hitGrilledZucchiniCooked.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, hitGrilledZucchiniCooked.collider.gameObject.transform.localScale.z);
                                }
                                scaledPlatformPlate = hitGrilledZucchiniCooked.collider.gameObject.transform;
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
                else
                {
                    // A non-plate target restores all slabs.
                    for (int i = 0; i < slab.Length; i++)
                    {
                        slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                    }
                }
            }

            RaycastHit breadHit;
            // Bread can go onto either a tray or a plate, so this block picks which array to reset
            // from the name of the hit collider.
            if (selectedObject.name.Equals("Bread_0(Clone)") && Physics.Raycast(selectedObject.transform.position, Vector3.forward, out breadHit))
            {
                // Because && binds tighter than ||, any collider whose name contains "Tray"
                // qualifies outright, while a "plate" collider also has to pass the two
                // exclusions.
                if (breadHit.collider.gameObject.name.Contains("Tray") || breadHit.collider.gameObject.name.Contains("plate") && !breadHit.collider.gameObject.name.Contains("PorkChopsPlatesChunk") && !breadHit.collider.gameObject.name.Contains("MacNCheesePlate"))
                {
                    if (breadHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                    {
                        breadHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = breadHit.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                    }
                    else if (breadHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                    {
                        Sprite sprite = breadHit.collider.gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                        if (sprite != null)
                        {
                            if (!sprite.name.Contains("HushPuppies") || !sprite.name.Equals("BakedBeans") || !sprite.name.Equals("MashedPotato") ||
                            !sprite.name.Equals("Bread"))
                            {
                                // The loop runs slab.Length / 2 times and resets that many entries
                                // of tray when a tray was hit, and of slab otherwise.
                                for (int i = 0; i < slab.Length / 2; i++)
                                {
                                    if (breadHit.collider.gameObject.name.Contains("Tray"))
                                    {
                                        tray[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                    }
                                    else
                                    {
                                        slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                    }
                                }
                                Transform platePieceTransform = breadHit.collider.transform.GetChild(0);
                                // The target is enlarged by 0.125 only while its Bread slot is
                                // inactive, for trays and plates alike.
                                if (!platePieceTransform.Find("Bread").gameObject.activeSelf)
                                {
                                    breadHit.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, breadHit.collider.gameObject.transform.localScale.z);
                                }
                                // The tray or plate is remembered so a later update can restore
                                // it.
                                scaledPlatformPlate = breadHit.collider.gameObject.transform;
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
                } else
                {
                    // When the target is neither a tray nor an eligible plate, both the tray and
                    // slab arrays are restored in full.
                    for (int i = 0; i < tray.Length; i++)
                    {
                        tray[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                    }
                    for (int i = 0; i < slab.Length; i++)
                    {
                        slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                    }
                }
            }

            // Mashed potato, baked beans and hush puppies can only be placed on trays, so only
            // colliders whose name contains "Tray" are considered.
            if (selectedObject.name.Equals("MashedPotato_0(Clone)") || selectedObject.name.Equals("BakedBeans_0(Clone)") || selectedObject.name.Equals("HushPuppies_0(Clone)"))
            {
                RaycastHit macnPotatoHit;
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out macnPotatoHit))
                {
                    if (macnPotatoHit.collider.gameObject.name.Contains("Tray"))
                    {
                        // An empty child 0 sprite is filled from the tray's own renderer first,
                        // and scaling waits for the next update.
                        if (macnPotatoHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite == null)
                        {
                            macnPotatoHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = macnPotatoHit.collider.gameObject.transform.GetComponentInParent<SpriteRenderer>().sprite;
                        }
                        else if (macnPotatoHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null)
                        {
                            Sprite sprite = macnPotatoHit.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite;
                            if (sprite != null)
                            {
                                if (!sprite.name.Contains("PorkChops") || !sprite.name.Contains("MashedPotato") || !sprite.name.Contains("GrilledZucchini") ||
                                !sprite.name.Contains("GrilledCorn") || !sprite.name.Contains("BakedBeans") || !sprite.name.Contains("Bread"))
                                {
                                    // Resets the first half of tray before the hit tray is
                                    // enlarged.
                                    for (int i = 0; i < tray.Length / 2; i++)
                                    {
                                        tray[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                    }
                                    Transform platePieceTransform = macnPotatoHit.collider.transform.GetChild(0);
                                    // Each side dish checks only its own slot. For example,
                                    // dragging MashedPotato_0(Clone) over a tray whose
                                    // MashedPotato slot is active leaves the tray unscaled, while
                                    // dragging BakedBeans over the same tray enlarges it if the
                                    // BakedBeans slot is empty.
                                    if ((selectedObject.name.Contains("MashedPotato_0(Clone)") && !platePieceTransform.Find("MashedPotato").gameObject.activeSelf) ||
                                        (selectedObject.name.Contains("BakedBeans_0(Clone)") && !platePieceTransform.Find("BakedBeans").gameObject.activeSelf) ||
                                        ((selectedObject.name.Contains("HushPuppies_0(Clone)") && !platePieceTransform.Find("HushPuppies").gameObject.activeSelf)))
                                    {
                                        macnPotatoHit.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + 0.125f, platesOrignalScale + 0.125f, macnPotatoHit.collider.gameObject.transform.localScale.z);
                                    }
                                    // The tray is remembered whether or not it grew, so the
                                    // restore branch always has a reference to reset.
                                    scaledPlatformPlate = macnPotatoHit.collider.gameObject.transform;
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
                    else
                    {
                        // Any non-tray target restores every tray to its original scale.
                        for (int i = 0; i < tray.Length; i++)
                        {
                            tray[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                        }
                    }
                }
            }

            // Customer highlighting runs for every selected object, whatever its name, after the
            // plate checks.
            RaycastHit customerHit;
            if(Physics.Raycast(selectedObject.transform.position, Vector3.forward, out customerHit))
            {
                // Any collider whose name contains "Customer" counts as a customer hit.
                if (customerHit.collider.gameObject.name.Contains("Customer"))
                {
                    // All customers are first put back to their stored original x and y, so at
                    // most one customer ends up enlarged after this block.
                    ResetCustomerOrderScale();
                    for (int i = 0; i < scaleCustomers.Length; i++)
                    {
                        scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                    }

                    // The result of CheckProductDelivery is kept in scaledObj, and its
                    // isScaleCustomer flag decides whether the customer is enlarged. The same
                    // object is used later to restore the scale when the pointer moves off.
                    scaledObj = CheckProductDelivery(customerHit.collider.gameObject.transform, selectedObject.transform);
                    // A null result leaves every customer at the original scale just set above.
                    if (scaledObj != null && scaledObj.isScaleCustomer)
                    {
                        // Names Customer1 to Customer9 map to indexes 0 to 8 of scaleCustomers, so
                        // that array needs at least nine entries in that order. Any other name,
                        // such as Customer10, gets no enlargement.
                        if (customerHit.collider.gameObject.name.Equals("Customer1"))
                        {
                            // The customer grows by 0.035 on x and y. For example, original 0.8
                            // and 0.9 become 0.835 and 0.935, with z fixed at 1, and the transform
                            // is remembered in customerScaledObj.
                            scaleCustomers[0].customerobj.localScale = new Vector3(scaleCustomers[0].originalScaleX + 0.035f, scaleCustomers[0].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[0].customerobj;
                        }
                        else if (customerHit.collider.gameObject.name.Equals("Customer2"))
                        {
                            scaleCustomers[1].customerobj.localScale = new Vector3(scaleCustomers[1].originalScaleX + 0.035f, scaleCustomers[1].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[1].customerobj;
                        }
                        else if (customerHit.collider.gameObject.name.Equals("Customer3"))
                        {
                            scaleCustomers[2].customerobj.localScale = new Vector3(scaleCustomers[2].originalScaleX + 0.035f, scaleCustomers[2].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[2].customerobj;
                        }
                        else if (customerHit.collider.gameObject.name.Equals("Customer4"))
                        {
                            scaleCustomers[3].customerobj.localScale = new Vector3(scaleCustomers[3].originalScaleX + 0.035f, scaleCustomers[3].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[3].customerobj;
                        }
                        else if (customerHit.collider.gameObject.name.Equals("Customer5"))
                        {
                            scaleCustomers[4].customerobj.localScale = new Vector3(scaleCustomers[4].originalScaleX + 0.035f, scaleCustomers[4].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[4].customerobj;
                        }
                        else if (customerHit.collider.gameObject.name.Equals("Customer6"))
                        {
                            scaleCustomers[5].customerobj.localScale = new Vector3(scaleCustomers[5].originalScaleX + 0.035f, scaleCustomers[5].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[5].customerobj;
                        }
                        else if (customerHit.collider.gameObject.name.Equals("Customer7"))
                        {
                            scaleCustomers[6].customerobj.localScale = new Vector3(scaleCustomers[6].originalScaleX + 0.035f, scaleCustomers[6].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[6].customerobj;
                        }
                        else if (customerHit.collider.gameObject.name.Equals("Customer8"))
                        {
                            scaleCustomers[7].customerobj.localScale = new Vector3(scaleCustomers[7].originalScaleX + 0.035f, scaleCustomers[7].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[7].customerobj;
                        }
                        else if (customerHit.collider.gameObject.name.Equals("Customer9"))
                        {
                            scaleCustomers[8].customerobj.localScale = new Vector3(scaleCustomers[8].originalScaleX + 0.035f, scaleCustomers[8].originalScaleY + 0.035f, 1);
                            customerScaledObj = scaleCustomers[8].customerobj;
                        }
                    }
                }else
                {
                    // When the ray hits something other than a customer, the earlier delivery
                    // target is restored. Its x and y go back to originalScale and its z is kept.
                    // When the ray hits nothing at all, this restore does not run.
                    if(scaledObj != null && scaledObj.objTransform != null)
                    {
                        scaledObj.objTransform.transform.localScale = new Vector3(scaledObj.originalScale, scaledObj.originalScale, scaledObj.objTransform.transform.localScale.z);
                        // The order scale is reset again here because the customer highlight is
                        // being cleared.
                        ResetCustomerOrderScale();
                        if (customerScaledObj != null) {
                            // All customers return to their stored original scale, and
                            // customerScaledObj is cleared.
                            for (int i = 0; i < scaleCustomers.Length; i++)
                            {
                                scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                                customerScaledObj = null;
                            }
                        }
                        // Clearing scaledObj makes this restore run only once after the pointer
                        // leaves a customer, until another customer is hit.
                        scaledObj = null;
                    }
                   
                }
            }
        }
    }
    #endregion
}
