/*
 * Moves the held object to follow the pointer during a drag and then raycasts forward from its new
 * position to drive hover feedback. The object is placed slightly above the pointer. The feedback
 * covers three things: whether the dustbin shows open or closed, whether a plate that can take the
 * held ingredient is enlarged, and whether a customer is enlarged when CheckProductDelivery
 * reports the held product as deliverable there. Several KitchenManager fields carry this feedback
 * between drag frames. scaledPlatformPlate, scaledObj and customerScaledObj record what is
 * currently enlarged so a later frame can restore it, and moved records that a real drag happened.
 * The object has to be moved before any raycast runs, because every ray starts from its updated
 * position.
 */
using UnityEngine;
using DG.Tweening;

public partial class KitchenManager : MonoBehaviour
{
    /// <summary>
    /// Does nothing while the result screen is active or while GameManager.canGoInside is false.
    /// Otherwise it acts only in SelectAndPut mode and only while an object is held.
    /// </summary>
    public void OnMouseDragCustom()
    {
        if (resultScreen.activeSelf || !GameManager.canGoInside)
        {
            return;
        }
        if (inputType == InputType.SelectAndPut && selectedObject != null)
        {
            if (isItemSelected == false)
            {
                // mousePositionMoved1 is the raw pointer position and is used only to compare with
                // the press position. mousePositionMoved adds offsetY so the object sits above the
                // pointer. scaleOffset becomes the depth from the camera that ScreenToWorldPoint
                // uses.
                mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset); // Current Mouse Position
                // Unity compares Vector3 values approximately. If the pointer is still where it
                // was pressed, for example (100, 200) both times, the object stays put and moved
                // is left unchanged.
                if (mousePositionMoved1 != mousePositionPressed) // Check if Player is not touching on screen for long without dragging the element
                {
                    moved = true;
                    // The z of mousePositionMoved is read as distance from the camera, so the
                    // converted point lies on a plane scaleOffset units in front of it.
                    Vector3 newPosition = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                    selectedObject.transform.position = new Vector3(newPosition.x, newPosition.y, newPosition.z);
                    ChangeSortingOrder();
                }
            }
            else
            {
                // This branch repeats the same position update, so the object follows the pointer
                // whatever isItemSelected holds.
                mousePositionMoved1 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, scaleOffset);
                mousePositionMoved = new Vector3(Input.mousePosition.x, Input.mousePosition.y + offsetY, scaleOffset); // Current Mouse Position
                if (mousePositionMoved1 != mousePositionPressed) // Check if Player is not touching on screen for long without dragging the element
                {
                    moved = true;
                    Vector3 newPosition = Camera.main.ScreenToWorldPoint(mousePositionMoved);
                    selectedObject.transform.position = new Vector3(newPosition.x, newPosition.y, newPosition.z);
                    ChangeSortingOrder();
                }
            }
            // Customer order scaling is cleared on each drag frame before the hover checks below
            // decide what to enlarge again.
            ResetCustomerOrderScale();
            RaycastHit hit;
            // The ray is cast from the held object along +Z, and the first collider it hits
            // decides the dustbin state. If nothing is hit, the dustbin keeps whichever state the
            // last hit set.
            if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out hit))
            {
                if (hit.collider.name.Equals("DustBin"))
                {
                    // The dustbin's children named "open" and "close" are toggled so exactly one
                    // of them shows.
                    dustbin.transform.Find("open").gameObject.SetActive(true);
                    dustbin.transform.Find("close").gameObject.SetActive(false);
                }
                else
                {
                    dustbin.transform.Find("open").gameObject.SetActive(false);
                    dustbin.transform.Find("close").gameObject.SetActive(true);
                }
            }
            RaycastHit vagitable;
            // The expected name is built from the current city's vegetable upgrade level, so level
            // 2 gives "Ingredient1_Cooked2". Only an exact match enters this block.
            if (selectedObject.name.Equals("Ingredient1_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientType.veg].upgradeLevel))
            {
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out vagitable))
                {
                    // The hit counts as a target only if its name contains "Plate", its first
                    // child has a sprite, and its PlateDetails.ID is below 3, which means IDs 0 to
                    // 2.
                    if (vagitable.collider.gameObject.name.Contains("Plate") && vagitable.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null && vagitable.collider.gameObject.GetComponent<PlateDetails>().ID < 3)
                    {
                        string sprite = vagitable.collider.gameObject.transform.GetChild(0).GetComponent<ProductManager>().spriteName;
                        if (!string.IsNullOrEmpty(sprite))
                        {
                            // The test looks for the digits anywhere in spriteName. A name holding
                            // neither "4" nor "1" gets the plate enlarged. A name holding either
                            // one instead restores and forgets the plate remembered from an
                            // earlier frame.
                            if (!sprite.Contains("4") && !sprite.Contains("1"))
                            {
                                // Only the first half of slab is reset here, so with six entries
                                // that is indices 0 to 2.
                                for (int i = 0; i < slab.Length / 2; i++)
                                {
                                    slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                }
                                // The plate grows by 0.125 in x and y while keeping its z, so a
                                // platesOrignalScale of 1.0 becomes 1.125. It is stored in
                                // scaledPlatformPlate so a later frame can shrink it back.
                                vagitable.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + .125f, platesOrignalScale + .125f, vagitable.collider.gameObject.transform.localScale.z);
                                scaledPlatformPlate = vagitable.collider.gameObject.transform;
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
                    else
                    {
                        // Any hit that is not an eligible plate resets every slab to
                        // platesOrignalScale.
                        for (int i = 0; i < slab.Length; i++)
                        {
                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                        }
                    }
                }
            }

            RaycastHit curryPan;
            // The dairy name includes both the ingredient level and the appliance level. For
            // example, ingredient level 1 with appliance level 3 gives "Ingredient5_Cooked1_3".
            if (selectedObject.name.Equals("Ingredient5_Cooked" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientType.dairy].upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[(int)ApplianceType.dairy].upgradeLevel))
            {
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out curryPan))
                {
                    // Unlike the vegetable case, this accepts only plates whose PlateDetails.ID is
                    // above 2.
                    if (curryPan.collider.gameObject.name.Contains("Plate") && curryPan.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null && curryPan.collider.gameObject.GetComponent<PlateDetails>().ID > 2)
                    {
                        string sprite = curryPan.collider.gameObject.transform.GetChild(0).GetComponent<ProductManager>().spriteName;
                        if (!string.IsNullOrEmpty(sprite))
                        {
                            // A spriteName holding "0" or "5" blocks the enlargement and clears
                            // any remembered plate instead.
                            if (!sprite.Contains("0") && !sprite.Contains("5"))
                            {
                                // Slabs from index 3 upward are reset before the hit plate is
                                // enlarged.
                                for (int i = 3; i < slab.Length; i++)
                                {
                                    slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                }
                                curryPan.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + .125f, platesOrignalScale + .125f, curryPan.collider.gameObject.transform.localScale.z);
                                scaledPlatformPlate = curryPan.collider.gameObject.transform;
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
                    else
                    {
                        for (int i = 0; i < slab.Length; i++)
                        {
                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                        }
                    }
                }
            }

            RaycastHit riceBowl;
            // Rice is matched by name with the "(Clone)" suffix that Unity gives instantiated
            // copies, for example "Ingredient2_0(Clone)" at upgrade level 0.
            if (selectedObject.name.Equals("Ingredient2_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientType.rice].upgradeLevel + "(Clone)"))
            {
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out riceBowl))
                {
                    if (riceBowl.collider.gameObject.name.Contains("Plate") && riceBowl.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null && riceBowl.collider.gameObject.GetComponent<PlateDetails>().ID < 3)
                    {
                        string sprite = riceBowl.collider.gameObject.transform.GetChild(0).GetComponent<ProductManager>().spriteName;
                        if (!string.IsNullOrEmpty(sprite))
                        {
                            // A spriteName holding "4" or "2" blocks the enlargement. Otherwise
                            // every slab is reset and then only the hit plate is enlarged.
                            if (!sprite.Contains("4") && !sprite.Contains("2"))
                            {
                                for (int i = 0; i < slab.Length; i++)
                                {
                                    slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                }
                                riceBowl.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + .125f, platesOrignalScale + .125f, riceBowl.collider.gameObject.transform.localScale.z);
                                scaledPlatformPlate = riceBowl.collider.gameObject.transform;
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
                    else
                    {
                        for (int i = 0; i < slab.Length; i++)
                        {
                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                        }
                    }
                }
            }

            RaycastHit noodle;
            // Noodles use the same scheme as rice: a "(Clone)" name, plates with ID below 3, and a
            // spriteName holding "4" or "3" blocks the enlargement.
            if (selectedObject.name.Equals("Ingredient3_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientType.noodle].upgradeLevel + "(Clone)"))
            {
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out noodle))
                {
                    // The plate conditions are checked left to right, so the sprite and
                    // PlateDetails lookups run only on colliders whose name contains "Plate".
                    if (noodle.collider.gameObject.name.Contains("Plate") && noodle.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null && noodle.collider.gameObject.GetComponent<PlateDetails>().ID < 3)
                    {
                        string sprite = noodle.collider.gameObject.transform.GetChild(0).GetComponent<ProductManager>().spriteName;
                        if (!string.IsNullOrEmpty(sprite))
                        {
                            if (!sprite.Contains("4") && !sprite.Contains("3"))
                            {
                                for (int i = 0; i < slab.Length; i++)
                                {
                                    slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                }
                                noodle.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + .125f, platesOrignalScale + .125f, noodle.collider.gameObject.transform.localScale.z);
                                scaledPlatformPlate = noodle.collider.gameObject.transform;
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
                    else
                    {
                        for (int i = 0; i < slab.Length; i++)
                        {
                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                        }
                    }
                }
            }
            RaycastHit sauce;
            // Sauce uses a "(Clone)" name like rice and noodles, but it targets plates with ID
            // above 2, as dairy does.
            if (selectedObject.name.Equals("Ingredient6_" + UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[(int)IngredientType.sauce].upgradeLevel + "(Clone)"))
            {
                if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out sauce))
                {
                    if (sauce.collider.gameObject.name.Contains("Plate") && sauce.collider.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite != null && sauce.collider.gameObject.GetComponent<PlateDetails>().ID > 2)
                    {
                        string sprite = sauce.collider.gameObject.transform.GetChild(0).GetComponent<ProductManager>().spriteName;
                        if (!string.IsNullOrEmpty(sprite))
                        {
                            // A spriteName holding "0" or "6" blocks the enlargement and clears
                            // the remembered plate.
                            if (!sprite.Contains("0") && !sprite.Contains("6"))
                            {
                                for (int i = 0; i < slab.Length; i++)
                                {
                                    slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                                }
                                sauce.collider.gameObject.transform.localScale = new Vector3(platesOrignalScale + .125f, platesOrignalScale + .125f, sauce.collider.gameObject.transform.localScale.z);
                                scaledPlatformPlate = sauce.collider.gameObject.transform;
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
                    else
                    {
                        for (int i = 0; i < slab.Length; i++)
                        {
                            slab[i].localScale = new Vector3(platesOrignalScale, platesOrignalScale, 1);
                        }
                    }
                }
            }

            RaycastHit customer;
            #region customerCondition
            // This customer raycast runs for any held object, not just the ingredients matched
            // above.
            if (Physics.Raycast(selectedObject.transform.position, Vector3.forward, out customer))
            {
                if (customer.collider.gameObject.name.Contains("Customer"))
                {
                    // Every customer is put back to its original scale first, so at most one
                    // customer appears enlarged at a time.
                    ResetCustomerOrderScale();
                    for (int i = 0; i < scaleCustomers.Length; i++)
                    {
                        scaleCustomers[i].customerobj.localScale = new Vector3(scaleCustomers[i].originalScaleX, scaleCustomers[i].originalScaleY, 1);
                    }
                    // CheckProductDelivery compares the hit customer with the held object. A
                    // customer is enlarged only when its result is non-null and has
                    // isScaleCustomer set. The result is kept in scaledObj so it can be undone
                    // later.
                    scaledObj = CheckProductDelivery(customer.collider.gameObject.transform, selectedObject.transform);
                    if (scaledObj != null && scaledObj.isScaleCustomer)
                    {
                        // The customer is picked by its exact collider name. Customers 1 to 3 grow
                        // by 0.005 and customers 4 to 6 grow by 0.015, so an originalScaleX of 0.3
                        // becomes 0.305 or 0.315.
                        if (customer.collider.gameObject.name.Equals("Customer1"))
                        {
                            scaleCustomers[0].customerobj.localScale = new Vector3(scaleCustomers[0].originalScaleX + .005f, scaleCustomers[0].originalScaleY + .005f, 1);
                            customerScaledObj = scaleCustomers[0].customerobj;
                        }
                        else if (customer.collider.gameObject.name.Equals("Customer2"))
                        {
                            scaleCustomers[1].customerobj.localScale = new Vector3(scaleCustomers[1].originalScaleX + .005f, scaleCustomers[1].originalScaleY + .005f, 1);
                            customerScaledObj = scaleCustomers[1].customerobj;
                        }
                        else if (customer.collider.gameObject.name.Equals("Customer3"))
                        {
                            scaleCustomers[2].customerobj.localScale = new Vector3(scaleCustomers[2].originalScaleX + .005f, scaleCustomers[2].originalScaleY + .005f, 1);
                            customerScaledObj = scaleCustomers[2].customerobj;
                        }
                        else if (customer.collider.gameObject.name.Equals("Customer4"))
                        {
                            scaleCustomers[3].customerobj.localScale = new Vector3(scaleCustomers[3].originalScaleX + .015f, scaleCustomers[3].originalScaleY + .015f, 1);
                            customerScaledObj = scaleCustomers[3].customerobj;
                        }
                        else if (customer.collider.gameObject.name.Equals("Customer5"))
                        {
                            scaleCustomers[4].customerobj.localScale = new Vector3(scaleCustomers[4].originalScaleX + .015f, scaleCustomers[4].originalScaleY + .015f, 1);
                            customerScaledObj = scaleCustomers[3].customerobj;
                        }
                        else if (customer.collider.gameObject.name.Equals("Customer6"))
                        {
                            scaleCustomers[5].customerobj.localScale = new Vector3(scaleCustomers[5].originalScaleX + .015f, scaleCustomers[5].originalScaleY + .015f, 1);
                            customerScaledObj = scaleCustomers[3].customerobj;
                        }
                    }
                }
                else
                {
                    // If the ray hits anything other than a customer, the enlargement recorded in
                    // scaledObj is undone. Its objTransform goes back to originalScale and all
                    // customers are restored. If objTransform is null, scaledObj is kept as it is.
                    if (scaledObj != null)
                    {
                        if (scaledObj.objTransform != null)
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
                            // Clearing scaledObj means the next non-customer hit does nothing here
                            // until a new delivery check stores another result.
                            scaledObj = null;
                        }
                    }
                }
            }
            #endregion
        }
    }
}
