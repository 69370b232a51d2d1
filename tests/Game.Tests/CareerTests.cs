using UnityEngine;
using Xunit;

/// <summary>The career screen (J05).</summary>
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
        Assert.Equal("0/120", career.careerCityUI[0].numberOfStarsEarned.text);

        PlayerLoop.PressKey(KeyCode.Escape);
        PlayerLoop.RunFrames(5);
        Assert.Equal(StateID.CitySelectionState, MenuSystem.instance.CurrentStateID);
        Assert.False(career.careerUI.activeSelf);
        Assert.Empty(PlayerLoop.Exceptions);
    }
}
