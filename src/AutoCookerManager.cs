/*
 * Runs the automatic cookers of each city kitchen. Each cooker moves a pan from a start point to a
 * cooking point, swaps its ingredient from raw to cooked after a fixed fill time, then carries it
 * to a pickup point where its collider is switched on. Global.cityID picks the pan set used by
 * Awake, Start, StartBoth and ResetAfterPuttingOnRightPlace, and a per-city Global flag gates
 * every cycle. A cycle begins with a Start method that resets the pan and its first child, then
 * runs the city's coroutine twice: phase 1 travels to target[1] and cooks, phase 2 travels to
 * target[2]. The Alpine kitchen instead uses per-slot timers, indicator lights, ready-sausage
 * objects and an alternating roller animation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;

/// <summary>
/// Component that owns every city's auto-cooker references. A pan's first child (GetChild(0)) is
/// always treated as the ingredient being cooked and served, so the scene must keep that child
/// first. Each pan is paired with a target array read at index 0 (start point), 1 (cooking point)
/// and 2 (pickup point). The per-ingredient Start methods check only their city flag, not
/// Global.cityID, so calling one whose pan set is not assigned in the scene would fail on the null
/// reference.
/// </summary>
public class AutoCookerManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake only when still null. A second instance keeps running its own Awake and
    /// Start but leaves this pointer on the first one.
    /// </summary>
    public static AutoCookerManager instance;
    /// <summary>
    /// Pan sets, one per kitchen type, each used only by the methods that name it. The breakfast
    /// set uses the field name as it stands, and the Space Street set is never positioned in Awake.
    /// </summary>
    public AutoCookerPan autoCookerPan;
    public AutoCookerPanTexMex autoCookerPanTexMex;
    public AutoCookerPanAsian autoCookerPanAsian;
    public AutoCookerBreakgast autoCookerPanBreakfaast;
    public AutoCookerPanAlpine autoCookerPanAlpine;
    public AutoCookerPanSpaceStreet autoCookerPanSpaceStreet;
    
    /// <summary>
    /// Seconds an ingredient stays at the cooking point once it has arrived, shared by every
    /// non-Alpine coroutine. Because it is static, a change applies to the next fill wait of every
    /// cooker, including cycles already under way. The Alpine slot timer uses its own fixed 3
    /// seconds instead.
    /// </summary>
    public static float fillTime = 1.5f;
    /// <summary>
    /// Local-space units per second for every pan move. For example, a cooking point 1.75 units
    /// from the start point takes 1.75 / 3.5 = 0.5 seconds of travel, after the 0.5 second pause
    /// each phase begins with.
    /// </summary>
    float moveSpeed = 3.5f;
    void Awake()
    {
        //Singleton
        if (instance == null) instance = this;
        // Places the pans before any Start or cycle runs, so the first cycle begins from
        // target[0]. City 0 does this only when pasta auto-cooking is enabled. Cities 2, 5 and 7
        // activate and place their pans whatever their flags are, so the pans show even if no
        // cycle will start.
        switch (Global.cityID)
        {
            case 0: if (Global.isAutoCookerEnabledForPasta)
                {
                    // Both pasta pans are switched on and snapped to their start points so a later
                    // StartRedSauce or StartWhiteSauce starts from a known position.
                    autoCookerPan.redSaucePan.gameObject.SetActive(true);
                    autoCookerPan.whiteSaucePan.gameObject.SetActive(true);
                    autoCookerPan.redSaucePan.localPosition = autoCookerPan.redSaucePanTarget[0].localPosition;
                    autoCookerPan.whiteSaucePan.localPosition = autoCookerPan.whiteSaucePanTarget[0].localPosition;
                }
                break;
            // Tex-Mex activation. The same three-pan pattern repeats for the Asian and breakfast
            // sets below, each pan snapped to its own target[0].
            case 2: autoCookerPanTexMex.quesadillaPan.gameObject.SetActive(true);
                autoCookerPanTexMex.chickenSteakPan.gameObject.SetActive(true);
                autoCookerPanTexMex.chimichangaPan.gameObject.SetActive(true);
                autoCookerPanTexMex.quesadillaPan.localPosition = autoCookerPanTexMex.quesadillaPanTarget[0].localPosition;
                autoCookerPanTexMex.chickenSteakPan.localPosition = autoCookerPanTexMex.chickenSteakPanTarget[0].localPosition;
                autoCookerPanTexMex.chimichangaPan.localPosition = autoCookerPanTexMex.chimichangaPanTarget[0].localPosition;
                break;
            case 5: autoCookerPanAsian.tofuPan.gameObject.SetActive(true);
                autoCookerPanAsian.fishPan.gameObject.SetActive(true);
                autoCookerPanAsian.steakPan.gameObject.SetActive(true);
                autoCookerPanAsian.tofuPan.localPosition = autoCookerPanAsian.tofuPanTarget[0].localPosition;
                autoCookerPanAsian.fishPan.localPosition = autoCookerPanAsian.fishPanTarget[0].localPosition;
                autoCookerPanAsian.steakPan.localPosition = autoCookerPanAsian.steakPanTarget[0].localPosition;
                break;
            case 7:
                autoCookerPanBreakfaast.eggPan.gameObject.SetActive(true);
                autoCookerPanBreakfaast.baconPan.gameObject.SetActive(true);
                autoCookerPanBreakfaast.sausagePan.gameObject.SetActive(true);
                autoCookerPanBreakfaast.eggPan.localPosition = autoCookerPanBreakfaast.eggPanTarget[0].localPosition;
                autoCookerPanBreakfaast.baconPan.localPosition = autoCookerPanBreakfaast.baconPanTarget[0].localPosition;
                autoCookerPanBreakfaast.sausagePan.localPosition = autoCookerPanBreakfaast.sausagePanTarget[0].localPosition;
                break;
            // Alpine and Space Street pans are left as placed in the scene. Alpine cookers run per
            // slot from StartAlpineSausage, and Space Street pans are snapped to target[0] by
            // their Start methods.
            case 12:
                break;
            case 14:
               
                break;
        }
    }
    /// <summary>
    /// Turns on the raw-ingredient visual that matches each ingredient's current upgrade level.
    /// Each raw array is indexed by upgradeLevel, so it needs one entry per level. For example,
    /// chicken steak at level 2 activates chickenSteakRaw[2]. Entries for other levels are not
    /// switched off here, and the pasta city has no case.
    /// </summary>
    void Start()
    {
        switch (Global.cityID)
        {

            case 2:
                // Ingredient upgrade slots 0, 1 and 2 feed quesadilla, chicken steak and
                // chimichanga, matching the slots their Start methods and the Tex-Mex coroutine
                // read.
                autoCookerPanTexMex.quesadillaRaw [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel].SetActive (true);
                autoCookerPanTexMex.chickenSteakRaw [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].upgradeLevel].SetActive (true);
                autoCookerPanTexMex.chimichangaRaw [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2].upgradeLevel].SetActive (true);
                break;
            case 5:
                autoCookerPanAsian.tofuRaw [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [0].upgradeLevel].SetActive (true);
                autoCookerPanAsian.fishRaw [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [1].upgradeLevel].SetActive (true);
                autoCookerPanAsian.steakRaw [UpgradeManager.ingredientUpgardePerCity [Global.cityID].ingredientUpgrade [2].upgradeLevel].SetActive (true);
                break;
            case 7:
                // Breakfast reads ingredient upgrade slots 0, 3 and 4 for egg, bacon and sausage,
                // not 0, 1 and 2. These are the same slots StartEgg, StartBacon, StartSausage and
                // the breakfast coroutine use.
                autoCookerPanBreakfaast.eggkRaw[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel].SetActive(true);
                autoCookerPanBreakfaast.baconRaw[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel].SetActive(true);
                autoCookerPanBreakfaast.sausageRaw[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel].SetActive(true);
                break;
            case 12:
                break;
            case 14:
                // Space Street uses slots 0, 1 and 2 for star steak, grilled space crab and astro
                // burrito.
                autoCookerPanSpaceStreet.starSteakRaw[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel].SetActive(true);
                autoCookerPanSpaceStreet.grilledSpaceCrabRaw[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel].SetActive(true);
                autoCookerPanSpaceStreet.astroBurritoRaw[UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel].SetActive(true);
                break;
        }
    }
    /// <summary>
    /// Launches every cooker of the current city in one call. Each Start method starts its own
    /// coroutine, so the pans move and cook in parallel rather than one after another. City 12 has
    /// no case here, because Alpine slots are started one at a time through StartAlpineSausage.
    /// When a city's flag is off, each Start method returns without doing anything.
    /// </summary>
    public void StartBoth()
    {
        switch (Global.cityID)
        {
            case 0:
                StartRedSauce();
                StartWhiteSauce();
                break;
            case 2:
                StartQuesadilla();
                StartChickenSteak();
                StartChimichanga();
                break;
            case 5:
                StartTofu();
                StartFish();
                StartSteak();
                break;
            case 7:
                StartEgg();
                StartBacon();
                StartSausage();
            break;
            case 14:
                StartStarSteak();
                StartGrilledSpaceCrab();
                StartAstroBurrito();
                break;
        }
    }
    /// <summary>
    /// Resets the red sauce pan and sends it to cook. Unlike the other kitchens, the pasta child
    /// ingredient is hidden during travel and the pan's own sprite is shown. After cooking, the
    /// coroutine hides the pan sprite and shows the child with the cooked pan-and-sauce art
    /// instead.
    /// </summary>
    public void StartRedSauce()
    {
        if (Global.isAutoCookerEnabledForPasta)
        {
            // Snapping back to target[0] ensures every cycle starts from the start point, even if
            // the pan was left at the pickup point by the previous serve.
            autoCookerPan.redSaucePan.localPosition = autoCookerPan.redSaucePanTarget[0].localPosition;
            autoCookerPan.redSaucePan.GetComponent<SpriteRenderer>().enabled = true;
            // The pan itself is never grabbable. Only its child's collider is switched on, and
            // only at the end of phase 2.
            autoCookerPan.redSaucePan.GetComponent<BoxCollider>().enabled = false;
            // Recentres the ingredient on the pan, since the previous cooked item may have been
            // moved off it.
            autoCookerPan.redSaucePan.GetChild(0).localPosition = new Vector3(0, 0, 0);
            autoCookerPan.redSaucePan.GetChild(0).gameObject.SetActive(false);
            // The generic name marks the child as still cooking. The cooked name set after the
            // fill wait encodes the ingredient and its level.
            autoCookerPan.redSaucePan.GetChild(0).gameObject.name = "Cooking Ingredient";
            // Order 4 for the pan art and 5 for the nested RedSauce sprite keeps the sauce drawn
            // above the pan. The nested child must be named exactly "RedSauce" or Find returns
            // null.
            autoCookerPan.redSaucePan.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 4;
            autoCookerPan.redSaucePan.GetChild(0).Find("RedSauce").GetComponent<SpriteRenderer>().sortingOrder = 5;
            // Disabled so the item cannot be picked up until phase 2 reaches the pickup point and
            // switches it back on.
            autoCookerPan.redSaucePan.GetChild(0).GetComponent<BoxCollider>().enabled = false;

            // ID -1 with zero price and XP marks the item as having no value while it travels and
            // cooks. The real ID, price and XP are written only after the fill wait.
            autoCookerPan.redSaucePan.GetChild(0).GetComponent<IngredientDetails>().ID = -1;

            IngredientUpgrade iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
            autoCookerPan.redSaucePan.GetChild(0).GetComponent<IngredientDetails>().price = 0;
            autoCookerPan.redSaucePan.GetChild(0).GetComponent<IngredientDetails>().XP = 0;

            // Clears the fried effect left playing from the previous serve.
            autoCookerPan.friedParticleRedSauce.Stop();
            autoCookerPan.friedParticleRedSauce.gameObject.SetActive(false);



            // id 0 selects the red sauce branches of StartMoving. Phase 1 takes the pan from
            // target[0] to target[1].
            StartCoroutine(StartMoving(autoCookerPan.redSaucePan, autoCookerPan.redSaucePanTarget[1], 0, 1));
        }
    }
    /// <summary>
    /// Mirrors StartRedSauce for white sauce. Differences: the nested child is found by the name
    /// "WhiteSauce", ingredient slot 5 is used, and the coroutine gets id 1.
    /// </summary>
    public void StartWhiteSauce()
    {
        if (Global.isAutoCookerEnabledForPasta)
        {
            autoCookerPan.whiteSaucePan.localPosition = autoCookerPan.whiteSaucePanTarget[0].localPosition;
            autoCookerPan.whiteSaucePan.GetComponent<SpriteRenderer>().enabled = true;
            autoCookerPan.whiteSaucePan.GetComponent<BoxCollider>().enabled = false;
            autoCookerPan.whiteSaucePan.GetChild(0).localPosition = new Vector3(0, 0, 0);
            autoCookerPan.whiteSaucePan.GetChild(0).gameObject.SetActive(false);
            autoCookerPan.whiteSaucePan.GetChild(0).gameObject.name = "Cooking Ingredient";
            autoCookerPan.whiteSaucePan.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 4;
            autoCookerPan.whiteSaucePan.GetChild(0).Find("WhiteSauce").GetComponent<SpriteRenderer>().sortingOrder = 5;
            autoCookerPan.whiteSaucePan.GetChild(0).GetComponent<BoxCollider>().enabled = false;

            autoCookerPan.whiteSaucePan.GetChild(0).GetComponent<IngredientDetails>().ID = -1;

            IngredientUpgrade iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5];
            autoCookerPan.whiteSaucePan.GetChild(0).GetComponent<IngredientDetails>().price = 0;
            autoCookerPan.whiteSaucePan.GetChild(0).GetComponent<IngredientDetails>().XP = 0;

            autoCookerPan.friedParticleWhiteSauce.Stop();
            autoCookerPan.friedParticleWhiteSauce.gameObject.SetActive(false);




            // id 1 selects the white sauce branches of StartMoving.
            StartCoroutine(StartMoving(autoCookerPan.whiteSaucePan, autoCookerPan.whiteSaucePanTarget[1], 1, 1));
        }
    }
    /// <summary>
    /// Resets and starts the quesadilla cooker. Unlike pasta, the child ingredient stays visible
    /// for the whole trip and shows the raw sprite. Both the fried and the frying particles are
    /// stopped, since the previous cycle left both playing.
    /// </summary>
    public void StartQuesadilla()
    {
        if (Global.isAutoCookerEnabledForLorrara)
        {
            autoCookerPanTexMex.quesadillaPan.localPosition = autoCookerPanTexMex.quesadillaPanTarget[0].localPosition;
            Transform cookingIngredient = autoCookerPanTexMex.quesadillaPan.GetChild(0);
            cookingIngredient.localPosition = new Vector3(0, 0, 0);
            cookingIngredient.gameObject.SetActive(true);
            cookingIngredient.gameObject.name = "Cooking Ingredient";
            // The level is read at call time. It picks the raw sprite here, while the cooked
            // sprite uses a level read again after the pan arrives.
            int upgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;
            // Combination entries are indexed by upgrade level. sprite[0] is shown raw here, and
            // the coroutine swaps in sprite[1] after the fill wait.
            cookingIngredient.GetComponent<SpriteRenderer>().sprite = LorraraKitchenManager.instance.fryingPanQuesadillaCombination[upgradeLevel].sprite[0];
            cookingIngredient.GetComponent<SpriteRenderer>().sortingOrder = 4;
            cookingIngredient.GetComponent<BoxCollider>().enabled = false;

            cookingIngredient.GetComponent<IngredientDetails>().ID = -1;
            cookingIngredient.GetComponent<IngredientDetails>().price = 0;
            cookingIngredient.GetComponent<IngredientDetails>().XP = 0;

            autoCookerPanTexMex.friedParticleQuesadilla.Stop();
            autoCookerPanTexMex.friedParticleQuesadilla.gameObject.SetActive(false);

            autoCookerPanTexMex.fryingParticleQuesadilla.Stop();
            autoCookerPanTexMex.fryingParticleQuesadilla.gameObject.SetActive(false);

            // id 0 maps to the quesadilla branches of StartMovingInTexMex. The same id is what
            // ResetAfterPuttingOnRightPlace uses to restart this cooker.
            StartCoroutine(StartMovingInTexMex(autoCookerPanTexMex.quesadillaPan, autoCookerPanTexMex.quesadillaPanTarget[1], 0, 1));
        }
    }
    /// <summary>
    /// Space Street version of the same reset-and-start pattern, using ingredient slot 0, the star
    /// steak combination and coroutine id 0.
    /// </summary>
    public void StartStarSteak()
    {
        if (Global.isAutoCookerEnabledForSpaceStreet)
        {
            autoCookerPanSpaceStreet.starSteakPan.localPosition = autoCookerPanSpaceStreet.starSteakPanTarget[0].localPosition;
            Transform cookingIngredient = autoCookerPanSpaceStreet.starSteakPan.GetChild(0);
            cookingIngredient.localPosition = new Vector3(0, 0, 0);
            cookingIngredient.gameObject.SetActive(true);
            cookingIngredient.gameObject.name = "Cooking Ingredient";
            // The level indexes fryingPanStarSteakCombination, which needs an entry for every
            // reachable level.
            int upgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;
            cookingIngredient.GetComponent<SpriteRenderer>().sprite = SpaceStreetKitchenManager.instance.fryingPanStarSteakCombination[upgradeLevel].sprite[0];
            cookingIngredient.GetComponent<SpriteRenderer>().sortingOrder = 4;
            cookingIngredient.GetComponent<BoxCollider>().enabled = false;

            cookingIngredient.GetComponent<IngredientDetails>().ID = -1;
            cookingIngredient.GetComponent<IngredientDetails>().price = 0;
            cookingIngredient.GetComponent<IngredientDetails>().XP = 0;

            autoCookerPanSpaceStreet.friedParticleStarSteak.Stop();
            autoCookerPanSpaceStreet.friedParticleStarSteak.gameObject.SetActive(false);

            autoCookerPanSpaceStreet.fryingParticleStarSteak.Stop();
            autoCookerPanSpaceStreet.fryingParticleStarSteak.gameObject.SetActive(false);

            // id 0 runs the star steak branches of StartMovingInSpaceStreet from target[0] to
            // target[1].
            StartCoroutine(StartMovingInSpaceStreet(autoCookerPanSpaceStreet.starSteakPan, autoCookerPanSpaceStreet.starSteakPanTarget[1], 0, 1));
        }
    }
    /// <summary>
    /// Grilled space crab cooker: ingredient slot 1 and coroutine id 1, otherwise identical to
    /// StartStarSteak.
    /// </summary>
    public void StartGrilledSpaceCrab()
    {
        if (Global.isAutoCookerEnabledForSpaceStreet)
        {
            autoCookerPanSpaceStreet.grilledSpaceCrabPan.localPosition = autoCookerPanSpaceStreet.grilledSpaceCrabPanTarget[0].localPosition;
            Transform cookingIngredient = autoCookerPanSpaceStreet.grilledSpaceCrabPan.GetChild(0);
            cookingIngredient.localPosition = new Vector3(0, 0, 0);
            cookingIngredient.gameObject.SetActive(true);
            cookingIngredient.gameObject.name = "Cooking Ingredient";
            int upgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel;
            cookingIngredient.GetComponent<SpriteRenderer>().sprite = SpaceStreetKitchenManager.instance.fryingPanGrilledSpaceCrabCombination[upgradeLevel].sprite[0];
            cookingIngredient.GetComponent<SpriteRenderer>().sortingOrder = 4;
            cookingIngredient.GetComponent<BoxCollider>().enabled = false;

            cookingIngredient.GetComponent<IngredientDetails>().ID = -1;
            cookingIngredient.GetComponent<IngredientDetails>().price = 0;
            cookingIngredient.GetComponent<IngredientDetails>().XP = 0;

            autoCookerPanSpaceStreet.friedParticleGrilledSpaceCrab.Stop();
            autoCookerPanSpaceStreet.friedParticleGrilledSpaceCrab.gameObject.SetActive(false);

            autoCookerPanSpaceStreet.fryingParticleGrilledSpaceCrab.Stop();
            autoCookerPanSpaceStreet.fryingParticleGrilledSpaceCrab.gameObject.SetActive(false);

            // id 1 runs the crab branches of StartMovingInSpaceStreet.
            StartCoroutine(StartMovingInSpaceStreet(autoCookerPanSpaceStreet.grilledSpaceCrabPan, autoCookerPanSpaceStreet.grilledSpaceCrabPanTarget[1], 1, 1));
        }
    }
    /// <summary>
    /// Astro burrito cooker: ingredient slot 2 and coroutine id 2.
    /// </summary>
    public void StartAstroBurrito()
    {
        if (Global.isAutoCookerEnabledForSpaceStreet)
        {
            autoCookerPanSpaceStreet.astroBurritoPan.localPosition = autoCookerPanSpaceStreet.astroBurritoPanTarget[0].localPosition;
            Transform cookingIngredient = autoCookerPanSpaceStreet.astroBurritoPan.GetChild(0);
            cookingIngredient.localPosition = new Vector3(0, 0, 0);
            cookingIngredient.gameObject.SetActive(true);
            cookingIngredient.gameObject.name = "Cooking Ingredient";
            int upgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel;
            cookingIngredient.GetComponent<SpriteRenderer>().sprite = SpaceStreetKitchenManager.instance.fryingPanAstroBurritoCombination[upgradeLevel].sprite[0];
            cookingIngredient.GetComponent<SpriteRenderer>().sortingOrder = 4;
            cookingIngredient.GetComponent<BoxCollider>().enabled = false;

            cookingIngredient.GetComponent<IngredientDetails>().ID = -1;
            cookingIngredient.GetComponent<IngredientDetails>().price = 0;
            cookingIngredient.GetComponent<IngredientDetails>().XP = 0;

            autoCookerPanSpaceStreet.friedParticleAstroBurrito.Stop();
            autoCookerPanSpaceStreet.friedParticleAstroBurrito.gameObject.SetActive(false);

            autoCookerPanSpaceStreet.fryingParticleAstroBurrito.Stop();
            autoCookerPanSpaceStreet.fryingParticleAstroBurrito.gameObject.SetActive(false);

            // id 2 runs the burrito branches of StartMovingInSpaceStreet.
            StartCoroutine(StartMovingInSpaceStreet(autoCookerPanSpaceStreet.astroBurritoPan, autoCookerPanSpaceStreet.astroBurritoPanTarget[1], 2, 1));
        }
    }
    /// <summary>
    /// Chicken steak cooker in the Tex-Mex kitchen: ingredient slot 1 and coroutine id 1.
    /// </summary>
    public void StartChickenSteak()
    {
        if (Global.isAutoCookerEnabledForLorrara)
        {
            autoCookerPanTexMex.chickenSteakPan.localPosition = autoCookerPanTexMex.chickenSteakPanTarget[0].localPosition;
            Transform cookingIngredient = autoCookerPanTexMex.chickenSteakPan.GetChild(0);
            cookingIngredient.localPosition = new Vector3(0, 0, 0);
            cookingIngredient.gameObject.SetActive(true);
            cookingIngredient.gameObject.name = "Cooking Ingredient";
            int upgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel;
            cookingIngredient.GetComponent<SpriteRenderer>().sprite = LorraraKitchenManager.instance.fryingPanChickenSteakCombination[upgradeLevel].sprite[0];
            cookingIngredient.GetComponent<SpriteRenderer>().sortingOrder = 4;
            cookingIngredient.GetComponent<BoxCollider>().enabled = false;

            cookingIngredient.GetComponent<IngredientDetails>().ID = -1;
            cookingIngredient.GetComponent<IngredientDetails>().price = 0;
            cookingIngredient.GetComponent<IngredientDetails>().XP = 0;

            autoCookerPanTexMex.friedParticleChickenSteak.Stop();
            autoCookerPanTexMex.friedParticleChickenSteak.gameObject.SetActive(false);

            autoCookerPanTexMex.fryingParticleChickenSteak.Stop();
            autoCookerPanTexMex.fryingParticleChickenSteak.gameObject.SetActive(false);

            // id 1 selects the chicken steak branches of StartMovingInTexMex.
            StartCoroutine(StartMovingInTexMex(autoCookerPanTexMex.chickenSteakPan, autoCookerPanTexMex.chickenSteakPanTarget[1], 1, 1));
        }
    }
    /// <summary>
    /// Chimichanga cooker: ingredient slot 2 and coroutine id 2. Its sprites come from
    /// fryingPanChickenChimichangaCombination.
    /// </summary>
    public void StartChimichanga()
    {
        if (Global.isAutoCookerEnabledForLorrara)
        {
            autoCookerPanTexMex.chimichangaPan.localPosition = autoCookerPanTexMex.chimichangaPanTarget[0].localPosition;
            Transform cookingIngredient = autoCookerPanTexMex.chimichangaPan.GetChild(0);
            cookingIngredient.localPosition = new Vector3(0, 0, 0);
            cookingIngredient.gameObject.SetActive(true);
            cookingIngredient.gameObject.name = "Cooking Ingredient";
            int upgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel;
            cookingIngredient.GetComponent<SpriteRenderer>().sprite = LorraraKitchenManager.instance.fryingPanChickenChimichangaCombination[upgradeLevel].sprite[0];
            cookingIngredient.GetComponent<SpriteRenderer>().sortingOrder = 4;
            cookingIngredient.GetComponent<BoxCollider>().enabled = false;

            cookingIngredient.GetComponent<IngredientDetails>().ID = -1;
            cookingIngredient.GetComponent<IngredientDetails>().price = 0;
            cookingIngredient.GetComponent<IngredientDetails>().XP = 0;

            autoCookerPanTexMex.friedParticleChimichanga.Stop();
            autoCookerPanTexMex.friedParticleChimichanga.gameObject.SetActive(false);

            autoCookerPanTexMex.fryingParticleChimichanga.Stop();
            autoCookerPanTexMex.fryingParticleChimichanga.gameObject.SetActive(false);

            // id 2 selects the chimichanga branches of StartMovingInTexMex.
            StartCoroutine(StartMovingInTexMex(autoCookerPanTexMex.chimichangaPan, autoCookerPanTexMex.chimichangaPanTarget[1], 2, 1));
        }
    }
    /// <summary>
    /// Egg cooker in the breakfast kitchen: ingredient slot 0 and coroutine id 0.
    /// </summary>
    public void StartEgg()
    {
        if (Global.isAutoCookerEnabledForBreakfast)
        {
            autoCookerPanBreakfaast.eggPan.localPosition = autoCookerPanBreakfaast.eggPanTarget[0].localPosition;
            Transform cookingIngredient = autoCookerPanBreakfaast.eggPan.GetChild(0);
            cookingIngredient.localPosition = new Vector3(0, 0, 0);
            cookingIngredient.gameObject.SetActive(true);
            cookingIngredient.gameObject.name = "Cooking Ingredient";
            int upgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;
            cookingIngredient.GetComponent<SpriteRenderer>().sprite = BreakfastKitchenManager.instance.fryingPanEggCombination[upgradeLevel].sprite[0];
            cookingIngredient.GetComponent<SpriteRenderer>().sortingOrder = 4;
            cookingIngredient.GetComponent<BoxCollider>().enabled = false;

            cookingIngredient.GetComponent<IngredientDetails>().ID = -1;
            cookingIngredient.GetComponent<IngredientDetails>().price = 0;
            cookingIngredient.GetComponent<IngredientDetails>().XP = 0;

            autoCookerPanBreakfaast.friedParticleEgg.Stop();
            autoCookerPanBreakfaast.friedParticleEgg.gameObject.SetActive(false);

            autoCookerPanBreakfaast.fryingParticleEgg.Stop();
            autoCookerPanBreakfaast.fryingParticleEgg.gameObject.SetActive(false);

            // id 0 selects the egg branches of StartMovingInBreakFast.
            StartCoroutine(StartMovingInBreakFast(autoCookerPanBreakfaast.eggPan, autoCookerPanBreakfaast.eggPanTarget[1], 0, 1));
        }
    }
    /// <summary>
    /// Bacon cooker: it reads ingredient slot 3 but passes coroutine id 1. The coroutine id follows
    /// pan order, while the upgrade slot follows the ingredient table.
    /// </summary>
    public void StartBacon()
    {
        if (Global.isAutoCookerEnabledForBreakfast)
        {
            autoCookerPanBreakfaast.baconPan.localPosition = autoCookerPanBreakfaast.baconPanTarget[0].localPosition;
            Transform cookingIngredient = autoCookerPanBreakfaast.baconPan.GetChild(0);
            cookingIngredient.localPosition = new Vector3(0, 0, 0);
            cookingIngredient.gameObject.SetActive(true);
            cookingIngredient.gameObject.name = "Cooking Ingredient";
            int upgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel;
            cookingIngredient.GetComponent<SpriteRenderer>().sprite = BreakfastKitchenManager.instance.fryingPanBaconCombination[upgradeLevel].sprite[0];
            cookingIngredient.GetComponent<SpriteRenderer>().sortingOrder = 4;
            cookingIngredient.GetComponent<BoxCollider>().enabled = false;

            cookingIngredient.GetComponent<IngredientDetails>().ID = -1;
            cookingIngredient.GetComponent<IngredientDetails>().price = 0;
            cookingIngredient.GetComponent<IngredientDetails>().XP = 0;

            autoCookerPanBreakfaast.friedParticleBacon.Stop();
            autoCookerPanBreakfaast.friedParticleBacon.gameObject.SetActive(false);

            autoCookerPanBreakfaast.fryingParticleBacon.Stop();
            autoCookerPanBreakfaast.fryingParticleBacon.gameObject.SetActive(false);

            // id 1 selects the bacon branches, which also read ingredient slot 3.
            StartCoroutine(StartMovingInBreakFast(autoCookerPanBreakfaast.baconPan, autoCookerPanBreakfaast.baconPanTarget[1], 1, 1));
        }
    }
    /// <summary>
    /// Sausage cooker: ingredient slot 4 with coroutine id 2.
    /// </summary>
    public void StartSausage()
    {
        if (Global.isAutoCookerEnabledForBreakfast)
        {
            autoCookerPanBreakfaast.sausagePan.localPosition = autoCookerPanBreakfaast.sausagePanTarget[0].localPosition;
            Transform cookingIngredient = autoCookerPanBreakfaast.sausagePan.GetChild(0);
            cookingIngredient.localPosition = new Vector3(0, 0, 0);
            cookingIngredient.gameObject.SetActive(true);
            cookingIngredient.gameObject.name = "Cooking Ingredient";
            int upgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel;
            cookingIngredient.GetComponent<SpriteRenderer>().sprite = BreakfastKitchenManager.instance.fryingPanSausageCombination[upgradeLevel].sprite[0];
            cookingIngredient.GetComponent<SpriteRenderer>().sortingOrder = 4;
            cookingIngredient.GetComponent<BoxCollider>().enabled = false;

            cookingIngredient.GetComponent<IngredientDetails>().ID = -1;
            cookingIngredient.GetComponent<IngredientDetails>().price = 0;
            cookingIngredient.GetComponent<IngredientDetails>().XP = 0;

            autoCookerPanBreakfaast.friedParticleSausage.Stop();
            autoCookerPanBreakfaast.friedParticleSausage.gameObject.SetActive(false);

            autoCookerPanBreakfaast.fryingParticleSausage.Stop();
            autoCookerPanBreakfaast.fryingParticleSausage.gameObject.SetActive(false);

            // id 2 selects the sausage branches, which read ingredient slot 4.
            StartCoroutine(StartMovingInBreakFast(autoCookerPanBreakfaast.sausagePan, autoCookerPanBreakfaast.sausagePanTarget[1], 2, 1));
        }
    }

    /// <summary>
    /// Starts Alpine slot i only when that slot has no finished sausage on display. For example, if
    /// sausageReadyRaw[1] is visible, StartAlpineSausage(1) does nothing. The object also counts as
    /// absent when it or any parent is inactive, because the check uses activeInHierarchy.
    /// </summary>
    public void StartAlpineSausage(int i)
    {
        if (Global.isAutoCookerEnabledForAlpine)
        {
            bool isHavingAlpineSausage = false;
            if (!autoCookerPanAlpine.sausageReadyRaw[i].activeInHierarchy)
                isHavingAlpineSausage = true;
            if (isHavingAlpineSausage)
            {
                // Entry sound at half volume as the slot starts. AutoCookerAlpine sets the same
                // volume and plays its own sounds straight after.
                SoundManager.instance.autoCooker.volume = 0.5f;
                SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_ENTRY);
                StartCoroutine(AutoCookerAlpine(i));
            }
        }
    }

    /// <summary>
    /// Resets and starts the tofu cooker. The Asian kitchen adds a green light per cooker: it is
    /// turned off here for the trip and turned on by StartMovingInAsian on arrival. No frying
    /// particle exists for this kitchen, only the fried effect.
    /// </summary>
    public void StartTofu()
    {
        if (Global.isAutoCookerEnabledForAsian)
        {
            autoCookerPanAsian.GreenLight1.SetActive(false);
            autoCookerPanAsian.tofuPan.localPosition = autoCookerPanAsian.tofuPanTarget[0].localPosition;
            Transform cookingIngredient = autoCookerPanAsian.tofuPan.GetChild(0);
            cookingIngredient.localPosition = new Vector3(0, 0, 0);
            cookingIngredient.gameObject.SetActive(true);
            cookingIngredient.gameObject.name = "Cooking Ingredient";
            int upgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;
            cookingIngredient.GetComponent<SpriteRenderer>().sprite = AsianKitchenManager.instance.fryingPanTofuCombination[upgradeLevel].sprite[0];
            cookingIngredient.GetComponent<SpriteRenderer>().sortingOrder = 4;
            cookingIngredient.GetComponent<BoxCollider>().enabled = false;

            cookingIngredient.GetComponent<IngredientDetails>().ID = -1;
            cookingIngredient.GetComponent<IngredientDetails>().price = 0;
            cookingIngredient.GetComponent<IngredientDetails>().XP = 0;

            autoCookerPanAsian.friedParticleTofu.Stop();
            autoCookerPanAsian.friedParticleTofu.gameObject.SetActive(false);
            // id 0 selects the tofu branches of StartMovingInAsian.
            StartCoroutine(StartMovingInAsian(autoCookerPanAsian.tofuPan, autoCookerPanAsian.tofuPanTarget[1], 0, 1));
        }
    }
    /// <summary>
    /// Fish cooker: GreenLight2, ingredient slot 1, coroutine id 1.
    /// </summary>
    public void StartFish()
    {
        if (Global.isAutoCookerEnabledForAsian)
        {
            autoCookerPanAsian.GreenLight2.SetActive(false);
            autoCookerPanAsian.fishPan.localPosition = autoCookerPanAsian.fishPanTarget[0].localPosition;
            Transform cookingIngredient = autoCookerPanAsian.fishPan.GetChild(0);
            cookingIngredient.localPosition = new Vector3(0, 0, 0);
            cookingIngredient.gameObject.SetActive(true);
            cookingIngredient.gameObject.name = "Cooking Ingredient";
            int upgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel;
            cookingIngredient.GetComponent<SpriteRenderer>().sprite = AsianKitchenManager.instance.fryingPanFishCombination[upgradeLevel].sprite[0];
            cookingIngredient.GetComponent<SpriteRenderer>().sortingOrder = 4;
            cookingIngredient.GetComponent<BoxCollider>().enabled = false;

            cookingIngredient.GetComponent<IngredientDetails>().ID = -1;
            cookingIngredient.GetComponent<IngredientDetails>().price = 0;
            cookingIngredient.GetComponent<IngredientDetails>().XP = 0;

            autoCookerPanAsian.friedParticleFish.Stop();
            autoCookerPanAsian.friedParticleFish.gameObject.SetActive(false);
            StartCoroutine(StartMovingInAsian(autoCookerPanAsian.fishPan, autoCookerPanAsian.fishPanTarget[1], 1, 1));
        }
    }
    /// <summary>
    /// Steak cooker: GreenLight3, ingredient slot 2, coroutine id 2.
    /// </summary>
    public void StartSteak()
    {
        if (Global.isAutoCookerEnabledForAsian)
        {
            autoCookerPanAsian.GreenLight3.SetActive(false);
            autoCookerPanAsian.steakPan.localPosition = autoCookerPanAsian.steakPanTarget[0].localPosition;
            Transform cookingIngredient = autoCookerPanAsian.steakPan.GetChild(0);
            cookingIngredient.localPosition = new Vector3(0, 0, 0);
            cookingIngredient.gameObject.SetActive(true);
            cookingIngredient.gameObject.name = "Cooking Ingredient";
            int upgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel;
            cookingIngredient.GetComponent<SpriteRenderer>().sprite = AsianKitchenManager.instance.fryingPanSteakCombination[upgradeLevel].sprite[0];
            cookingIngredient.GetComponent<SpriteRenderer>().sortingOrder = 4;
            cookingIngredient.GetComponent<BoxCollider>().enabled = false;

            cookingIngredient.GetComponent<IngredientDetails>().ID = -1;
            cookingIngredient.GetComponent<IngredientDetails>().price = 0;
            cookingIngredient.GetComponent<IngredientDetails>().XP = 0;

            autoCookerPanAsian.friedParticleSteak.Stop();
            autoCookerPanAsian.friedParticleSteak.gameObject.SetActive(false);
            StartCoroutine(StartMovingInAsian(autoCookerPanAsian.steakPan, autoCookerPanAsian.steakPanTarget[1], 2, 1));
        }
    }
    /// <summary>
    /// id is index before the ingredient code
    /// </summary>
    public void ResetAfterPuttingOnRightPlace(int id)
    {
        // Restarts one cooker after its served item has been dealt with. The city is chosen first,
        // then id picks the cooker in the same order StartBoth uses: 0, 1, 2 (pasta has only 0 and
        // 1). An id without a case does nothing. For city 12, id is passed straight through as the
        // Alpine slot index. The flag checks here repeat the ones inside each Start method.
        switch (Global.cityID)
        {
            case 0:
                if (Global.isAutoCookerEnabledForPasta)
                {
                    switch (id)
                    {
                        case 0: StartRedSauce();
                            break;
                        case 1: StartWhiteSauce();
                            break;

                    }
                }
                break;
            case 2:
                if (Global.isAutoCookerEnabledForLorrara) { 
                
                switch (id)
                {
                    case 0: StartQuesadilla();
                        break;
                    case 1: StartChickenSteak();
                        break;
                    case 2: StartChimichanga();
                        break;
                }
                }
                break;
            case 5:
                if (Global.isAutoCookerEnabledForAsian) { 
                switch (id)
                {
                    case 0:
                        StartTofu();
                        break;
                    case 1:
                        StartFish();
                        break;
                    case 2:
                        StartSteak();
                        break;
                }
                }
                break;
            case 7:
                if (Global.isAutoCookerEnabledForBreakfast)
                {
                    switch (id)
                    {
                        case 0:
                            StartEgg();
                            break;
                        case 1:
                            StartBacon();
                            break;
                        case 2:
                            StartSausage();
                            break;
                    }
                }
                break;
            case 12:
                if (Global.isAutoCookerEnabledForAlpine)
                {
                    // Alpine restarts go through the ready-sausage check in StartAlpineSausage, so
                    // a slot still showing a finished sausage stays idle.
                    StartAlpineSausage(id);
                }
                break;

            case 14:
                if (Global.isAutoCookerEnabledForSpaceStreet)
                {
                    switch (id)
                    {
                        case 0:
                            StartStarSteak();
                            break;
                        case 1:
                            StartGrilledSpaceCrab();
                            break;
                        case 2:
                            StartAstroBurrito();
                            break;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Pasta cooking coroutine, run twice per cycle. slot 1 moves the pan to the cooking point,
    /// fills for fillTime, swaps in the cooked art and values, then starts a new run with slot 2.
    /// slot 2 moves to the pickup point and enables the item's collider. id 0 is red sauce and id 1
    /// is white sauce. Each run ends after one phase; the chain continues only through the
    /// StartCoroutine call inside phase 1.
    /// </summary>
    IEnumerator StartMoving(Transform objectSource, Transform target, int id, int slot)
    {
        switch (slot)
        {
            // The id test passes for every caller shown (0 or 1), so the entry sound plays on
            // every phase 1 start.
            case 1: if (id == 0 || id == 1 || id == 2)
                {
                    SoundManager.instance.autoCooker.volume = 0.5f;
                    SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_ENTRY);
                }
                break;
            // Only the pasta version waits 0.2 seconds before the serve sound. The other kitchens
            // play it immediately.
            case 2: if (id == 0 || id == 1 || id == 2)
                {
                    yield return new WaitForSeconds(0.2f);
                    SoundManager.instance.autoCooker.volume = 0.5f;
                    SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_SERVE);
                }
                break;
        }

        // Both phases pause half a second before moving, so arrival comes 0.5 seconds plus travel
        // time after the phase begins.
        yield return new WaitForSeconds(0.5f);
        // Loops until the positions match exactly. This always ends, because MoveTowards returns
        // the target itself once the remaining distance is within one step. At 60 frames per
        // second a step is about 3.5 / 60 ≈ 0.058 units, so 1.75 units take about 30 frames.
        while (!target.localPosition.Equals(objectSource.localPosition))
        {
            objectSource.localPosition = Vector3.MoveTowards(objectSource.localPosition, target.localPosition, moveSpeed * Time.deltaTime);
            // One step per frame. Scaling by Time.deltaTime keeps the speed in units per second
            // whatever the frame rate.
            yield return new WaitForEndOfFrame();

        }
        // The levels are read after arrival, so an upgrade bought while the pan was travelling is
        // reflected in the cooked art. Appliance and ingredient slots 1 and 5 belong to red and
        // white sauce respectively.
        int redSaucePanUpgradeLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[1].upgradeLevel;
        int whiteSaucePanUpgradeLevel = UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;
        int redSauceUpgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel;
        int whiteSauceUpgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5].upgradeLevel;
        // Cooking-phase sounds run at 0.7, above the 0.5 used for entry and serve.
        SoundManager.instance.autoCooker.volume = 0.7f;
        switch (slot)
        {
            case 1:
                switch (id)
                {
                    // The frying effect runs only for the fill time and is stopped before the
                    // cooked item appears.
                    case 0: autoCookerPan.fryingParticleRedSauce.gameObject.SetActive(true);
                        autoCookerPan.fryingParticleRedSauce.Play();
                        yield return new WaitForSeconds(fillTime);
                        autoCookerPan.fryingParticleRedSauce.Stop();
                        autoCookerPan.fryingParticleRedSauce.gameObject.SetActive(false);


                        // The pan's own sprite is hidden because the child now draws the pan: its
                        // sprite comes from KitchenManager.redSaucePan at the appliance level, and
                        // its RedSauce child uses redSauceCooked at the ingredient level.
                        SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_DROP);
                        autoCookerPan.redSaucePan.GetComponent<SpriteRenderer>().enabled = false;
                        autoCookerPan.redSaucePan.GetChild(0).GetComponent<SpriteRenderer>().sprite = KitchenManager.instance.redSaucePan[redSaucePanUpgradeLevel];
                        autoCookerPan.redSaucePan.GetChild(0).Find("RedSauce").GetComponent<SpriteRenderer>().sprite = KitchenManager.instance.redSauceCooked[redSauceUpgradeLevel];

                        // The cooked ID matches ingredient slot 1. Price is taken from iu.price at
                        // the level read here, after the fill wait, and XP from
                        // Ingredients.IngredientXP for the same ID.
                        autoCookerPan.redSaucePan.GetChild(0).GetComponent<IngredientDetails>().ID = 1;
                        IngredientUpgrade iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
                        autoCookerPan.redSaucePan.GetChild(0).GetComponent<IngredientDetails>().price = iu.price[iu.upgradeLevel];
                        autoCookerPan.redSaucePan.GetChild(0).GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[1];
                        // The name encodes the ingredient and its level, for example
                        // "Ingredient1_Cooked2" at level 2.
                        autoCookerPan.redSaucePan.GetChild(0).gameObject.name = "Ingredient1_Cooked" + iu.upgradeLevel;
                        // The child was hidden since StartRedSauce and becomes visible only now,
                        // already holding its cooked values.
                        autoCookerPan.redSaucePan.GetChild(0).gameObject.SetActive(true);

                        autoCookerPan.friedParticleRedSauce.gameObject.SetActive(true);
                        autoCookerPan.friedParticleRedSauce.Play();
                        // Phase 2 runs as a separate coroutine toward target[2]. The collider
                        // stays off until that run reaches the pickup point.
                        StartCoroutine(StartMoving(autoCookerPan.redSaucePan, autoCookerPan.redSaucePanTarget[2], 0, 2));
                        break;
                    case 1:
                        autoCookerPan.fryingParticleWhiteSauce.gameObject.SetActive(true);
                        autoCookerPan.fryingParticleWhiteSauce.Play();
                        yield return new WaitForSeconds(fillTime);

                        autoCookerPan.fryingParticleWhiteSauce.Stop();
                        autoCookerPan.fryingParticleWhiteSauce.gameObject.SetActive(false);


                        SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_DROP);
                        autoCookerPan.whiteSaucePan.GetComponent<SpriteRenderer>().enabled = false;
                        autoCookerPan.whiteSaucePan.GetChild(0).GetComponent<SpriteRenderer>().sprite = KitchenManager.instance.whiteSaucePan[whiteSaucePanUpgradeLevel];
                        autoCookerPan.whiteSaucePan.GetChild(0).Find("WhiteSauce").GetComponent<SpriteRenderer>().sprite = KitchenManager.instance.whiteSauceCooked[whiteSauceUpgradeLevel];

                        autoCookerPan.whiteSaucePan.GetChild(0).GetComponent<IngredientDetails>().ID = 5;
                        iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[5];
                        autoCookerPan.whiteSaucePan.GetChild(0).GetComponent<IngredientDetails>().price = iu.price[iu.upgradeLevel];
                        autoCookerPan.whiteSaucePan.GetChild(0).GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[5];
                        // The white sauce name also carries the appliance level. Ingredient level
                        // 2 with appliance level 1 gives "Ingredient5_Cooked2_1".
                        autoCookerPan.whiteSaucePan.GetChild(0).gameObject.name = "Ingredient5_Cooked" + iu.upgradeLevel + "_" + UpgradeManager.applianceUpgradePerCity[Global.cityID].applianceUpgrade[5].upgradeLevel;
                        autoCookerPan.whiteSaucePan.GetChild(0).gameObject.SetActive(true);

                        autoCookerPan.friedParticleWhiteSauce.gameObject.SetActive(true);
                        autoCookerPan.friedParticleWhiteSauce.Play();

                        // Chains phase 2 for white sauce with id 1.
                        StartCoroutine(StartMoving(autoCookerPan.whiteSaucePan, autoCookerPan.whiteSaucePanTarget[2], 1, 2));
                        break;
                }

                break;
            // Arrival at the pickup point is the only place the collider is enabled, which makes
            // the cooked item grabbable.
            case 2:
                switch (id)
                {
                    case 0: autoCookerPan.redSaucePan.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                        break;
                    case 1: autoCookerPan.whiteSaucePan.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Tex-Mex version of the two-phase coroutine. It differs from StartMoving in three ways: the
    /// serve sound has no 0.2 second delay, arrival at the cooking point swaps the cooker's idle
    /// object for its cooking object and starts the frying particle, and volume is raised to 1.
    /// </summary>
    IEnumerator StartMovingInTexMex(Transform objectSource, Transform target, int id, int slot)
    {
        switch (slot)
        {
            case 1:
                if (id == 0 || id == 1 || id == 2)
                {
                    SoundManager.instance.autoCooker.volume = 0.5f;
                    SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_ENTRY);
                }
                break;
            case 2:
                if (id == 0 || id == 1 || id == 2)
                {
                    SoundManager.instance.autoCooker.volume = 0.5f;
                    SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_SERVE);
                }
                break;
        }

        yield return new WaitForSeconds(0.5f);
        while (!target.localPosition.Equals(objectSource.localPosition))
        {
            objectSource.localPosition = Vector3.MoveTowards(objectSource.localPosition, target.localPosition, moveSpeed * Time.deltaTime);
            yield return new WaitForEndOfFrame();

        }
        // Cooking visuals are switched on only at the end of the phase 1 trip. Phase 2 skips this
        // block.
        if (slot == 1)
        {
            switch (id)
            {
                case 0:
                    autoCookerPanTexMex.quesadillaAutoCookerIdle.SetActive(false);
                    autoCookerPanTexMex.quesadillaAutoCookerCooking.SetActive(true);
                    autoCookerPanTexMex.fryingParticleQuesadilla.gameObject.SetActive(true);
                    autoCookerPanTexMex.fryingParticleQuesadilla.Play();
                    break;
                case 1:
                    autoCookerPanTexMex.chickenSteakAutoCookerIdle.SetActive(false);
                    autoCookerPanTexMex.chickenSteakAutoCookerCooking.SetActive(true);
                    autoCookerPanTexMex.fryingParticleChickenSteak.gameObject.SetActive(true);
                    autoCookerPanTexMex.fryingParticleChickenSteak.Play();
                    break;
                case 2:
                    autoCookerPanTexMex.chimichangaAutoCookerIdle.SetActive(false);
                    autoCookerPanTexMex.chimichangaAutoCookerCooking.SetActive(true);
                    autoCookerPanTexMex.fryingParticleChimichanga.gameObject.SetActive(true);
                    autoCookerPanTexMex.fryingParticleChimichanga.Play();
                    break;
            }
        }
        // Levels are read after the trip, so they can differ from the level StartQuesadilla and
        // the others used for the raw sprite.
        int quesadillaUpgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;
        int chickenSteakUpgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel;
        int chimichangaUpgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel;
        // This volume applies in both phases, so after a phase 2 run the volume is left at 1.
        SoundManager.instance.autoCooker.volume = 1f;
        switch (slot)
        {
            case 1:
                switch (id)
                {
                    case 0:
                        // The press sound plays as filling starts. The idle and cooking objects
                        // are restored once fillTime has passed.
                        SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_PRESS);
                        yield return new WaitForSeconds(fillTime);
                        autoCookerPanTexMex.quesadillaAutoCookerIdle.SetActive(true);
                        autoCookerPanTexMex.quesadillaAutoCookerCooking.SetActive(false);
                        autoCookerPanTexMex.fryingParticleQuesadilla.Stop();
                        autoCookerPanTexMex.fryingParticleQuesadilla.gameObject.SetActive(false);
                        // sprite[1] of the combination entry is the cooked art; sprite[0] was the
                        // raw art set by StartQuesadilla.
                        autoCookerPanTexMex.quesadillaPan.GetChild(0).GetComponent<SpriteRenderer>().sprite = LorraraKitchenManager.instance.fryingPanQuesadillaCombination[quesadillaUpgradeLevel].sprite[1];

                        // IDs 14, 15 and 16 mark the cooked Tex-Mex items, and XP is looked up
                        // with the same ID. Price comes from the matching ingredient slot at its
                        // current level.
                        autoCookerPanTexMex.quesadillaPan.GetChild(0).GetComponent<IngredientDetails>().ID = 14;
                        IngredientUpgrade iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                        autoCookerPanTexMex.quesadillaPan.GetChild(0).GetComponent<IngredientDetails>().price = iu.price[iu.upgradeLevel];
                        autoCookerPanTexMex.quesadillaPan.GetChild(0).GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[14];
                        // Tex-Mex items get fixed names, with no level in them.
                        autoCookerPanTexMex.quesadillaPan.GetChild(0).gameObject.name = "Quesadilla";
                        autoCookerPanTexMex.quesadillaPan.GetChild(0).gameObject.SetActive(true);

                        autoCookerPanTexMex.friedParticleQuesadilla.gameObject.SetActive(true);
                        autoCookerPanTexMex.friedParticleQuesadilla.Play();
                        // The frying particle is restarted next to the fried one as the pan
                        // leaves. Both keep playing until the next StartQuesadilla stops them.
                        autoCookerPanTexMex.fryingParticleQuesadilla.gameObject.SetActive(true);
                        autoCookerPanTexMex.fryingParticleQuesadilla.Play();

                        // Phase 2 for quesadilla toward target[2].
                        StartCoroutine(StartMovingInTexMex(autoCookerPanTexMex.quesadillaPan, autoCookerPanTexMex.quesadillaPanTarget[2], 0, 2));
                        break;
                    case 1:
                        SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_PRESS);
                        yield return new WaitForSeconds(fillTime);
                        autoCookerPanTexMex.chickenSteakAutoCookerIdle.SetActive(true);
                        autoCookerPanTexMex.chickenSteakAutoCookerCooking.SetActive(false);
                        autoCookerPanTexMex.fryingParticleChickenSteak.Stop();
                        autoCookerPanTexMex.fryingParticleChickenSteak.gameObject.SetActive(false);
                        autoCookerPanTexMex.chickenSteakPan.GetChild(0).GetComponent<SpriteRenderer>().sprite = LorraraKitchenManager.instance.fryingPanChickenSteakCombination[chickenSteakUpgradeLevel].sprite[1];

                        // Chicken steak is cooked as ID 15 and priced from ingredient slot 1.
                        autoCookerPanTexMex.chickenSteakPan.GetChild(0).GetComponent<IngredientDetails>().ID = 15;
                        iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
                        autoCookerPanTexMex.chickenSteakPan.GetChild(0).GetComponent<IngredientDetails>().price = iu.price[iu.upgradeLevel];
                        autoCookerPanTexMex.chickenSteakPan.GetChild(0).GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[15];
                        autoCookerPanTexMex.chickenSteakPan.GetChild(0).gameObject.name = "ChickenSteak";
                        autoCookerPanTexMex.chickenSteakPan.GetChild(0).gameObject.SetActive(true);

                        autoCookerPanTexMex.friedParticleChickenSteak.gameObject.SetActive(true);
                        autoCookerPanTexMex.friedParticleChickenSteak.Play();
                        autoCookerPanTexMex.fryingParticleChickenSteak.gameObject.SetActive(true);
                        autoCookerPanTexMex.fryingParticleChickenSteak.Play();
                        StartCoroutine(StartMovingInTexMex(autoCookerPanTexMex.chickenSteakPan, autoCookerPanTexMex.chickenSteakPanTarget[2], 1, 2));
                        break;
                    case 2:
                        SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_PRESS);
                        yield return new WaitForSeconds(fillTime);
                        autoCookerPanTexMex.chimichangaAutoCookerIdle.SetActive(true);
                        autoCookerPanTexMex.chimichangaAutoCookerCooking.SetActive(false);
                        autoCookerPanTexMex.fryingParticleChimichanga.Stop();
                        autoCookerPanTexMex.fryingParticleChimichanga.gameObject.SetActive(false);
                        autoCookerPanTexMex.chimichangaPan.GetChild(0).GetComponent<SpriteRenderer>().sprite = LorraraKitchenManager.instance.fryingPanChickenChimichangaCombination[chimichangaUpgradeLevel].sprite[1];

                        // Chimichanga is cooked as ID 16 and priced from ingredient slot 2.
                        autoCookerPanTexMex.chimichangaPan.GetChild(0).GetComponent<IngredientDetails>().ID = 16;
                        iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2];
                        autoCookerPanTexMex.chimichangaPan.GetChild(0).GetComponent<IngredientDetails>().price = iu.price[iu.upgradeLevel];
                        autoCookerPanTexMex.chimichangaPan.GetChild(0).GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[16];
                        autoCookerPanTexMex.chimichangaPan.GetChild(0).gameObject.name = "Chimichanga";
                        autoCookerPanTexMex.chimichangaPan.GetChild(0).gameObject.SetActive(true);

                        autoCookerPanTexMex.friedParticleChimichanga.gameObject.SetActive(true);
                        autoCookerPanTexMex.friedParticleChimichanga.Play();
                        autoCookerPanTexMex.fryingParticleChimichanga.gameObject.SetActive(true);
                        autoCookerPanTexMex.fryingParticleChimichanga.Play();
                        StartCoroutine(StartMovingInTexMex(autoCookerPanTexMex.chimichangaPan, autoCookerPanTexMex.chimichangaPanTarget[2], 2, 2));
                        break;
                }

                break;
            // End of the pickup trip: the served item becomes grabbable.
            case 2:
                switch (id)
                {
                    case 0: autoCookerPanTexMex.quesadillaPan.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                        break;
                    case 1: autoCookerPanTexMex.chickenSteakPan.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                        break;
                    case 2: autoCookerPanTexMex.chimichangaPan.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                        break;

                }
                break;
        }
    }
    /// <summary>
    /// Space Street version of the two-phase coroutine. It follows the Tex-Mex flow step for step,
    /// with sprites from SpaceStreetKitchenManager and ingredient slots 0, 1 and 2 for ids 0, 1 and
    /// 2.
    /// </summary>
    IEnumerator StartMovingInSpaceStreet(Transform objectSource, Transform target, int id, int slot)
    {
        switch (slot)
        {
            case 1:
                if (id == 0 || id == 1 || id == 2)
                {
                    SoundManager.instance.autoCooker.volume = 0.5f;
                    SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_ENTRY);
                }
                break;
            case 2:
                if (id == 0 || id == 1 || id == 2)
                {
                    SoundManager.instance.autoCooker.volume = 0.5f;
                    SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_SERVE);
                }
                break;
        }

        yield return new WaitForSeconds(0.5f);
        while (!target.localPosition.Equals(objectSource.localPosition))
        {
            objectSource.localPosition = Vector3.MoveTowards(objectSource.localPosition, target.localPosition, moveSpeed * Time.deltaTime);
            yield return new WaitForEndOfFrame();

        }
        // On arrival at the cooking point, the cooker shows its cooking object and frying particle
        // for the chosen id.
        if (slot == 1)
        {
            switch (id)
            {
                case 0:
                    autoCookerPanSpaceStreet.starSteakAutoCookerIdle.SetActive(false);
                    autoCookerPanSpaceStreet.starSteakAutoCookerCooking.SetActive(true);
                    autoCookerPanSpaceStreet.fryingParticleStarSteak.gameObject.SetActive(true);
                    autoCookerPanSpaceStreet.fryingParticleStarSteak.Play();
                    break;
                case 1:
                    autoCookerPanSpaceStreet.grilledSpaceCrabAutoCookerIdle.SetActive(false);
                    autoCookerPanSpaceStreet.grilledSpaceCrabAutoCookerCooking.SetActive(true);
                    autoCookerPanSpaceStreet.fryingParticleGrilledSpaceCrab.gameObject.SetActive(true);
                    autoCookerPanSpaceStreet.fryingParticleGrilledSpaceCrab.Play();
                    break;
                case 2:
                    autoCookerPanSpaceStreet.astroBurritoAutoCookerIdle.SetActive(false);
                    autoCookerPanSpaceStreet.astroBurritoAutoCookerCooking.SetActive(true);
                    autoCookerPanSpaceStreet.fryingParticleAstroBurrito.gameObject.SetActive(true);
                    autoCookerPanSpaceStreet.fryingParticleAstroBurrito.Play();
                    break;
            }
        }
        // Levels are read after the trip and index the combination arrays below, so each array
        // needs an entry for every reachable level.
        int starSteakUpgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;
        int grilledSpaceCrabUpgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel;
        int astroBurritoUpgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel;
        SoundManager.instance.autoCooker.volume = 1f;
        switch (slot)
        {
            case 1:
                switch (id)
                {
                    case 0:
                        SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_PRESS);
                        yield return new WaitForSeconds(fillTime);
                        autoCookerPanSpaceStreet.starSteakAutoCookerIdle.SetActive(true);
                        autoCookerPanSpaceStreet.starSteakAutoCookerCooking.SetActive(false);
                        autoCookerPanSpaceStreet.fryingParticleStarSteak.Stop();
                        autoCookerPanSpaceStreet.fryingParticleStarSteak.gameObject.SetActive(false);
                        autoCookerPanSpaceStreet.starSteakPan.GetChild(0).GetComponent<SpriteRenderer>().sprite = SpaceStreetKitchenManager.instance.fryingPanStarSteakCombination[starSteakUpgradeLevel].sprite[1];

                        // IDs 108, 109 and 110 mark the cooked Space Street items, and XP is
                        // looked up with the same ID.
                        autoCookerPanSpaceStreet.starSteakPan.GetChild(0).GetComponent<IngredientDetails>().ID = 108;
                        IngredientUpgrade iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                        autoCookerPanSpaceStreet.starSteakPan.GetChild(0).GetComponent<IngredientDetails>().price = iu.price[iu.upgradeLevel];
                        autoCookerPanSpaceStreet.starSteakPan.GetChild(0).GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[108];
                        autoCookerPanSpaceStreet.starSteakPan.GetChild(0).gameObject.name = "StarSteak";
                        autoCookerPanSpaceStreet.starSteakPan.GetChild(0).gameObject.SetActive(true);

                        autoCookerPanSpaceStreet.friedParticleStarSteak.gameObject.SetActive(true);
                        autoCookerPanSpaceStreet.friedParticleStarSteak.Play();
                        autoCookerPanSpaceStreet.fryingParticleStarSteak.gameObject.SetActive(true);
                        autoCookerPanSpaceStreet.fryingParticleStarSteak.Play();

                        // Phase 2 for star steak with id 0.
                        StartCoroutine(StartMovingInSpaceStreet(autoCookerPanSpaceStreet.starSteakPan, autoCookerPanSpaceStreet.starSteakPanTarget[2], 0, 2));
                        break;
                    case 1:
                        SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_PRESS);
                        yield return new WaitForSeconds(fillTime);
                        autoCookerPanSpaceStreet.grilledSpaceCrabAutoCookerIdle.SetActive(true);
                        autoCookerPanSpaceStreet.grilledSpaceCrabAutoCookerCooking.SetActive(false);
                        autoCookerPanSpaceStreet.fryingParticleGrilledSpaceCrab.Stop();
                        autoCookerPanSpaceStreet.fryingParticleGrilledSpaceCrab.gameObject.SetActive(false);
                        autoCookerPanSpaceStreet.grilledSpaceCrabPan.GetChild(0).GetComponent<SpriteRenderer>().sprite = SpaceStreetKitchenManager.instance.fryingPanGrilledSpaceCrabCombination[grilledSpaceCrabUpgradeLevel].sprite[1];

                        // Grilled space crab is cooked as ID 109 and priced from ingredient slot
                        // 1.
                        autoCookerPanSpaceStreet.grilledSpaceCrabPan.GetChild(0).GetComponent<IngredientDetails>().ID = 109;
                        iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
                        autoCookerPanSpaceStreet.grilledSpaceCrabPan.GetChild(0).GetComponent<IngredientDetails>().price = iu.price[iu.upgradeLevel];
                        autoCookerPanSpaceStreet.grilledSpaceCrabPan.GetChild(0).GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[109];
                        autoCookerPanSpaceStreet.grilledSpaceCrabPan.GetChild(0).gameObject.name = "GrilledSpaceCrab";
                        autoCookerPanSpaceStreet.grilledSpaceCrabPan.GetChild(0).gameObject.SetActive(true);

                        autoCookerPanSpaceStreet.friedParticleGrilledSpaceCrab.gameObject.SetActive(true);
                        autoCookerPanSpaceStreet.friedParticleGrilledSpaceCrab.Play();
                        autoCookerPanSpaceStreet.fryingParticleGrilledSpaceCrab.gameObject.SetActive(true);
                        autoCookerPanSpaceStreet.fryingParticleGrilledSpaceCrab.Play();

                        StartCoroutine(StartMovingInSpaceStreet(autoCookerPanSpaceStreet.grilledSpaceCrabPan, autoCookerPanSpaceStreet.grilledSpaceCrabPanTarget[2], 1, 2));
                        break;
                    case 2:
                        SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_PRESS);
                        yield return new WaitForSeconds(fillTime);
                        autoCookerPanSpaceStreet.astroBurritoAutoCookerIdle.SetActive(true);
                        autoCookerPanSpaceStreet.astroBurritoAutoCookerCooking.SetActive(false);
                        autoCookerPanSpaceStreet.fryingParticleAstroBurrito.Stop();
                        autoCookerPanSpaceStreet.fryingParticleAstroBurrito.gameObject.SetActive(false);
                        autoCookerPanSpaceStreet.astroBurritoPan.GetChild(0).GetComponent<SpriteRenderer>().sprite = SpaceStreetKitchenManager.instance.fryingPanAstroBurritoCombination[astroBurritoUpgradeLevel].sprite[1];

                        // Astro burrito is cooked as ID 110 and priced from ingredient slot 2.
                        autoCookerPanSpaceStreet.astroBurritoPan.GetChild(0).GetComponent<IngredientDetails>().ID = 110;
                        iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2];
                        autoCookerPanSpaceStreet.astroBurritoPan.GetChild(0).GetComponent<IngredientDetails>().price = iu.price[iu.upgradeLevel];
                        autoCookerPanSpaceStreet.astroBurritoPan.GetChild(0).GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[110];
                        autoCookerPanSpaceStreet.astroBurritoPan.GetChild(0).gameObject.name = "AstroBurrito";
                        autoCookerPanSpaceStreet.astroBurritoPan.GetChild(0).gameObject.SetActive(true);

                        autoCookerPanSpaceStreet.friedParticleAstroBurrito.gameObject.SetActive(true);
                        autoCookerPanSpaceStreet.friedParticleAstroBurrito.Play();
                        autoCookerPanSpaceStreet.fryingParticleAstroBurrito.gameObject.SetActive(true);
                        autoCookerPanSpaceStreet.fryingParticleAstroBurrito.Play();
                        StartCoroutine(StartMovingInSpaceStreet(autoCookerPanSpaceStreet.astroBurritoPan, autoCookerPanSpaceStreet.astroBurritoPanTarget[2], 2, 2));
                        break;
                }

                break;
            // End of the pickup trip: enables the served item's collider.
            case 2:
                switch (id)
                {
                    case 0:
                        autoCookerPanSpaceStreet.starSteakPan.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                        break;
                    case 1:
                        autoCookerPanSpaceStreet.grilledSpaceCrabPan.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                        break;
                    case 2:
                        autoCookerPanSpaceStreet.astroBurritoPan.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                        break;

                }
                break;
        }
    }
    /// <summary>
    /// Asian version of the two-phase coroutine. On arrival at the cooking point, it turns on the
    /// cooker's green light (turned off by its Start method) and swaps idle for cooking visuals. It
    /// has no frying particle.
    /// </summary>
    IEnumerator StartMovingInAsian(Transform objectSource, Transform target, int id, int slot)
    {
        switch (slot)
        {
            case 1:
                if (id == 0 || id == 1 || id == 2)
                {
                    SoundManager.instance.autoCooker.volume = 0.5f;
                    SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_ENTRY);
                }
                break;
            case 2:
                if (id == 0 || id == 1 || id == 2)
                {
                    SoundManager.instance.autoCooker.volume = 0.5f;
                    SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_SERVE);
                }
                break;
        }

        yield return new WaitForSeconds(0.5f);
        while (!target.localPosition.Equals(objectSource.localPosition))
        {
            objectSource.localPosition = Vector3.MoveTowards(objectSource.localPosition, target.localPosition, moveSpeed * Time.deltaTime);
            yield return new WaitForEndOfFrame();

        }
        // GreenLight1 to GreenLight3 pair with ids 0 to 2, so a light shows once its pan has
        // reached the cooking point and stays on until the next Start method for that cooker.
        if (slot == 1)
        {
            switch (id)
            {
                case 0:
                    autoCookerPanAsian.GreenLight1.SetActive(true);
                    autoCookerPanAsian.tofuAutoCookerIdle.SetActive(false);
                    autoCookerPanAsian.tofuAutoCookerCooking.SetActive(true);
                    break;
                case 1:
                    autoCookerPanAsian.GreenLight2.SetActive(true);
                    autoCookerPanAsian.fishAutoCookerIdle.SetActive(false);
                    autoCookerPanAsian.fishAutoCookerCooking.SetActive(true);
                    break;
                case 2:
                    autoCookerPanAsian.GreenLight3.SetActive(true);
                    autoCookerPanAsian.steakAutoCookerIdle.SetActive(false);
                    autoCookerPanAsian.steakAutoCookerCooking.SetActive(true);
                    break;
            }
        }

        // Levels are read after arrival and pick the cooked sprite from the Asian combination
        // arrays.
        int tofuUpgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;
        int fishUpgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1].upgradeLevel;
        int steakUpgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2].upgradeLevel;
        SoundManager.instance.autoCooker.volume = 1f;
        switch (slot)
        {
            case 1:
                switch (id)
                {
                    case 0:
                        SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_PRESS);
                        yield return new WaitForSeconds(fillTime);
                        autoCookerPanAsian.tofuAutoCookerIdle.SetActive(true);
                        autoCookerPanAsian.tofuAutoCookerCooking.SetActive(false);
                        autoCookerPanAsian.tofuPan.GetChild(0).GetComponent<SpriteRenderer>().sprite = AsianKitchenManager.instance.fryingPanTofuCombination[tofuUpgradeLevel].sprite[1];

                        // IDs 35, 36 and 37 mark cooked tofu, fish and steak, each priced from
                        // ingredient slots 0, 1 and 2.
                        autoCookerPanAsian.tofuPan.GetChild(0).GetComponent<IngredientDetails>().ID = 35;
                        IngredientUpgrade iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                        autoCookerPanAsian.tofuPan.GetChild(0).GetComponent<IngredientDetails>().price = iu.price[iu.upgradeLevel];
                        autoCookerPanAsian.tofuPan.GetChild(0).GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[35];
                        autoCookerPanAsian.tofuPan.GetChild(0).gameObject.name = "Tofu";
                        autoCookerPanAsian.tofuPan.GetChild(0).gameObject.SetActive(true);


                        // Only the fried effect plays as the item leaves for the pickup point.
                        autoCookerPanAsian.friedParticleTofu.gameObject.SetActive(true);
                        autoCookerPanAsian.friedParticleTofu.Play();
                        StartCoroutine(StartMovingInAsian(autoCookerPanAsian.tofuPan, autoCookerPanAsian.tofuPanTarget[2], 0, 2));
                        break;
                    case 1:
                        SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_PRESS);
                        yield return new WaitForSeconds(fillTime);
                        autoCookerPanAsian.fishAutoCookerIdle.SetActive(true);
                        autoCookerPanAsian.fishAutoCookerCooking.SetActive(false);
                        autoCookerPanAsian.fishPan.GetChild(0).GetComponent<SpriteRenderer>().sprite = AsianKitchenManager.instance.fryingPanFishCombination[fishUpgradeLevel].sprite[1];

                        autoCookerPanAsian.fishPan.GetChild(0).GetComponent<IngredientDetails>().ID = 36;
                        iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[1];
                        autoCookerPanAsian.fishPan.GetChild(0).GetComponent<IngredientDetails>().price = iu.price[iu.upgradeLevel];
                        autoCookerPanAsian.fishPan.GetChild(0).GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[36];
                        autoCookerPanAsian.fishPan.GetChild(0).gameObject.name = "Fish";
                        autoCookerPanAsian.fishPan.GetChild(0).gameObject.SetActive(true);


                        autoCookerPanAsian.friedParticleFish.gameObject.SetActive(true);
                        autoCookerPanAsian.friedParticleFish.Play();
                        StartCoroutine(StartMovingInAsian(autoCookerPanAsian.fishPan, autoCookerPanAsian.fishPanTarget[2], 1, 2));
                        break;
                    case 2:
                        SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_PRESS);
                        yield return new WaitForSeconds(fillTime);
                        autoCookerPanAsian.steakAutoCookerIdle.SetActive(true);
                        autoCookerPanAsian.steakAutoCookerCooking.SetActive(false);
                        autoCookerPanAsian.steakPan.GetChild(0).GetComponent<SpriteRenderer>().sprite = AsianKitchenManager.instance.fryingPanSteakCombination[steakUpgradeLevel].sprite[1];

                        autoCookerPanAsian.steakPan.GetChild(0).GetComponent<IngredientDetails>().ID = 37;
                        iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[2];
                        autoCookerPanAsian.steakPan.GetChild(0).GetComponent<IngredientDetails>().price = iu.price[iu.upgradeLevel];
                        autoCookerPanAsian.steakPan.GetChild(0).GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[37];
                        autoCookerPanAsian.steakPan.GetChild(0).gameObject.name = "Steak";
                        autoCookerPanAsian.steakPan.GetChild(0).gameObject.SetActive(true);


                        autoCookerPanAsian.friedParticleSteak.gameObject.SetActive(true);
                        autoCookerPanAsian.friedParticleSteak.Play();
                        StartCoroutine(StartMovingInAsian(autoCookerPanAsian.steakPan, autoCookerPanAsian.steakPanTarget[2], 2, 2));
                        break;
                }
                break;
            // End of the pickup trip: enables the collider for the served Asian item.
            case 2:
                switch (id)
                {
                    case 0:
                        autoCookerPanAsian.tofuPan.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                        break;
                    case 1:
                        autoCookerPanAsian.fishPan.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                        break;
                    case 2:
                        autoCookerPanAsian.steakPan.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                        break;
                }
                break;
        }
    }
    /// <summary>
    /// Breakfast version of the two-phase coroutine. It follows the Tex-Mex flow but reads
    /// ingredient slots 0, 3 and 4, and each finished item adds one to
    /// Global.NoOfBreakfastIngredientsServed.
    /// </summary>
    IEnumerator StartMovingInBreakFast(Transform objectSource, Transform target, int id, int slot)
    {
        switch (slot)
        {
            case 1:
                if (id == 0 || id == 1 || id == 2)
                {
                    SoundManager.instance.autoCooker.volume = 0.5f;
                    SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_ENTRY);
                }
                break;
            case 2:
                if (id == 0 || id == 1 || id == 2)
                {
                    SoundManager.instance.autoCooker.volume = 0.5f;
                    SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_SERVE);
                }
                break;
        }

        yield return new WaitForSeconds(0.5f);
        while (!target.localPosition.Equals(objectSource.localPosition))
        {
            objectSource.localPosition = Vector3.MoveTowards(objectSource.localPosition, target.localPosition, moveSpeed * Time.deltaTime);
            yield return new WaitForEndOfFrame();

        }
        if (slot == 1)
        {
            switch (id)
            {
                case 0:
                    autoCookerPanBreakfaast.eggAutoCookerIdle.SetActive(false);
                    autoCookerPanBreakfaast.eggAutoCookerCooking.SetActive(true);
                    autoCookerPanBreakfaast.fryingParticleEgg.gameObject.SetActive(true);
                    autoCookerPanBreakfaast.fryingParticleEgg.Play();
                    break;
                case 1:
                    autoCookerPanBreakfaast.baconAutoCookerIdle.SetActive(false);
                    autoCookerPanBreakfaast.baconAutoCookerCooking.SetActive(true);
                    autoCookerPanBreakfaast.fryingParticleBacon.gameObject.SetActive(true);
                    autoCookerPanBreakfaast.fryingParticleBacon.Play();
                    break;
                case 2:
                    autoCookerPanBreakfaast.sausageAutoCookerIdle.SetActive(false);
                    autoCookerPanBreakfaast.sausageAutoCookerCooking.SetActive(true);
                    autoCookerPanBreakfaast.fryingParticleSausage.gameObject.SetActive(true);
                    autoCookerPanBreakfaast.fryingParticleSausage.Play();
                    break;
            }
        }
        // Bacon and sausage levels come from slots 3 and 4, matching what StartBacon and
        // StartSausage used for the raw sprite.
        int eggUpgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;
        int baconUpgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3].upgradeLevel;
        int sausageUpgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4].upgradeLevel;
        SoundManager.instance.autoCooker.volume = 1f;
        switch (slot)
        {
            case 1:
                switch (id)
                {
                    case 0:
                        SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_PRESS);
                        yield return new WaitForSeconds(fillTime);
                        autoCookerPanBreakfaast.eggAutoCookerIdle.SetActive(true);
                        autoCookerPanBreakfaast.eggAutoCookerCooking.SetActive(false);
                        autoCookerPanBreakfaast.fryingParticleEgg.Stop();
                        autoCookerPanBreakfaast.fryingParticleEgg.gameObject.SetActive(false);
                        autoCookerPanBreakfaast.eggPan.GetChild(0).GetComponent<SpriteRenderer>().sprite = BreakfastKitchenManager.instance.fryingPanEggCombination[eggUpgradeLevel].sprite[1];

                        // Egg is cooked as ID 51 and priced from ingredient slot 0.
                        autoCookerPanBreakfaast.eggPan.GetChild(0).GetComponent<IngredientDetails>().ID = 51;
                        IngredientUpgrade iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                        autoCookerPanBreakfaast.eggPan.GetChild(0).GetComponent<IngredientDetails>().price = iu.price[iu.upgradeLevel];
                        autoCookerPanBreakfaast.eggPan.GetChild(0).GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[51];
                        autoCookerPanBreakfaast.eggPan.GetChild(0).gameObject.name = "Eggs";
                        autoCookerPanBreakfaast.eggPan.GetChild(0).gameObject.SetActive(true);
                        // The counter rises as soon as cooking ends, while the item is still on
                        // its way to the pickup point and before anyone takes it.
                        Global.NoOfBreakfastIngredientsServed++;


                        autoCookerPanBreakfaast.friedParticleEgg.gameObject.SetActive(true);
                        autoCookerPanBreakfaast.friedParticleEgg.Play();
                        autoCookerPanBreakfaast.fryingParticleEgg.gameObject.SetActive(true);
                        autoCookerPanBreakfaast.fryingParticleEgg.Play();
                        StartCoroutine(StartMovingInBreakFast(autoCookerPanBreakfaast.eggPan, autoCookerPanBreakfaast.eggPanTarget[2], 0, 2));
                        break;
                    case 1:
                        SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_PRESS);
                        yield return new WaitForSeconds(fillTime);
                        autoCookerPanBreakfaast.baconAutoCookerIdle.SetActive(true);
                        autoCookerPanBreakfaast.baconAutoCookerCooking.SetActive(false);
                        autoCookerPanBreakfaast.fryingParticleBacon.Stop();
                        autoCookerPanBreakfaast.fryingParticleBacon.gameObject.SetActive(false);
                        autoCookerPanBreakfaast.baconPan.GetChild(0).GetComponent<SpriteRenderer>().sprite = BreakfastKitchenManager.instance.fryingPanBaconCombination[baconUpgradeLevel].sprite[1];

                        // Bacon is cooked as ID 54 and priced from ingredient slot 3.
                        autoCookerPanBreakfaast.baconPan.GetChild(0).GetComponent<IngredientDetails>().ID = 54;
                        iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[3];
                        autoCookerPanBreakfaast.baconPan.GetChild(0).GetComponent<IngredientDetails>().price = iu.price[iu.upgradeLevel];
                        autoCookerPanBreakfaast.baconPan.GetChild(0).GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[54];
                        autoCookerPanBreakfaast.baconPan.GetChild(0).gameObject.name = "Bacon";
                        autoCookerPanBreakfaast.baconPan.GetChild(0).gameObject.SetActive(true);
                        Global.NoOfBreakfastIngredientsServed++;


                        autoCookerPanBreakfaast.friedParticleBacon.gameObject.SetActive(true);
                        autoCookerPanBreakfaast.friedParticleBacon.Play();
                        autoCookerPanBreakfaast.fryingParticleBacon.gameObject.SetActive(true);
                        autoCookerPanBreakfaast.fryingParticleBacon.Play();
                        StartCoroutine(StartMovingInBreakFast(autoCookerPanBreakfaast.baconPan, autoCookerPanBreakfaast.baconPanTarget[2], 1, 2));
                        break;
                    case 2:
                        SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_PRESS);
                        yield return new WaitForSeconds(fillTime);
                        autoCookerPanBreakfaast.sausageAutoCookerIdle.SetActive(true);
                        autoCookerPanBreakfaast.sausageAutoCookerCooking.SetActive(false);
                        autoCookerPanBreakfaast.fryingParticleSausage.Stop();
                        autoCookerPanBreakfaast.fryingParticleSausage.gameObject.SetActive(false);
                        autoCookerPanBreakfaast.sausagePan.GetChild(0).GetComponent<SpriteRenderer>().sprite = BreakfastKitchenManager.instance.fryingPanSausageCombination[sausageUpgradeLevel].sprite[1];

                        // Sausage is cooked as ID 55 and priced from ingredient slot 4.
                        autoCookerPanBreakfaast.sausagePan.GetChild(0).GetComponent<IngredientDetails>().ID = 55;
                        iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[4];
                        autoCookerPanBreakfaast.sausagePan.GetChild(0).GetComponent<IngredientDetails>().price = iu.price[iu.upgradeLevel];
                        autoCookerPanBreakfaast.sausagePan.GetChild(0).GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[55];
                        autoCookerPanBreakfaast.sausagePan.GetChild(0).gameObject.name = "Sausage";
                        autoCookerPanBreakfaast.sausagePan.GetChild(0).gameObject.SetActive(true);
                        Global.NoOfBreakfastIngredientsServed++;


                        autoCookerPanBreakfaast.friedParticleSausage.gameObject.SetActive(true);
                        autoCookerPanBreakfaast.friedParticleSausage.Play();
                        autoCookerPanBreakfaast.fryingParticleSausage.gameObject.SetActive(true);
                        autoCookerPanBreakfaast.fryingParticleSausage.Play();
                        StartCoroutine(StartMovingInBreakFast(autoCookerPanBreakfaast.sausagePan, autoCookerPanBreakfaast.sausagePanTarget[2], 2, 2));
                        break;
                }

                break;
            // End of the pickup trip: enables the served breakfast item's collider.
            case 2:
                switch (id)
                {
                    case 0:
                        autoCookerPanBreakfaast.eggPan.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                        break;
                    case 1:
                        autoCookerPanBreakfaast.baconPan.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                        break;
                    case 2:
                        autoCookerPanBreakfaast.sausagePan.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                        break;

                }
                break;
        }
    }
    /// <summary>
    /// Single-cooker Alpine version of the two-phase coroutine; only id 0 has branches. Unlike the
    /// other kitchens, the collider is enabled at the end of phase 1, so the item can be grabbed
    /// while it moves to the pickup point. It also adds to Global.NoOfBreakfastIngredientsServed.
    /// </summary>
    IEnumerator StartMovingInAlpine(Transform objectSource, Transform target, int id, int slot)
    {
        switch (slot)
        {
            case 1:
                if (id == 0 || id == 1 || id == 2)
                {
                    SoundManager.instance.autoCooker.volume = 0.5f;
                    SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_ENTRY);
                }
                break;
            case 2:
                if (id == 0 || id == 1 || id == 2)
                {
                    SoundManager.instance.autoCooker.volume = 0.5f;
                    SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_SERVE);
                }
                break;
        }

        yield return new WaitForSeconds(0.5f);
        while (!target.localPosition.Equals(objectSource.localPosition))
        {
            objectSource.localPosition = Vector3.MoveTowards(objectSource.localPosition, target.localPosition, moveSpeed * Time.deltaTime);
            yield return new WaitForEndOfFrame();

        }
        // Arrival visuals for the Alpine sausage cooker: the cooking object and frying particle
        // replace the idle object.
        if (slot == 1)
        {
            switch (id)
            {
                case 0:
                    autoCookerPanAlpine.sausageAutoCookerIdle.SetActive(false);
                    autoCookerPanAlpine.sausageAutoCookerCooking.SetActive(true);
                    autoCookerPanAlpine.fryingParticleSausage.gameObject.SetActive(true);
                    autoCookerPanAlpine.fryingParticleSausage.Play();
                    break;
            }
        }
        // Slot 0 holds the Alpine sausage level. It indexes AlpineKitchenManager.sausageRawSprite.
        int sausageUpgradeLevel = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0].upgradeLevel;
        SoundManager.instance.autoCooker.volume = 1f;
        switch (slot)
        {
            case 1:
                switch (id)
                {
                    case 0:
                        // The upgrade is read before the fill wait and again afterward. The price
                        // uses the second read, so it reflects any upgrade made during the wait.
                        IngredientUpgrade iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                        SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_PRESS);
                        yield return new WaitForSeconds(fillTime);
                        autoCookerPanAlpine.sausageAutoCookerIdle.SetActive(true);
                        autoCookerPanAlpine.sausageAutoCookerCooking.SetActive(false);
                        autoCookerPanAlpine.fryingParticleSausage.Stop();
                        autoCookerPanAlpine.fryingParticleSausage.gameObject.SetActive(false);
                        // The sprite comes from the raw-sausage sprite list at the level read
                        // before the wait, and the item gets ID 90 with matching XP.
                        autoCookerPanAlpine.sausagePan.GetChild(0).GetComponent<SpriteRenderer>().sprite = AlpineKitchenManager.instance.sausageRawSprite[sausageUpgradeLevel];
                        autoCookerPanAlpine.sausagePan.GetChild(0).GetComponent<IngredientDetails>().ID = 90;
                        iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[0];
                        autoCookerPanAlpine.sausagePan.GetChild(0).GetComponent<IngredientDetails>().price = iu.price[iu.upgradeLevel];
                        autoCookerPanAlpine.sausagePan.GetChild(0).GetComponent<IngredientDetails>().XP = Ingredients.IngredientXP[90];
                        // Fixed name for the Alpine item; the level is not encoded in it.
                        autoCookerPanAlpine.sausagePan.GetChild(0).gameObject.name = "SausageRaw_4";
                        // Enabled here, before phase 2 starts, so the item is grabbable during the
                        // trip to the pickup point.
                        autoCookerPanAlpine.sausagePan.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                        autoCookerPanAlpine.sausagePan.GetChild(0).gameObject.SetActive(true);
                        // Alpine sausages share the breakfast served counter.
                        Global.NoOfBreakfastIngredientsServed++;
                        autoCookerPanAlpine.friedParticleSausage.gameObject.SetActive(true);
                        autoCookerPanAlpine.friedParticleSausage.Play();

                        autoCookerPanAlpine.fryingParticleSausage.gameObject.SetActive(true);
                        autoCookerPanAlpine.fryingParticleSausage.Play();

                        // Phase 2 toward target[2]. Its end enables the same collider again, which
                        // is already on.
                        StartCoroutine(StartMovingInAlpine(autoCookerPanAlpine.sausagePan, autoCookerPanAlpine.sausagePanTarget[2], 0, 2));
                        break;
                }

                break;
            case 2:
                switch (id)
                {
                    case 0:
                        autoCookerPanAlpine.sausagePan.GetChild(0).GetComponent<BoxCollider>().enabled = true;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Timer for one Alpine slot i. It marks the slot as working with a red light and particle,
    /// waits a fixed 3 seconds (not fillTime), then turns the light green and shows the ready
    /// sausage. While isWorking[i] is true, AnimateRoller keeps the roller frames alternating.
    /// </summary>
    IEnumerator AutoCookerAlpine(int i)
    {
        autoCookerPanAlpine.redLight[i].SetActive(true);
        autoCookerPanAlpine.greenLight[i].SetActive(false);
        // This flag is what CheckForStartAnim reads to decide whether the roller animates.
        autoCookerPanAlpine.isWorking[i] = true;
        autoCookerPanAlpine.sausageParticle[i].gameObject.SetActive(true);
        autoCookerPanAlpine.sausageParticle[i].Play();

        SoundManager.instance.autoCooker.volume = 0.5f;
        SoundManager.instance.PlaySFX(SoundState.SFX_AUTOCOOKER_FOOD_ENTRY);
        // The entry and pouring sounds are triggered together at the start of the timer.
        SoundManager.instance.PlaySFX(SoundState.SFX_ICECREAM_POURING);
        yield return new WaitForSeconds(3);
        // The slot is completed only if the manager's object is active in the hierarchy at that
        // moment. Otherwise the red light, the working flag and the hidden ready sausage stay as
        // set above.
        if (gameObject.activeInHierarchy)
        {
            autoCookerPanAlpine.sausageParticle[i].Stop();
            autoCookerPanAlpine.sausageParticle[i].gameObject.SetActive(false);
            autoCookerPanAlpine.redLight[i].SetActive(false);
            autoCookerPanAlpine.greenLight[i].SetActive(true);
            // Clearing the flag lets the roller stop once no other slot is working.
            autoCookerPanAlpine.isWorking[i] = false;
            SoundManager.instance.autoCooker.volume = 0.5f;
            SoundManager.instance.PlaySFX(SoundState.SFX_ITEM_READY);
            // Index 0 is the Alpine sausage ingredient slot, the same slot StartMovingInAlpine
            // reads.
            int index = 0;
            IngredientUpgrade iu = UpgradeManager.ingredientUpgardePerCity[Global.cityID].ingredientUpgrade[index];
            // Showing this object blocks the slot: StartAlpineSausage refuses to run slot i again
            // while sausageReadyRaw[i] is active.
            autoCookerPanAlpine.sausageReadyRaw[i].SetActive(true);
            // The ready sprite is picked by the current sausage upgrade level, so sausageSprite
            // needs one entry per level.
            autoCookerPanAlpine.sausageReadyRaw[i].GetComponent<SpriteRenderer>().sprite = AlpineKitchenManager.instance.sausageSprite[iu.upgradeLevel];
        }


    }

    /// <summary>
    /// Reports whether any of the first three Alpine slots is working, stopping at the first true
    /// entry. isWorking must therefore hold at least three entries. For example, {false, true,
    /// false} returns true at the second check.
    /// </summary>
    private bool CheckForStartAnim()
    {
        bool isWorking = false;
        for (int i = 0; i < 3; i++)
        {
            if (autoCookerPanAlpine.isWorking[i])
            {
                isWorking = true;
                break;
            }
        }
        return isWorking;
    }

    /// <summary>
    /// Endless animation loop that checks every 0.1 seconds. It flips between the two roller frames
    /// only while a slot is working; when none is, the last frame stays shown and the counter does
    /// not advance.
    /// </summary>
    IEnumerator AnimateRoller()
    {
        int indexRoller = 0;

        while (true)
        {
            yield return new WaitForSeconds(0.1f);

            if (CheckForStartAnim())
            {
                // The counter's parity picks the frame. The first working tick makes it 1 (odd),
                // showing roller[1]; the next makes it 2 (even), showing roller[0]; so the frames
                // swap every 0.1 seconds.
                indexRoller++;
                if (indexRoller % 2 == 0)
                {
                    autoCookerPanAlpine.roller[0].SetActive(true);
                    autoCookerPanAlpine.roller[1].SetActive(false);
                }
                else
                {
                    autoCookerPanAlpine.roller[0].SetActive(false);
                    autoCookerPanAlpine.roller[1].SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Starts the roller loop. Each call starts an independent loop with its own counter, and
    /// nothing here stops one; a loop ends only when Unity halts this component's coroutines, such
    /// as when its object is disabled or destroyed. Two running loops would both toggle the same
    /// roller objects.
    /// </summary>
    public void StartAnimForRoller()
    {
        StartCoroutine(AnimateRoller());
    }

}
