/*
 * Refreshes the upgrade menu's auto-cooker controls and appliance row for the city that
 * Global.cityID selects. The only method takes whether the auto-cooker is on. Each of the twelve
 * handled city IDs runs the same sequence on its own controls. First it shows the city's
 * auto-cooker panel only when that city's Global unlock flag is set, and picks the unlock button
 * or the on/off toggle from the purchase flag. Next it hides the city's manual cooking panels
 * while the auto-cooker is on. Last it counts the active children of appliancesGrid, sets the grid
 * width to 210 per active child, and, only when the isToggleClicked field is set, moves the grid
 * from the stored appliancesGridPos and clears that flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class UpgradeMenuState : MenuState {

    /// <summary>
    /// Brings every auto-cooker control for the current city in line with isAutoCookerEnabled and
    /// the Global unlock and purchase flags, then resizes appliancesGrid. Each branch reads only
    /// its own city's fields, so only the holder for the current city has to be assigned. Any
    /// cityID other than the twelve tested here falls through every branch and changes nothing,
    /// including the grid size and isToggleClicked. The method returns nothing; all its results are
    /// GameObject active states, appliancesGrid's sizeDelta and localPosition, and the cleared
    /// flag.
    /// </summary>
    public void SetUIForAutoCooker(bool isAutoCookerEnabled)
    {
        if (Global.cityID == 0)
        {
            // City 0 uses fields declared directly on this class, the auto-cooker panel, its
            // buttons and the two sauce pan panels, while every other branch reaches its controls
            // through a per-city holder object. The unlock flag alone decides whether the panel is
            // shown. When it is false, the unlock, toggle and on/off objects below keep whatever
            // state they already had.
            bool isAutoCookerUnlocked = Global.isAutoCookerUnlockedForPasta;
            autoCookerPanel.SetActive(isAutoCookerUnlocked);
            // activeSelf reads back the local flag that was just set, so this test passes exactly
            // when isAutoCookerUnlocked is true, even if a parent object is inactive.
            if (autoCookerPanel.activeSelf)
            {
                // Once purchased, the toggle replaces the unlock button, and the on and off images
                // are set so that exactly one of them is active, matching the argument.
                if (Global.isAutoCookerPurchased)
                {
                    autoCookerUnlockButton.SetActive(false);
                    autoCookerToggleButton.SetActive(true);
                    if (isAutoCookerEnabled)
                    {
                        autoCookerOffButton.SetActive(false);
                        autoCookerOnButton.SetActive(true);
                    }
                    else
                    {
                        autoCookerOffButton.SetActive(true);
                        autoCookerOnButton.SetActive(false);
                    }
                }
                else
                {
                    // Unlocked but not yet bought: only the unlock button is offered, and the
                    // on/off images are not changed.
                    autoCookerUnlockButton.SetActive(true);
                    autoCookerToggleButton.SetActive(false);
                }
            }
            // The sauce pan panels follow the argument only, not the unlock or purchase flags.
            // Passing true therefore hides them even for a player who has not unlocked the
            // auto-cooker.
            if (isAutoCookerEnabled)
            {
                redSaucePanPanel.SetActive(false);
                whiteSaucePanPanel.SetActive(false);
            }
            else
            {
                redSaucePanPanel.SetActive(true);
                whiteSaucePanPanel.SetActive(true);
            }
            // The layout pass runs after the pan panels are shown or hidden, so any of them that
            // are children of appliancesGrid are counted in their new state.
            int count = 0;
            int appliancesWidth = 210;
            // maxCount counts every child, active or not. count ends as the number of children
            // whose activeSelf is true, so maxCount - count below is the number of hidden
            // children.
            int maxCount = appliancesGrid.transform.childCount;
            for (int i = 0; i < appliancesGrid.transform.childCount; i++)
            {
                if (appliancesGrid.transform.GetChild(i).gameObject.activeSelf)
                {
                    count++;
                }
            }
            // Moves the auto-cooker panel to the end of its parent's child list. Reordering
            // changes neither count above.
            autoCookerPanel.transform.SetAsLastSibling();

            // Example: 6 children with 4 active give gridStep 2. Because 210 / 2 is integer
            // division, the half-width is exactly 105, so newX = appliancesGridPos.x - 210. The
            // width then becomes 4 * 210 = 840.
            int gridStep = maxCount - count;
            float newX = appliancesGridPos.x - (gridStep * (appliancesWidth / 2));
            float updateX = (count * appliancesWidth);
            // The width tracks only active children, while the height is fixed at 300. If no child
            // is active, the width becomes 0.
            appliancesGrid.sizeDelta = new Vector2(updateX, 300);

            // The new x is built from the stored appliancesGridPos rather than the current
            // position, so repeated shifts do not add up. Clearing isToggleClicked limits the move
            // to once per time the flag is raised, while the resize above happens on every call.
            if (isToggleClicked)
            {
                appliancesGrid.localPosition = new Vector3(newX, appliancesGrid.localPosition.y, appliancesGrid.localPosition.z);
                isToggleClicked = false;
            }
        }
        else if (Global.cityID == 2)
        {
            // City 2 follows the same sequence through the autoCookerTexMex holder, gated by the
            // Lorrara unlock and purchase flags.
            bool isAutoCookerUnlocked = Global.isAutoCookerUnlockedForLorrara;
            autoCookerTexMex.autoCookerPanelTexMex.SetActive(isAutoCookerUnlocked);
            if (autoCookerTexMex.autoCookerPanelTexMex.activeSelf)
            {
                // With the Lorrara purchase flag set, the toggle is shown and the on/off pair
                // mirrors the argument. Without it, only the unlock button is shown.
                if (Global.isAutoCookerPurchasedForLorrara)
                {
                    autoCookerTexMex.autoCookerUnlockButtonTexMex.SetActive(false);
                    autoCookerTexMex.autoCookerToggleButtonTexMex.SetActive(true);
                    if (isAutoCookerEnabled)
                    {
                        autoCookerTexMex.autoCookerOffButtonTexMex.SetActive(false);
                        autoCookerTexMex.autoCookerOnButtonTexMex.SetActive(true);
                    }
                    else
                    {
                        autoCookerTexMex.autoCookerOffButtonTexMex.SetActive(true);
                        autoCookerTexMex.autoCookerOnButtonTexMex.SetActive(false);
                    }
                }
                else
                {
                    autoCookerTexMex.autoCookerUnlockButtonTexMex.SetActive(true);
                    autoCookerTexMex.autoCookerToggleButtonTexMex.SetActive(false);
                }
            }
            // Three manual panels, quesadilla, chicken steak and chimichanga, are hidden together
            // while the auto-cooker is on and shown together otherwise.
            if (isAutoCookerEnabled)
            {
                autoCookerTexMex.quesadillaPanPanel.SetActive(false);
                autoCookerTexMex.chickenSteakPanPanel.SetActive(false);
                autoCookerTexMex.chimichangaPanPanel.SetActive(false);
            }
            else
            {
                autoCookerTexMex.quesadillaPanPanel.SetActive(true);
                autoCookerTexMex.chickenSteakPanPanel.SetActive(true);
                autoCookerTexMex.chimichangaPanPanel.SetActive(true);
            }
            // The loop counts active grid children after the three panels were toggled. Hiding all
            // three while they sit in a fully active grid would lower count by 3 and raise
            // gridStep by 3.
            int count = 0;
            int appliancesWidth = 210;
            int maxCount = appliancesGrid.transform.childCount;
            for (int i = 0; i < appliancesGrid.transform.childCount; i++)
            {
                if (appliancesGrid.transform.GetChild(i).gameObject.activeSelf)
                {
                    count++;
                }
            }
            // Puts the Tex-Mex auto-cooker panel last among its siblings before the grid is sized.
            autoCookerTexMex.autoCookerPanelTexMex.transform.SetAsLastSibling();

            // Example: 7 children with 5 active give gridStep 2, so newX = appliancesGridPos.x - 2
            // * 105 = x - 210 and the width = 5 * 210 = 1050.
            int gridStep = maxCount - count;
            float newX = appliancesGridPos.x - (gridStep * (appliancesWidth / 2));
            float updateX = (count * appliancesWidth);
            appliancesGrid.sizeDelta = new Vector2(updateX, 300);

            // The grid moves only on a call made while isToggleClicked is set. Later calls resize
            // the grid but leave its position where this call put it.
            if (isToggleClicked)
            {
                appliancesGrid.localPosition = new Vector3(newX, appliancesGrid.localPosition.y, appliancesGrid.localPosition.z);
                isToggleClicked = false;
            }
        }
        else if (Global.cityID == 5)
        {
            // City 5 uses the autoCookerAsian holder and the Asian unlock flag. The panel's
            // activeSelf after this call equals that flag.
            bool isAutoCookerUnlocked = Global.isAutoCookerUnlockedForAsian;
            autoCookerAsian.autoCookerPanelAsian.SetActive(isAutoCookerUnlocked);
            if (autoCookerAsian.autoCookerPanelAsian.activeSelf)
            {
                // Only when the Asian purchase flag is set is the on/off toggle offered in place
                // of the unlock button.
                if (Global.isAutoCookerPurchasedForAsian)
                {
                    autoCookerAsian.autoCookerUnlockButtonAsian.SetActive(false);
                    autoCookerAsian.autoCookerToggleButtonAsian.SetActive(true);
                    if (isAutoCookerEnabled)
                    {
                        autoCookerAsian.autoCookerOffButtonAsian.SetActive(false);
                        autoCookerAsian.autoCookerOnButtonAsian.SetActive(true);
                    }
                    else
                    {
                        autoCookerAsian.autoCookerOffButtonAsian.SetActive(true);
                        autoCookerAsian.autoCookerOnButtonAsian.SetActive(false);
                    }
                }
                else
                {
                    autoCookerAsian.autoCookerUnlockButtonAsian.SetActive(true);
                    autoCookerAsian.autoCookerToggleButtonAsian.SetActive(false);
                }
            }
            // The tofu, fish and steak pan panels share one state: hidden when the argument is
            // true, shown when it is false.
            if (isAutoCookerEnabled)
            {
                autoCookerAsian.tofuPanPanel.SetActive(false);
                autoCookerAsian.fishPanPanel.SetActive(false);
                autoCookerAsian.steakPanPanel.SetActive(false);
            }
            else
            {
                autoCookerAsian.tofuPanPanel.SetActive(true);
                autoCookerAsian.fishPanPanel.SetActive(true);
                autoCookerAsian.steakPanPanel.SetActive(true);
            }
            // The count covers every child of appliancesGrid, whichever city's objects they are.
            int count = 0;
            int appliancesWidth = 210;
            int maxCount = appliancesGrid.transform.childCount;
            for (int i = 0; i < appliancesGrid.transform.childCount; i++)
            {
                if (appliancesGrid.transform.GetChild(i).gameObject.activeSelf)
                {
                    count++;
                }
            }
            // The Asian auto-cooker panel is moved last in its parent's child order.
            autoCookerAsian.autoCookerPanelAsian.transform.SetAsLastSibling();

            // Example: 8 children with 8 active give gridStep 0, so newX equals
            // appliancesGridPos.x and the width = 8 * 210 = 1680. Hiding the three pans, if they
            // are grid children, makes it gridStep 3, x - 315 and width 1050.
            int gridStep = maxCount - count;
            float newX = appliancesGridPos.x - (gridStep * (appliancesWidth / 2));
            float updateX = (count * appliancesWidth);
            appliancesGrid.sizeDelta = new Vector2(updateX, 300);

            // As in the other branches, the move uses the stored base x and then clears the
            // one-shot flag.
            if (isToggleClicked)
            {
                appliancesGrid.localPosition = new Vector3(newX, appliancesGrid.localPosition.y, appliancesGrid.localPosition.z);
                isToggleClicked = false;
            }
        }
        else if (Global.cityID == 6)
        {
            // City 6 drives an oven instead of a cooker. The autoOvenBBQ holder and the BBQ oven
            // flags are used, while the local name isAutoCookerUnlocked holds the oven unlock flag
            // and the parameter still decides on or off.
            bool isAutoCookerUnlocked = Global.isAutoOvenUnlockedForBBQ;
            autoOvenBBQ.autoOvenPanel.SetActive(isAutoCookerUnlocked);
            if (autoOvenBBQ.autoOvenPanel.activeSelf)
            {
                // The BBQ oven purchase flag chooses between the unlock button and the toggle. The
                // on/off pair is only touched when the oven is purchased.
                if (Global.isAutoOvenPurchasedForBBQ)
                {
                    autoOvenBBQ.autoOvenUnlockButtonBBQ.SetActive(false);
                    autoOvenBBQ.autoOvenToggleButtonBBQ.SetActive(true);
                    if (isAutoCookerEnabled)
                    {
                        autoOvenBBQ.autoOvenOffButtonBBQ.SetActive(false);
                        autoOvenBBQ.autoOvenOnButtonBBQ.SetActive(true);
                    }
                    else
                    {
                        autoOvenBBQ.autoOvenOffButtonBBQ.SetActive(true);
                        autoOvenBBQ.autoOvenOnButtonBBQ.SetActive(false);
                    }
                }
                else
                {
                    autoOvenBBQ.autoOvenUnlockButtonBBQ.SetActive(true);
                    autoOvenBBQ.autoOvenToggleButtonBBQ.SetActive(false);
                }
            }
            // Only one manual panel, macNCheeseOvenPanel, depends on the argument here.
            if (isAutoCookerEnabled)
            {
                autoOvenBBQ.macNCheeseOvenPanel.SetActive(false);
            }
            else
            {
                autoOvenBBQ.macNCheeseOvenPanel.SetActive(true);
            }
            // Hiding a single panel changes count by at most one, so gridStep moves by one and the
            // grid by 105 units.
            int count = 0;
            int appliancesWidth = 210;
            int maxCount = appliancesGrid.transform.childCount;
            for (int i = 0; i < appliancesGrid.transform.childCount; i++)
            {
                if (appliancesGrid.transform.GetChild(i).gameObject.activeSelf)
                {
                    count++;
                }
            }
            // Moves the oven panel to the end of its parent's child list.
            autoOvenBBQ.autoOvenPanel.transform.SetAsLastSibling();

            // Example: 4 children with 3 active give gridStep 1, so newX = appliancesGridPos.x -
            // 105 and the width = 630.
            int gridStep = maxCount - count;
            float newX = appliancesGridPos.x - (gridStep * (appliancesWidth / 2));
            float updateX = (count * appliancesWidth);
            appliancesGrid.sizeDelta = new Vector2(updateX, 300);

            // The position changes only while isToggleClicked is set, and this branch clears it
            // exactly as the cooker branches do.
            if (isToggleClicked)
            {
                appliancesGrid.localPosition = new Vector3(newX, appliancesGrid.localPosition.y, appliancesGrid.localPosition.z);
                isToggleClicked = false;
            }
        }
        else if (Global.cityID == 7)
        {
            // City 7 uses the autoCookerBreakFast holder with the BreakFast unlock and purchase
            // flags.
            bool isAutoCookerUnlocked = Global.isAutoCookerUnlockedForBreakFast;
            autoCookerBreakFast.autoCookerPanelBreakFast.SetActive(isAutoCookerUnlocked);
            if (autoCookerBreakFast.autoCookerPanelBreakFast.activeSelf)
            {
                // Purchased: the toggle is shown and the on/off images match the argument. Not
                // purchased: the unlock button is shown and the toggle hidden.
                if (Global.isAutoCookerPurchasedForBreakFast)
                {
                    autoCookerBreakFast.autoCookerUnlockButtonBreakFast.SetActive(false);
                    autoCookerBreakFast.autoCookerToggleButtonBreakFast.SetActive(true);
                    if (isAutoCookerEnabled)
                    {
                        autoCookerBreakFast.autoCookerOffButtonBreakFast.SetActive(false);
                        autoCookerBreakFast.autoCookerOnButtonBreakFast.SetActive(true);
                    }
                    else
                    {
                        autoCookerBreakFast.autoCookerOffButtonBreakFast.SetActive(true);
                        autoCookerBreakFast.autoCookerOnButtonBreakFast.SetActive(false);
                    }
                }
                else
                {
                    autoCookerBreakFast.autoCookerUnlockButtonBreakFast.SetActive(true);
                    autoCookerBreakFast.autoCookerToggleButtonBreakFast.SetActive(false);
                }
            }
            // The egg, bacon and sausage pan panels are toggled as a group from the argument
            // alone.
            if (isAutoCookerEnabled)
            {
                autoCookerBreakFast.eggPanPanel.SetActive(false);
                autoCookerBreakFast.baconPanPanel.SetActive(false);
                autoCookerBreakFast.sausagePanPanel.SetActive(false);
            }
            else
            {
                autoCookerBreakFast.eggPanPanel.SetActive(true);
                autoCookerBreakFast.baconPanPanel.SetActive(true);
                autoCookerBreakFast.sausagePanPanel.SetActive(true);
            }
            // Active children are counted only after the three pan panels change state.
            int count = 0;
            int appliancesWidth = 210;
            int maxCount = appliancesGrid.transform.childCount;
            for (int i = 0; i < appliancesGrid.transform.childCount; i++)
            {
                if (appliancesGrid.transform.GetChild(i).gameObject.activeSelf)
                {
                    count++;
                }
            }
            // Moves the BreakFast auto-cooker panel last among its siblings.
            autoCookerBreakFast.autoCookerPanelBreakFast.transform.SetAsLastSibling();

            // Example: 9 children with 6 active give gridStep 3, so newX = appliancesGridPos.x -
            // 315 and the width = 1260.
            int gridStep = maxCount - count;
            float newX = appliancesGridPos.x - (gridStep * (appliancesWidth / 2));
            float updateX = (count * appliancesWidth);
            appliancesGrid.sizeDelta = new Vector2(updateX, 300);

            // The grid moves once per raised flag, starting from the stored base position.
            if (isToggleClicked)
            {
                appliancesGrid.localPosition = new Vector3(newX, appliancesGrid.localPosition.y, appliancesGrid.localPosition.z);
                isToggleClicked = false;
            }
        }
        else if (Global.cityID == 9)
        {
            // City 9 uses the autoCookerIceCream holder and the IceCream flags.
            bool isAutoCookerUnlocked = Global.isAutoCookerUnlockedForIceCream;
            autoCookerIceCream.autoCookerPanelIceCream.SetActive(isAutoCookerUnlocked);
            if (autoCookerIceCream.autoCookerPanelIceCream.activeSelf)
            {
                // The IceCream purchase flag picks between the unlock button and the on/off
                // toggle.
                if (Global.isAutoCookerPurchasedForIceCream)
                {
                    autoCookerIceCream.autoCookerUnlockButtonIceCream.SetActive(false);
                    autoCookerIceCream.autoCookerToggleButtonIceCream.SetActive(true);
                    if (isAutoCookerEnabled)
                    {
                        autoCookerIceCream.autoCookerOffButtonIceCream.SetActive(false);
                        autoCookerIceCream.autoCookerOnButtonIceCream.SetActive(true);
                    }
                    else
                    {
                        autoCookerIceCream.autoCookerOffButtonIceCream.SetActive(true);
                        autoCookerIceCream.autoCookerOnButtonIceCream.SetActive(false);
                    }
                }
                else
                {
                    autoCookerIceCream.autoCookerUnlockButtonIceCream.SetActive(true);
                    autoCookerIceCream.autoCookerToggleButtonIceCream.SetActive(false);
                }
            }
            // iceCreamPanel is the only manual panel this branch shows or hides.
            if (isAutoCookerEnabled)
            {
                autoCookerIceCream.iceCreamPanel.SetActive(false);
            }
            else
            {
                autoCookerIceCream.iceCreamPanel.SetActive(true);
            }
            // The count reflects iceCreamPanel's new state if it sits in the grid.
            int count = 0;
            int appliancesWidth = 210;
            int maxCount = appliancesGrid.transform.childCount;
            for (int i = 0; i < appliancesGrid.transform.childCount; i++)
            {
                if (appliancesGrid.transform.GetChild(i).gameObject.activeSelf)
                {
                    count++;
                }
            }
            // The IceCream auto-cooker panel goes to the end of its parent's child order.
            autoCookerIceCream.autoCookerPanelIceCream.transform.SetAsLastSibling();

            // Example: 3 children with 2 active give gridStep 1, so newX = x - 105 and the width =
            // 420.
            int gridStep = maxCount - count;
            float newX = appliancesGridPos.x - (gridStep * (appliancesWidth / 2));
            float updateX = (count * appliancesWidth);
            appliancesGrid.sizeDelta = new Vector2(updateX, 300);

            // The move is skipped unless isToggleClicked was raised before this call.
            if (isToggleClicked)
            {
                appliancesGrid.localPosition = new Vector3(newX, appliancesGrid.localPosition.y, appliancesGrid.localPosition.z);
                isToggleClicked = false;
            }
        }
        else if (Global.cityID == 10)
        {
            // City 10 uses the autoCookerBubbleTea holder and the BubbleTea flags.
            bool isAutoCookerUnlocked = Global.isAutoCookerUnlockedForBubbleTea;
            autoCookerBubbleTea.autoCookerPanelBubbleTea.SetActive(isAutoCookerUnlocked);
            if (autoCookerBubbleTea.autoCookerPanelBubbleTea.activeSelf)
            {
                // The toggle appears only once the BubbleTea auto-cooker is bought. Otherwise the
                // unlock button appears.
                if (Global.isAutoCookerPurchasedForBubbleTea)
                {
                    autoCookerBubbleTea.autoCookerUnlockButtonBubbleTea.SetActive(false);
                    autoCookerBubbleTea.autoCookerToggleButtonBubbleTea.SetActive(true);
                    if (isAutoCookerEnabled)
                    {
                        autoCookerBubbleTea.autoCookerOffButtonBubbleTea.SetActive(false);
                        autoCookerBubbleTea.autoCookerOnButtonBubbleTea.SetActive(true);
                    }
                    else
                    {
                        autoCookerBubbleTea.autoCookerOffButtonBubbleTea.SetActive(true);
                        autoCookerBubbleTea.autoCookerOnButtonBubbleTea.SetActive(false);
                    }
                }
                else
                {
                    autoCookerBubbleTea.autoCookerUnlockButtonBubbleTea.SetActive(true);
                    autoCookerBubbleTea.autoCookerToggleButtonBubbleTea.SetActive(false);
                }
            }
            // bobaSteamerPanel is hidden while the auto-cooker is on and shown otherwise.
            if (isAutoCookerEnabled)
            {
                autoCookerBubbleTea.bobaSteamerPanel.SetActive(false);
            }
            else
            {
                autoCookerBubbleTea.bobaSteamerPanel.SetActive(true);
            }
            // Children are counted after bobaSteamerPanel changes state.
            int count = 0;
            int appliancesWidth = 210;
            int maxCount = appliancesGrid.transform.childCount;
            for (int i = 0; i < appliancesGrid.transform.childCount; i++)
            {
                if (appliancesGrid.transform.GetChild(i).gameObject.activeSelf)
                {
                    count++;
                }
            }
            // Moves the BubbleTea auto-cooker panel last among its siblings.
            autoCookerBubbleTea.autoCookerPanelBubbleTea.transform.SetAsLastSibling();

            // Example: 5 children with 5 active give gridStep 0, so newX = x and the width = 1050.
            int gridStep = maxCount - count;
            float newX = appliancesGridPos.x - (gridStep * (appliancesWidth / 2));
            float updateX = (count * appliancesWidth);
            appliancesGrid.sizeDelta = new Vector2(updateX, 300);

            // The position update and flag reset match the other cities.
            if (isToggleClicked)
            {
                appliancesGrid.localPosition = new Vector3(newX, appliancesGrid.localPosition.y, appliancesGrid.localPosition.z);
                isToggleClicked = false;
            }
        }
        else if (Global.cityID == 12)
        {
            // City 12 uses the autoCookerAlpine holder and the Alpine flags.
            bool isAutoCookerUnlocked = Global.isAutoCookerUnlockedForAlpine;
            autoCookerAlpine.autoCookerPanelAlpine.SetActive(isAutoCookerUnlocked);
            if (autoCookerAlpine.autoCookerPanelAlpine.activeSelf)
            {
                // The Alpine purchase flag selects between the unlock button and the toggle.
                if (Global.isAutoCookerPurchasedForAlpine)
                {
                    autoCookerAlpine.autoCookerUnlockButtonAlpine.SetActive(false);
                    autoCookerAlpine.autoCookerToggleButtonAlpine.SetActive(true);
                    if (isAutoCookerEnabled)
                    {
                        autoCookerAlpine.autoCookerOffButtonAlpine.SetActive(false);
                        autoCookerAlpine.autoCookerOnButtonAlpine.SetActive(true);
                    }
                    else
                    {
                        autoCookerAlpine.autoCookerOffButtonAlpine.SetActive(true);
                        autoCookerAlpine.autoCookerOnButtonAlpine.SetActive(false);
                    }
                }
                else
                {
                    autoCookerAlpine.autoCookerUnlockButtonAlpine.SetActive(true);
                    autoCookerAlpine.autoCookerToggleButtonAlpine.SetActive(false);
                }
            }
            // sausageMakerPanel is the one manual panel driven by the argument here.
            if (isAutoCookerEnabled)
            {
                autoCookerAlpine.sausageMakerPanel.SetActive(false);
            }
            else
            {
                autoCookerAlpine.sausageMakerPanel.SetActive(true);
            }
            // The count runs after sausageMakerPanel is set.
            int count = 0;
            int appliancesWidth = 210;
            int maxCount = appliancesGrid.transform.childCount;
            for (int i = 0; i < appliancesGrid.transform.childCount; i++)
            {
                if (appliancesGrid.transform.GetChild(i).gameObject.activeSelf)
                {
                    count++;
                }
            }
            // The Alpine auto-cooker panel is moved to the last sibling position.
            autoCookerAlpine.autoCookerPanelAlpine.transform.SetAsLastSibling();

            // Example: 6 children with 5 active give gridStep 1, so newX = x - 105 and the width =
            // 1050.
            int gridStep = maxCount - count;
            float newX = appliancesGridPos.x - (gridStep * (appliancesWidth / 2));
            float updateX = (count * appliancesWidth);
            appliancesGrid.sizeDelta = new Vector2(updateX, 300);

            // The one-shot move from the stored base x happens only when isToggleClicked is set.
            if (isToggleClicked)
            {
                appliancesGrid.localPosition = new Vector3(newX, appliancesGrid.localPosition.y, appliancesGrid.localPosition.z);
                isToggleClicked = false;
            }
        }
        else if (Global.cityID == 13)
        {
            // City 13 uses the autoCookerTapas holder and the Tapas flags.
            bool isAutoCookerUnlocked = Global.isAutoCookerUnlockedForTapas;
            autoCookerTapas.autoCookerPanelTapas.SetActive(isAutoCookerUnlocked);
            if (autoCookerTapas.autoCookerPanelTapas.activeSelf)
            {
                // The Tapas purchase flag picks the unlock button or the toggle with its on/off
                // pair.
                if (Global.isAutoCookerPurchasedForTapas)
                {
                    autoCookerTapas.autoCookerUnlockButtonTapas.SetActive(false);
                    autoCookerTapas.autoCookerToggleButtonTapas.SetActive(true);
                    if (isAutoCookerEnabled)
                    {
                        autoCookerTapas.autoCookerOffButtonTapas.SetActive(false);
                        autoCookerTapas.autoCookerOnButtonTapas.SetActive(true);
                    }
                    else
                    {
                        autoCookerTapas.autoCookerOffButtonTapas.SetActive(true);
                        autoCookerTapas.autoCookerOnButtonTapas.SetActive(false);
                    }
                }
                else
                {
                    autoCookerTapas.autoCookerUnlockButtonTapas.SetActive(true);
                    autoCookerTapas.autoCookerToggleButtonTapas.SetActive(false);
                }
            }
            // croquetteMakerPanel follows the argument alone.
            if (isAutoCookerEnabled)
            {
                autoCookerTapas.croquetteMakerPanel.SetActive(false);
            }
            else
            {
                autoCookerTapas.croquetteMakerPanel.SetActive(true);
            }
            // Active grid children are counted after croquetteMakerPanel is set.
            int count = 0;
            int appliancesWidth = 210;
            int maxCount = appliancesGrid.transform.childCount;
            for (int i = 0; i < appliancesGrid.transform.childCount; i++)
            {
                if (appliancesGrid.transform.GetChild(i).gameObject.activeSelf)
                {
                    count++;
                }
            }
            // Moves the Tapas auto-cooker panel last in its parent's child list.
            autoCookerTapas.autoCookerPanelTapas.transform.SetAsLastSibling();

            // Example: 4 children with 4 active give gridStep 0 and a width of 840. The same grid
            // with 2 active gives x - 210 and 420.
            int gridStep = maxCount - count;
            float newX = appliancesGridPos.x - (gridStep * (appliancesWidth / 2));
            float updateX = (count * appliancesWidth);
            appliancesGrid.sizeDelta = new Vector2(updateX, 300);

            // Same conditional move and flag reset as the other branches.
            if (isToggleClicked)
            {
                appliancesGrid.localPosition = new Vector3(newX, appliancesGrid.localPosition.y, appliancesGrid.localPosition.z);
                isToggleClicked = false;
            }
        }
        else if (Global.cityID == 14)
        {
            // City 14 uses the autoCookerSpaceStreet holder and the SpaceStreet flags.
            bool isAutoCookerUnlocked = Global.isAutoCookerUnlockedForSpaceStreet;
            autoCookerSpaceStreet.autoCookerPanelSpaceStreet.SetActive(isAutoCookerUnlocked);
            if (autoCookerSpaceStreet.autoCookerPanelSpaceStreet.activeSelf)
            {
                // Buying the SpaceStreet auto-cooker swaps the unlock button for the on/off
                // toggle.
                if (Global.isAutoCookerPurchasedForSpaceStreet)
                {
                    autoCookerSpaceStreet.autoCookerUnlockButtonSpaceStreet.SetActive(false);
                    autoCookerSpaceStreet.autoCookerToggleButtonSpaceStreet.SetActive(true);
                    if (isAutoCookerEnabled)
                    {
                        autoCookerSpaceStreet.autoCookerOffButtonSpaceStreet.SetActive(false);
                        autoCookerSpaceStreet.autoCookerOnButtonSpaceStreet.SetActive(true);
                    }
                    else
                    {
                        autoCookerSpaceStreet.autoCookerOffButtonSpaceStreet.SetActive(true);
                        autoCookerSpaceStreet.autoCookerOnButtonSpaceStreet.SetActive(false);
                    }
                }
                else
                {
                    autoCookerSpaceStreet.autoCookerUnlockButtonSpaceStreet.SetActive(true);
                    autoCookerSpaceStreet.autoCookerToggleButtonSpaceStreet.SetActive(false);
                }
            }
            // The star steak, grilled space crab and astro burrito pan panels are hidden or shown
            // together.
            if (isAutoCookerEnabled)
            {
                autoCookerSpaceStreet.starSteakPanPanel.SetActive(false);
                autoCookerSpaceStreet.grilledSpaceCrabPanPanel.SetActive(false);
                autoCookerSpaceStreet.astroBurritoPanPanel.SetActive(false);
            }
            else
            {
                autoCookerSpaceStreet.starSteakPanPanel.SetActive(true);
                autoCookerSpaceStreet.grilledSpaceCrabPanPanel.SetActive(true);
                autoCookerSpaceStreet.astroBurritoPanPanel.SetActive(true);
            }
            // Counting follows the three panel changes, so all three are reflected in count.
            int count = 0;
            int appliancesWidth = 210;
            int maxCount = appliancesGrid.transform.childCount;
            for (int i = 0; i < appliancesGrid.transform.childCount; i++)
            {
                if (appliancesGrid.transform.GetChild(i).gameObject.activeSelf)
                {
                    count++;
                }
            }
            // The SpaceStreet auto-cooker panel is moved last among its siblings.
            autoCookerSpaceStreet.autoCookerPanelSpaceStreet.transform.SetAsLastSibling();

            // Example: 10 children with 7 active give gridStep 3, so newX = x - 315 and the width
            // = 1470.
            int gridStep = maxCount - count;
            float newX = appliancesGridPos.x - (gridStep * (appliancesWidth / 2));
            float updateX = (count * appliancesWidth);
            appliancesGrid.sizeDelta = new Vector2(updateX, 300);

            // The grid moves only on the call that sees isToggleClicked set.
            if (isToggleClicked)
            {
                appliancesGrid.localPosition = new Vector3(newX, appliancesGrid.localPosition.y, appliancesGrid.localPosition.z);
                isToggleClicked = false;
            }
        }
        else if (Global.cityID == 15)
        {
            // City 15 uses the autoOvenRamenStreet holder. The unlock flag is
            // isAutoOvenUnlockedForRamenStreet, but the purchase flag below is
            // isAutoOvenPurchasedForRamen, and the holder's fields carry autoCooker names.
            bool isAutoCookerUnlocked = Global.isAutoOvenUnlockedForRamenStreet;
            autoOvenRamenStreet.autoCookerPanelRamenStreet.SetActive(isAutoCookerUnlocked);
            if (autoOvenRamenStreet.autoCookerPanelRamenStreet.activeSelf)
            {
                // With the ramen oven bought, the toggle is shown and the on/off pair matches the
                // argument. Otherwise the unlock button is shown.
                if (Global.isAutoOvenPurchasedForRamen)
                {
                    autoOvenRamenStreet.autoCookerUnlockButtonRamenStreet.SetActive(false);
                    autoOvenRamenStreet.autoCookerToggleButtonRamenStreet.SetActive(true);
                    if (isAutoCookerEnabled)
                    {
                        autoOvenRamenStreet.autoCookerOffButtonRamenStreet.SetActive(false);
                        autoOvenRamenStreet.autoCookerOnButtonRamenStreet.SetActive(true);
                    }
                    else
                    {
                        autoOvenRamenStreet.autoCookerOffButtonRamenStreet.SetActive(true);
                        autoOvenRamenStreet.autoCookerOnButtonRamenStreet.SetActive(false);
                    }
                }
                else
                {
                    autoOvenRamenStreet.autoCookerUnlockButtonRamenStreet.SetActive(true);
                    autoOvenRamenStreet.autoCookerToggleButtonRamenStreet.SetActive(false);
                }
            }
            // GyozaPanPanel is the single manual panel this branch toggles.
            if (isAutoCookerEnabled)
            {
                autoOvenRamenStreet.GyozaPanPanel.SetActive(false);
            }
            else
            {
                autoOvenRamenStreet.GyozaPanPanel.SetActive(true);
            }
            // The count runs after GyozaPanPanel is set.
            int count = 0;
            int appliancesWidth = 210;
            int maxCount = appliancesGrid.transform.childCount;
            for (int i = 0; i < appliancesGrid.transform.childCount; i++)
            {
                if (appliancesGrid.transform.GetChild(i).gameObject.activeSelf)
                {
                    count++;
                }
            }
            // Moves the RamenStreet panel to the end of its parent's child order.
            autoOvenRamenStreet.autoCookerPanelRamenStreet.transform.SetAsLastSibling();

            // Example: 5 children with 4 active give gridStep 1, so newX = x - 105 and the width =
            // 840.
            int gridStep = maxCount - count;
            float newX = appliancesGridPos.x - (gridStep * (appliancesWidth / 2));
            float updateX = (count * appliancesWidth);
            appliancesGrid.sizeDelta = new Vector2(updateX, 300);

            // The conditional move and flag reset are the same as in every other branch.
            if (isToggleClicked)
            {
                appliancesGrid.localPosition = new Vector3(newX, appliancesGrid.localPosition.y, appliancesGrid.localPosition.z);
                isToggleClicked = false;
            }
        }
        else if (Global.cityID == 16)
        {
            // City 16 uses the autoCookerTacoStreet holder and the Taco flags.
            bool isAutoCookerUnlocked = Global.isAutoCookerUnlockedForTaco;
            autoCookerTacoStreet.autoCookerPanelTaco.SetActive(isAutoCookerUnlocked);
            if (autoCookerTacoStreet.autoCookerPanelTaco.activeSelf)
            {
                // The Taco purchase flag chooses between the unlock button and the toggle.
                if (Global.isAutoCookerPurchasedForTaco)
                {
                    autoCookerTacoStreet.autoCookerUnlockButtonTaco.SetActive(false);
                    autoCookerTacoStreet.autoCookerToggleButtonTaco.SetActive(true);
                    if (isAutoCookerEnabled)
                    {
                        autoCookerTacoStreet.autoCookerOffButtonTaco.SetActive(false);
                        autoCookerTacoStreet.autoCookerOnButtonTaco.SetActive(true);
                    }
                    else
                    {
                        autoCookerTacoStreet.autoCookerOffButtonTaco.SetActive(true);
                        autoCookerTacoStreet.autoCookerOnButtonTaco.SetActive(false);
                    }
                }
                else
                {
                    autoCookerTacoStreet.autoCookerUnlockButtonTaco.SetActive(true);
                    autoCookerTacoStreet.autoCookerToggleButtonTaco.SetActive(false);
                }
            }
            // The bowl taco and hard shell taco panels are toggled together from the argument.
            if (isAutoCookerEnabled)
            {
                autoCookerTacoStreet.bowlTacoPanel.SetActive(false);
                autoCookerTacoStreet.hardShellTacoPanel.SetActive(false);
            }
            else
            {
                autoCookerTacoStreet.bowlTacoPanel.SetActive(true);
                autoCookerTacoStreet.hardShellTacoPanel.SetActive(true);
            }
            // Both taco panels have their new state before counting begins.
            int count = 0;
            int appliancesWidth = 210;
            int maxCount = appliancesGrid.transform.childCount;
            for (int i = 0; i < appliancesGrid.transform.childCount; i++)
            {
                if (appliancesGrid.transform.GetChild(i).gameObject.activeSelf)
                {
                    count++;
                }
            }
            // Moves the Taco auto-cooker panel last among its siblings.
            autoCookerTacoStreet.autoCookerPanelTaco.transform.SetAsLastSibling();

            // Example: 6 children with 4 active give gridStep 2, so newX = x - 210 and the width =
            // 840.
            int gridStep = maxCount - count;
            float newX = appliancesGridPos.x - (gridStep * (appliancesWidth / 2));
            float updateX = (count * appliancesWidth);
            appliancesGrid.sizeDelta = new Vector2(updateX, 300);

            // The final branch ends with the same conditional move and clearing of isToggleClicked
            // as the others.
            if (isToggleClicked)
            {
                appliancesGrid.localPosition = new Vector3(newX, appliancesGrid.localPosition.y, appliancesGrid.localPosition.z);
                isToggleClicked = false;
            }
        }
    }
}
