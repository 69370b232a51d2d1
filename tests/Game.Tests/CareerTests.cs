/*
 * Checks the career screen in two ways. One way calls the menu states' methods directly on a
 * booted game and inspects their UI objects. The other runs the host program with a list of
 * commands and reads back the "state: " and "no button" lines it prints.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The career screen.</summary>
public class CareerTests : GameTest
{
    [Fact]
    public void CareerOpensFromCitySelectionWithTheSignInPopupAndGoesBack()
    {
        BootToMainMenu();
        MainMenuState.instance.StartCoroutine(MainMenuState.instance.OnClickPlayButton(0));
        PlayerLoop.RunFrames(30);
        Assert.Equal(StateID.CitySelectionState, MenuSystem.instance.CurrentStateID);

        CitySelectionState.instance.OnClickCareerButton();
        CareerState career = MenuSystem.instance.GetComponent<CareerState>();
        Assert.Equal(StateID.CareerState, MenuSystem.instance.CurrentStateID);
        Assert.True(career.careerUI.activeSelf);
        Assert.True(career.fbLoginPopUp.activeSelf);
        // The data folder is fresh for each test, so no stars have been earned yet.
        Assert.Equal("0/120", career.careerCityUI[0].numberOfStarsEarned.text);

        // Escape, pressed through PlayerLoop, acts as the back button here.
        PlayerLoop.PressKey(KeyCode.Escape);
        PlayerLoop.RunFrames(5);
        Assert.Equal(StateID.CitySelectionState, MenuSystem.instance.CurrentStateID);
        Assert.False(career.careerUI.activeSelf);
        Assert.Empty(PlayerLoop.Exceptions);
    }

    [Fact]
    public void TheMapsCareerButtonOpensTheCareerScreenWhoseBackLeavesItForTheMap()
    {
        string[] printed = RunHost("MainMenuState.OnClickPlayButton 0", "CitySelectionState.OnClickCareerButton", "CareerState.OnClickInviteFriends",
            "CareerState.OnClickCloseInvitePopUp", "CareerState.OnBack", "CitySelectionState.OnBack", "CitySelectionState.OnClickCareerButton",
            "CitySelectionState.SetStatScreen 0");
        // Only the last four state lines are compared, so the transitions printed during boot do
        // not matter.
        Assert.Equal(new[] { "state: CitySelectionState", "state: CareerState", "state: CitySelectionState", "state: MainMenuState" },
            printed.Where(l => l.StartsWith("state: ")).TakeLast(4));
        // the map's buttons are gone with the map
        Assert.Equal(new[] { "no button showing for CitySelectionState.OnClickCareerButton", "no button showing for CitySelectionState.SetStatScreen" },
            printed.Where(l => l.StartsWith("no button")));
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
