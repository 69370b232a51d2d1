/*
 * Product names come in runs that each restart at 0, so a value is a position within its run and
 * is not unique; converting a value back to a name cannot tell shared names apart.
 */
using UnityEngine;

public enum UMProductID
{
	coffee,
	garlicBread,
	lemonIcedTea,
	peachIcedTea,
	Bruschetta,
	cheeseCake,
	/// <summary>
	/// Setting = 0 restarts numbering: pizzaLemonIcedTea is 0 and chickenWings 1, so they compare
	/// equal to coffee and garlicBread.
	/// </summary>
	pizzaLemonIcedTea = 0,
	chickenWings,
	chocolateTruffle,
	strawberrySmoothie = 0,
	corn,
	churros,
	hotChocolate = 0,
	waffles,
	donuts,
	sandwichCola = 0,
	sandwichSoup,
	sandwichCookies,
	asianGreenTea = 0,
	asianDumpling,
	asianPudding,
	MiniKeyLimePie = 0,
	Lollipop,
	Mugs,
	CottonCandy,
	Caps,
	DanishPastry = 0,
	PanCake,
	Orangejuice,
	redVelvetHotChocolate = 0,
	vanillaMilkshake,
	chocolateMilkshake,
	Cupcake,
	spearmintSmootie = 0,
	roseSmoothie,
	forestBerrySmoothie,
	cakePop,
	/// <summary>
	/// This is the longest run: bubbleTeaBalloon 0 through bubbleTeaFortuneCookies 5, tying
	/// cheeseCake for the largest value.
	/// </summary>
	bubbleTeaBalloon = 0,
	bubbleTeaCups,
	bubbleTeaLollipop,
	bubbleTeaPretzel,
	bubbleTeaPopcorn,
	bubbleTeaFortuneCookies,
	fishAndChipsCider = 0,
	fishAndChipsCrumpets,
	fishAndChipsCherryBakewellTarts,
	alpineShorle = 0,
	alpineFondue,
	alpineBlackForestCake,
	tapasCucumberFresca = 0,
	tapasPineapleFresca,
	tapasTamarindFresca,
	tapasWatermelonFresca,
	tapasTresLechesCake,
	neutronZing = 0,
	spaceKabab,
	tessaractChurros,
	ramenMochi = 0,
	ramenChocolatesticks,
	ramenKitsuneMask,
	ramenKawaiiPlushies,
	ramenJapaneseFan,
	tacoFlan = 0
}
