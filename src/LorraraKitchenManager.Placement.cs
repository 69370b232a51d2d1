/*
 * Decides what happens when the held object, selectedObject, is dropped on a plate transform t, in
 * two variants that share one skeleton. Each first passes the object's ingredient ID to the
 * plate's first-child ProductManager, then branches on that ProductManager's matched flag, which
 * it clears at the end of the matched branch. A matched cooked quesadilla, chicken steak or
 * chimichanga is accepted unless the ProductManager on the plate's Item child already holds one of
 * two blocking ingredient IDs, and is then released from its frying pan, its auto cooker slot or
 * its other parent. Both methods share selectedObject, itemPos, the saved scaleX and scaleY,
 * doScale and shouldMove with the rest of the class, and selectedObject must be non-null on entry
 * because each method reads it before any check.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.EventSystems;
using DG.Tweening.Core;
using System.Linq;

public partial class LorraraKitchenManager : MonoBehaviour
{

    /// <summary>
    /// Expects t to have a first child with a ProductManager and a child named Item with one too,
    /// plus a PlateDetails on t when a cooked dish arrives. An accepted dish is emptied out of its
    /// source and the selection ends; a blocked dish or any burnt dish raises shouldMove instead,
    /// and anything else goes to resetSelected with checkWithPlate raised.
    /// </summary>
    void PutSelectedToTarget(Transform t)
    {
        // Only objects carrying IngredientDetails pass their ID to the plate; a dish without it
        // still reaches the matched check below.
        if (selectedObject.GetComponent<IngredientDetails>())
        {
            t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForMexicanStreet(selectedObject.GetComponent<IngredientDetails>().ID);
            var itemId = selectedObject.GetComponent<IngredientDetails>().ID;
        }
        // The flag is read only after the ID has been handed to the plate, and it is set back to
        // false at the end of this branch whatever the outcome, so one drop cannot leave it true
        // for the next.
        if (t.GetChild(0).GetComponent<ProductManager>().matched)
        {
            // Dishes are told apart by exact, case-sensitive GameObject names; an object renamed
            // to Cooked Ingredients further down no longer matches any of these checks.
            string quesiDilla = "Quesadilla", chikenStk = "ChickenSteak", chimichangameal = "Chimichanga";
            if (selectedObject.name.Equals(chikenStk) || selectedObject.name.Equals(quesiDilla) || selectedObject.name.Equals(chimichangameal))
            {
                // The plate's ID is kept for the StopParticle coroutine that starts once the dish
                // is accepted.
                var iD = t.GetComponent<PlateDetails>().ID;
                // A dish whose direct parent has FryingPanDetails came from a pan; a dish under
                // any other parent is handled in the else branch.
                if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                {
                    if (selectedObject.name.Equals(chikenStk))
                    {
                        var parent = t.Find("Item");
                        // Steak is refused when the Item's ingredient list already holds 14 or 16;
                        // a list such as {3, 15} holds neither, so the steak is accepted.
                        if (!parent.GetComponent<ProductManager>().ingredientIDs.Contains(14) && !parent.GetComponent<ProductManager>().ingredientIDs.Contains(16))
                        {
                            // The pan is reset first, while selectedObject still points at the
                            // dish and its parent is still the pan.
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                            // The dish object is not destroyed: it is parked at itemPos with no
                            // sprite, so it stays in the scene but draws nothing.
                            selectedObject.transform.position = itemPos;
                            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            // Restores x and y from the saved scaleX and scaleY and keeps z; with
                            // scaleX 0.8, scaleY 0.8 and z 1 the dish ends at (0.8, 0.8, 1). The
                            // saved values are then zeroed and doScale is raised.
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            // Clearing selectedObject must come after every line that reads it;
                            // the sound and the coroutine below use only iD.
                            selectedObject = null;
                            SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);

                            StartCoroutine(StopParticle(iD));
                        }
                        else
                        {
                            // A blocked dish is not consumed: it stays selected, and shouldMove is
                            // raised instead.
                            shouldMove = true;
                        }

                    }
                    else if (selectedObject.name.Equals(quesiDilla))
                    {
                        var parent = t.Find("Item");
                        // A quesadilla is blocked by 16 or 15. PutSelectedToTarget1 uses the same
                        // pair, so keep the two methods in step when changing a rule.
                        if (!parent.GetComponent<ProductManager>().ingredientIDs.Contains(16) && !parent.GetComponent<ProductManager>().ingredientIDs.Contains(15))
                        {
                            // Same acceptance steps as the steak case: reset the pan, park the
                            // dish, restore its scale, play the sound and stop the plate's
                            // particle.
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                            selectedObject.transform.position = itemPos;
                            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                            SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);

                            StartCoroutine(StopParticle(iD));
                        }
                        else
                        {
                            shouldMove = true;
                        }

                    }
                    else if (selectedObject.name.Equals(chimichangameal))
                    {
                        var parent = t.Find("Item");
                        // Chimichanga is refused by 14 or 15, so each dish has its own blocking
                        // pair: steak 14 and 16, quesadilla 16 and 15, chimichanga 14 and 15.
                        if (!parent.GetComponent<ProductManager>().ingredientIDs.Contains(14) &&
                            !parent.GetComponent<ProductManager>().ingredientIDs.Contains(15))
                        {

                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                            selectedObject.transform.position = itemPos;
                            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                            SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);

                            StartCoroutine(StopParticle(iD));
                        }
                        else
                        {
                            shouldMove = true;
                        }
                    }
                }
                else
                {
                    // Without a pan parent, the grandparent decides the source: an
                    // AutoCookerManager there means the cooker's own reset runs with the dish's
                    // slot, otherwise the dish is cleared where it sits.
                    if (selectedObject.name.Equals(chikenStk))
                    {
                        var parent = t.Find("Item");
                        if (!parent.GetComponent<ProductManager>().ingredientIDs.Contains(14) && !parent.GetComponent<ProductManager>().ingredientIDs.Contains(16))
                        {
                            if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                            {
                                // The cooker's slots are quesadilla 0, steak 1 and chimichanga 2.
                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
                            }
                            else
                            {
                                // The holder is emptied rather than the dish destroyed: its
                                // collider comes back on and the dish gets ID -1, price 0 and the
                                // name Cooked Ingredients, so none of the dish-name checks here
                                // match it again.
                                selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                selectedObject.GetComponent<IngredientDetails>().price = 0;
                                selectedObject.name = "Cooked Ingredients";
                                selectedObject.SetActive(false);
                                selectedObject.transform.position = itemPos;
                                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            }
                            // Scale is restored for both the cooker case and the in-place case,
                            // after the if/else has run.
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                            // Sound and particle stop happen only on acceptance; the blocked else
                            // branch below has neither.
                            SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);

                            StartCoroutine(StopParticle(iD));
                        }
                        else
                        {
                            shouldMove = true;
                        }
                    }
                    else if (selectedObject.name.Equals(quesiDilla))
                    {
                        var parent = t.Find("Item");
                        if (!parent.GetComponent<ProductManager>().ingredientIDs.Contains(16) &&
                            !parent.GetComponent<ProductManager>().ingredientIDs.Contains(15))
                        {

                            if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                            {
                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
                            }
                            else
                            {
                                selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                selectedObject.GetComponent<IngredientDetails>().price = 0;
                                selectedObject.name = "Cooked Ingredients";
                                selectedObject.SetActive(false);
                                selectedObject.transform.position = itemPos;
                                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            }
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                            SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);

                            StartCoroutine(StopParticle(iD));
                        }
                        else
                        {
                            shouldMove = true;

                        }
                    }
                    else if (selectedObject.name.Equals(chimichangameal))
                    {
                        var parent = t.Find("Item");
                        if (!parent.GetComponent<ProductManager>().ingredientIDs.Contains(14) &&
                            !parent.GetComponent<ProductManager>().ingredientIDs.Contains(15))
                        {

                            if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                            {
                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(2);
                            }
                            else
                            {
                                selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                selectedObject.GetComponent<IngredientDetails>().price = 0;
                                selectedObject.name = "Cooked Ingredients";
                                selectedObject.SetActive(false);
                                selectedObject.transform.position = itemPos;
                                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            }
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                            SoundManager.instance.PlaySFX(SoundState.SFX_POUR_SAUCE);

                            StartCoroutine(StopParticle(iD));
                        }
                        else
                        {
                            shouldMove = true;

                        }
                    }
                }

            }
            else if (selectedObject.name.Equals("Quesadilla_Burnt") || selectedObject.name.Equals("ChickenSteak_Burnt") || selectedObject.name.Equals("Chimichanga_Burnt"))
            {
                shouldMove = true;
            }
            else
            {
                // Any other matched item is passed to resetSelected with checkWithPlate raised.
                checkWithPlate = true;
                resetSelected();
            }
            t.GetChild(0).GetComponent<ProductManager>().matched = false;

        }
        else if (selectedObject.name.Equals("Quesadilla_Burnt") || selectedObject.name.Equals("ChickenSteak_Burnt") || selectedObject.name.Equals("Chimichanga_Burnt"))
        {
            shouldMove = true;
        }
        else
        {
            checkWithPlate = true;
            resetSelected();
        }
    }

    /// <summary>
    /// Works like PutSelectedToTarget but first restores any held itemSelected and plays no sound
    /// and starts no particle coroutine. It also resets the pan with its wrong-place call when a
    /// pan dish is blocked, destroys other matched items, and parks a burnt dish at itemPos when
    /// there is no match.
    /// </summary>
    void PutSelectedToTarget1(Transform t)
    {
        if (selectedObject.GetComponent<IngredientDetails>())
        {
            t.GetChild(0).GetComponent<ProductManager>().SetPlateItemsForMexicanStreet(selectedObject.GetComponent<IngredientDetails>().ID);
        }
        // A previously chosen itemSelected is shown again and the selection flags are cleared
        // before the drop is judged; an object named Item is also reactivated and gets its
        // parent's renderer back.
        if (itemSelected != null)
        {
            if (itemSelected.transform.name.Equals("Item"))
            {
                itemSelected.SetActive(true);
                itemSelected.transform.parent.GetComponent<SpriteRenderer>().enabled = true;
            }
            itemSelected.GetComponent<SpriteRenderer>().enabled = true;
            itemSelected = null;
            canMatchWithCustomers = false;
            moved = false;
            isItemSelected = false;
        }

        // As in PutSelectedToTarget, the flag is read after the ID has been passed on and reset to
        // false at the end of this branch.
        if (t.GetChild(0).GetComponent<ProductManager>().matched)
        {
            string quesiDilla = "Quesadilla", chikenStk = "ChickenSteak", chimichangameal = "Chimichanga";
            if (selectedObject.name.Equals(chikenStk) || selectedObject.name.Equals(quesiDilla) || selectedObject.name.Equals(chimichangameal))
            {
                var iD = t.GetComponent<PlateDetails>().ID;
                // From a pan, every outcome ends the selection: accepted dishes are parked at
                // itemPos with no sprite, and blocked ones trigger the pan's wrong-place reset
                // instead.
                if (selectedObject.transform.parent.GetComponent<FryingPanDetails>())
                {
                    if (selectedObject.name.Equals(chikenStk))
                    {
                        var parent = t.Find("Item");
                        if (!parent.GetComponent<ProductManager>().ingredientIDs.Contains(14) && !parent.GetComponent<ProductManager>().ingredientIDs.Contains(16))
                        {
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                            selectedObject.transform.position = itemPos;
                            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }
                        else
                        {
                            // The blocked dish is neither moved nor stripped of its sprite; only
                            // its scale is restored and the selection dropped.
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }
                    }
                    else if (selectedObject.name.Equals(quesiDilla))
                    {
                        var parent = t.Find("Item");
                        // In this pan branch a quesadilla is blocked by 16 or 15, as in the
                        // cooker branch below.
                        if (!parent.GetComponent<ProductManager>().ingredientIDs.Contains(16) && !parent.GetComponent<ProductManager>().ingredientIDs.Contains(15))
                        {
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                            selectedObject.transform.position = itemPos;
                            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }
                        else
                        {
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }
                    }
                    else if (selectedObject.name.Equals(chimichangameal))
                    {
                        var parent = t.Find("Item");
                        if (!parent.GetComponent<ProductManager>().ingredientIDs.Contains(14) &&
                            !parent.GetComponent<ProductManager>().ingredientIDs.Contains(15))
                        {

                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInRightPlace();
                            selectedObject.transform.position = itemPos;
                            selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }
                        else
                        {
                            selectedObject.transform.parent.GetComponent<FryingPanDetails>().ResetAfterPuttingInWrongPlace();
                            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                            scaleX = 0;
                            scaleY = 0;
                            doScale = true;
                            selectedObject = null;
                        }
                    }
                }
                else
                {
                    // From the cooker or another parent, a blocked dish raises shouldMove but,
                    // unlike in PutSelectedToTarget, still has its scale restored and its
                    // selection cleared by the shared lines after this chain.
                    if (selectedObject.name.Equals(chikenStk))
                    {
                        var parent = t.Find("Item");
                        if (!parent.GetComponent<ProductManager>().ingredientIDs.Contains(14) && !parent.GetComponent<ProductManager>().ingredientIDs.Contains(16))
                        {
                            if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                            {
                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(1);
                            }
                            else
                            {
                                selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                selectedObject.GetComponent<IngredientDetails>().price = 0;
                                selectedObject.name = "Cooked Ingredients";
                                selectedObject.SetActive(false);
                                selectedObject.transform.position = itemPos;
                                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            }
                        }
                        else
                        {
                            shouldMove = true;
                        }
                    }
                    else if (selectedObject.name.Equals(quesiDilla))
                    {
                        var parent = t.Find("Item");
                        if (!parent.GetComponent<ProductManager>().ingredientIDs.Contains(16) &&
                            !parent.GetComponent<ProductManager>().ingredientIDs.Contains(15))
                        {
                            if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                            {
                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(0);
                            }
                            else
                            {
                                selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                selectedObject.GetComponent<IngredientDetails>().price = 0;
                                selectedObject.name = "Cooked Ingredients";
                                selectedObject.SetActive(false);
                                selectedObject.transform.position = itemPos;
                                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            }
                        }
                        else
                        {
                            shouldMove = true;

                        }
                    }
                    else if (selectedObject.name.Equals(chimichangameal))
                    {
                        var parent = t.Find("Item");
                        if (!parent.GetComponent<ProductManager>().ingredientIDs.Contains(14) &&
                            !parent.GetComponent<ProductManager>().ingredientIDs.Contains(15))
                        {
                            if (selectedObject.transform.parent.parent.GetComponent<AutoCookerManager>())
                            {
                                AutoCookerManager.instance.ResetAfterPuttingOnRightPlace(2);
                            }
                            else
                            {
                                selectedObject.transform.parent.GetComponent<BoxCollider>().enabled = true;
                                selectedObject.GetComponent<IngredientDetails>().ID = -1;
                                selectedObject.GetComponent<IngredientDetails>().price = 0;
                                selectedObject.name = "Cooked Ingredients";
                                selectedObject.SetActive(false);
                                selectedObject.transform.position = itemPos;
                                selectedObject.GetComponent<SpriteRenderer>().sprite = null;
                            }
                        }
                        else
                        {
                            shouldMove = true;

                        }
                    }
                    // Runs for every dish outcome in this branch, accepted or blocked, so
                    // selectedObject is always null here afterwards.
                    selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                    scaleX = 0;
                    scaleY = 0;
                    doScale = true;
                    selectedObject = null;
                }

            }
            else if (selectedObject.name.Equals("Quesadilla_Burnt") || selectedObject.name.Equals("ChickenSteak_Burnt") || selectedObject.name.Equals("Chimichanga_Burnt"))
            {
            }
            else
            {
                // Other matched items are scaled back and destroyed. Unity's Destroy takes effect
                // at the end of the frame, and the reference is dropped right after.
                selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
                Destroy(selectedObject);
                scaleX = 0;
                scaleY = 0;
                doScale = true;
                selectedObject = null;
            }

            t.GetChild(0).GetComponent<ProductManager>().matched = false;

        }
        else if (selectedObject.name.Equals("Quesadilla_Burnt") || selectedObject.name.Equals("ChickenSteak_Burnt") || selectedObject.name.Equals("Chimichanga_Burnt"))
        {

            // Without a match a burnt dish is sent back to itemPos at its saved scale and
            // released, instead of raising shouldMove as PutSelectedToTarget does.
            selectedObject.transform.localScale = new Vector3(scaleX, scaleY, selectedObject.transform.localScale.z);
            selectedObject.transform.position = itemPos;
            scaleX = 0;
            scaleY = 0;
            doScale = true;
            selectedObject = null;
        }
        else
        {
            // Everything else that did not match goes to resetSelected1; this variant does not
            // raise checkWithPlate.
            resetSelected1();
        }
    }
}
