/*
 * Stores per-street game progress for Global as static properties, each bound to one fixed
 * PlayerPrefs key so any scene can read or write it without an instance. Most integer setters pass
 * the value through Shuffle before PlayerPrefs.SetInt, and the matching getter reads the same key
 * back with GetSecureInt or GetSecureInt2 and a default. A handful of integers are stored raw with
 * GetInt/SetInt. Booleans go through PlayerPrefsX, and times and messages are plain strings.
 * Nothing is cached in memory: each get reads the preference store, each set overwrites the entry,
 * and Unity writes PlayerPrefs to disk on PlayerPrefs.Save or a normal quit.
 */
using UnityEngine;

public partial class Global {

	/// <summary>
	/// Bakery unlocks use short keys such as "BSU". The key string, not the property name,
	/// identifies the saved entry. Renaming the property is harmless, but editing the string points
	/// both accessors at a key that existing saves never wrote, so the getter starts from its
	/// default 0.
	/// </summary>
	public static int BakeryStrawberryUnlocked{ 
		get{ 
			return GetSecureInt ("BSU",0); 
		} 
		set{
			// The setter stores Shuffle(value) rather than value. This key must therefore be read
			// only through the same GetSecureInt call as the getter, never a plain
			// PlayerPrefs.GetInt, so reads stay paired with how the entry was written.
			PlayerPrefs.SetInt ("BSU",Shuffle(value)); 
		} 
	} 
	public static int BakeryPineappleUnlocked{ 
		get{ 
			return GetSecureInt ("BPU",0); 
		}
		  set{
			PlayerPrefs.SetInt ("BPU",Shuffle(value));
		} 
	} 
	public static int BakeryCherryUnlocked{
	 get{ 
			return GetSecureInt ("BCU",0); 
		} 
		  set{
		 PlayerPrefs.SetInt ("BCU",Shuffle(value));
		} 
	} 
	public static int BakeryKiwiUnlocked{
	 get{ 
			return GetSecureInt ("BKU",0); 
		} 
		set{ 
			PlayerPrefs.SetInt ("BKU",Shuffle(value));
		} 
	} 
	/// <summary>
	/// Unlike the integer bakery unlocks above, this is a bool stored through PlayerPrefsX under a
	/// key equal to its own name, with false passed as the default. It has no link to the int
	/// entries above.
	/// </summary>
	public static bool isBakeryWaffleUnlocked{ 
		get{ 
			return PlayerPrefsX.GetBool ("isBakeryWaffleUnlocked",false);
		} 
		set{ 
			PlayerPrefsX.SetBool ("isBakeryWaffleUnlocked",value);
		}
	}

	 /// <summary>
	 /// This group of running totals reads through GetSecureInt2, while the unlock values and
	 /// several other counters use GetSecureInt. Both readers pair with the same Shuffle setter, so
	 /// keep each existing key on the reader it already uses. Being an int, a total incremented
	 /// past int.MaxValue wraps to a negative number under C#'s default unchecked arithmetic.
	 /// </summary>
	 public static int totalNoOfWaffleServed{
        get
        {
            return GetSecureInt2("totalNoOfWaffleServed", 0);
        }
        set
        {
            PlayerPrefs.SetInt("totalNoOfWaffleServed", Shuffle(value));
        }
    }

	/// <summary>
	/// The stored key is spelled "RepeatALevelRightAfterPlayingIt", while the property is
	/// RepetALevelRightAfterPlayingIt. Getter and setter must keep the identical string, because
	/// saved values live under that spelling.
	/// </summary>
	public static int RepetALevelRightAfterPlayingIt{
        get
        {
            return GetSecureInt2("RepeatALevelRightAfterPlayingIt", 0);
        }
        set
        {
            PlayerPrefs.SetInt("RepeatALevelRightAfterPlayingIt", Shuffle(value));
        }
    }

	public static int totalNoOfCakeBaked{
        get
        {
            return GetSecureInt2("totalNoOfCakeBaked", 0);
        }
        set
        {
            PlayerPrefs.SetInt("totalNoOfCakeBaked", Shuffle(value));
        }
    }

	public static int noOfCakeServedWithCherry{
        get
        {
            return GetSecureInt2("noOfCakeServedWithCherry", 0);
        }
        set
        {
            PlayerPrefs.SetInt("noOfCakeServedWithCherry", Shuffle(value));
        }
    }

	/// <summary>
	/// A one-shot flag with false as its default. Once something assigns true, the value stays in
	/// the preference store across sessions until it is assigned false or the preferences are
	/// deleted.
	/// </summary>
	public  static bool IsCityUnlockOnBoardingDone{
		get{ 
			return PlayerPrefsX.GetBool ("IsCityUnlockOnBoardingDone",false);
		} 
		set{ 
			PlayerPrefsX.SetBool ("IsCityUnlockOnBoardingDone",value);
		}
	}

	// Sandwich Locking variables
	public static int SandwichAvocadoUnlocked{ 
		// Sandwich ingredient unlocks use their property names as keys. Each follows the
		// Shuffle/GetSecureInt pairing with default 0, and no setter here touches another
		// ingredient's key.
		get{ 
			return GetSecureInt ("SandwichAvocadoUnlocked",0); 
		} 
		set{
		 	PlayerPrefs.SetInt ("SandwichAvocadoUnlocked",Shuffle(value)); 
		} 
	} 
	public static int SandwichTomatoUnlocked{ 
		get{ 
			return GetSecureInt ("SandwichTomatoUnlocked",0); 
		}
		  set{
			PlayerPrefs.SetInt ("SandwichTomatoUnlocked",Shuffle(value));
		} 
	} 
	public static int SandwichLettuceUnlocked{
	 get{ 
			return GetSecureInt ("SandwichLettuceUnlocked",0); 
		} 
		  set{
		 PlayerPrefs.SetInt ("SandwichLettuceUnlocked",Shuffle(value));
		} 
	} 
	public static int SandwichHamUnlocked{
	 get{ 
			return GetSecureInt ("SandwichHamUnlocked",0); 
		} 
		set{ 
			PlayerPrefs.SetInt ("SandwichHamUnlocked",Shuffle(value));
		} 
	} 
	public static int SandwichOnionUnlocked{
		get{ 
			return GetSecureInt ("SandwichOnionUnlocked",0); 
		} 
		set{ 
			PlayerPrefs.SetInt ("SandwichOnionUnlocked",Shuffle(value));
		} 
	} 

	/// <summary>
	/// Soup and cookie unlocks keep the same pattern: an int flag defaulting to 0, written through
	/// Shuffle and read through GetSecureInt on the same key.
	/// </summary>
	public static int SoupUnlocked{
		get{ 
			return GetSecureInt ("SoupUnlocked",0); 
		} 
		set{ 
			PlayerPrefs.SetInt ("SoupUnlocked",Shuffle(value));
		} 
	}

	public static int CookiesUnlocked{
		get{ 
			return GetSecureInt ("CookiesUnlocked",0); 
		} 
		set{ 
			PlayerPrefs.SetInt ("CookiesUnlocked",Shuffle(value));
		} 
	}
	/// <summary>
	/// Count properties pass 8 rather than 0 as the default. For example, on a fresh install with
	/// no "CookiesCount" entry, the getter asks GetSecureInt2 for the key with 8 as the fallback.
	/// The same 8 appears on the Asian pudding, key lime, ramen mochi, Danish pastry and cupcake
	/// counts, so changing it here leaves those as they are.
	/// </summary>
	public static int CookiesCount{
        get
        {
            return GetSecureInt2("CookiesCount", 8);
        }
        set
        {
            PlayerPrefs.SetInt("CookiesCount", Shuffle(value));
        }
    } 

	/// <summary>
	/// Read with GetSecureInt2 like the other running totals.
	/// </summary>
	public static int noOfCookiesServed{
        get
        {
            return GetSecureInt2("noOfCookiesServed", 0);
        }
        set
        {
            PlayerPrefs.SetInt("noOfCookiesServed", Shuffle(value));
        }
    }

	/// <summary>
	/// These sandwich street counters read with GetSecureInt, unlike the cookie counters just
	/// above, which use GetSecureInt2. Keep each key on its current reader so values saved earlier
	/// stay paired with the same read path.
	/// </summary>
	public static int NoOfCustomersServedInSandwichStreet{ 
		get{ 
			return GetSecureInt ("NoOfCustomersServedInSandwichStreet",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("NoOfCustomersServedInSandwichStreet",Shuffle(value));
		} 
	} 
	public static int NoOfMainDishesServedInSandwichStreet{ 
		get{ 
			return GetSecureInt ("NoOfMainDishesServedInSandwichStreet",0);
		}  
		set{ 
			PlayerPrefs.SetInt ("NoOfMainDishesServedInSandwichStreet",Shuffle(value));
		} 
	} 
	/// <summary>
	/// The key keeps the "Chees" spelling of the property name. Any change must be made to both
	/// string literals at once, or the getter and setter will use different entries.
	/// </summary>
	public static int NoOfSandwichWithCheesServedInSandwichStreet{ 
		get{ 
			return GetSecureInt ("NoOfSandwichWithCheesServedInSandwichStreet",0);
		}  
		set{ 
			PlayerPrefs.SetInt ("NoOfSandwichWithCheesServedInSandwichStreet",Shuffle(value));
		} 
	}

	// City 3
	public static int AsianPuddingUnlocked{ 
		// Unlock entries for the third city, default 0, written through Shuffle.
		get{ 
			return GetSecureInt ("AsianPuddingUnlocked",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("AsianPuddingUnlocked",Shuffle(value));
		} 
	}	
	public static int DumplingUnlocked{ 
		get{ 
			return GetSecureInt ("DumplingUnlocked",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("DumplingUnlocked",Shuffle(value));
		} 
	}
	public static int AsianPuddingCount{ 
		get{ 
			// Like CookiesCount, this count passes 8 as the default to GetSecureInt2.
			return GetSecureInt2 ("AsianPuddingCount",8); 
		}  
		set{ 
			PlayerPrefs.SetInt ("AsianPuddingCount",Shuffle(value));
		} 
	}	

	// City 4
	public static int BBQKeyLimePieCount{ 
		get{ 
			// Separate key from BBQKeyLimeCount further down, so the two counts are stored and
			// read independently, each with 8 as the default.
			return GetSecureInt2 ("BBQKeyLimePieCount",8); 
		}  
		set{ 
			PlayerPrefs.SetInt ("BBQKeyLimePieCount",Shuffle(value));
		} 
	}
	public static int RamenMochiCount{ 
		get{ 
			return GetSecureInt2 ("RamenMochiCount",8); 
		}  
		set{ 
			PlayerPrefs.SetInt ("RamenMochiCount",Shuffle(value));
		} 
	}

	public static int FishUnlocked{ 
		get{ 
			return GetSecureInt ("FishUnlocked",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("FishUnlocked",Shuffle(value));
		} 
	}
	public static int SteakUnlocked{ 
		get{ 
			return GetSecureInt ("SteakUnlocked",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("SteakUnlocked",Shuffle(value));
		} 
	}
	/// <summary>
	/// Stored exactly like the unlock flags around it (Shuffle on write, GetSecureInt with 0 on
	/// read), even though its name carries no Unlock suffix.
	/// </summary>
	public static int SoyGravy{ 
		get{ 
			return GetSecureInt ("SoyGravy",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("SoyGravy",Shuffle(value));
		} 
	}	

	/// <summary>
	/// The key "ServeDumplingDishes" differs from the property name. Searching saved data or other
	/// code for the property name will not find this entry.
	/// </summary>
	public static int NoOfDumplingDishesServed{ 
		get{ 
			return GetSecureInt ("ServeDumplingDishes",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("ServeDumplingDishes",Shuffle(value));
		} 
	}

	// Asian City
	public static int NoOfMainDishesServedInAsianStreat { 
		get{ 
			return GetSecureInt ("NoOfMainDishesServedInAsianStreat",0);
		}  
		set{ 
			PlayerPrefs.SetInt ("NoOfMainDishesServedInAsianStreat",Shuffle(value));
		} 
	}

	/// <summary>
	/// This reads and writes its own key, separate from NoOfMainDishesServedInAsianStreat, so the
	/// two properties hold independent values.
	/// </summary>
	public static int NoOfCustomersServedInAsiaStreat { 
		get{ 
			return GetSecureInt ("NoOfCustomersServedInAsiaStreat",0);
		}  
		set{ 
			PlayerPrefs.SetInt ("NoOfCustomersServedInAsiaStreat",Shuffle(value));
		} 
	}

	public static int NoOfAsianPuddingServed { 
		get{ 
			return GetSecureInt ("NoOfAsianPuddingServed",0);
		}  
		set{ 
			PlayerPrefs.SetInt ("NoOfAsianPuddingServed",Shuffle(value));
		} 
	}

	public static int NoOfAsianFishServed { 
		get{ 
			return GetSecureInt ("NoOfAsianFishServed",0);
		}  
		set{ 
			PlayerPrefs.SetInt ("NoOfAsianFishServed",Shuffle(value));
		} 
	}

	public static int NoOfAsianSoyGravyServed { 
		get{ 
			return GetSecureInt ("NoOfAsianSoyGravyServed",0);
		}  
		set{ 
			PlayerPrefs.SetInt ("NoOfAsianSoyGravyServed",Shuffle(value));
		} 
	}	


	/// <summary>
	/// Achievement-style booleans go through PlayerPrefsX with false as the default. Each key
	/// matches its property name exactly, including the lowercase "m" in "Truckmore".
	/// </summary>
	public  static bool IsBuyYourFoodTruckAMahjong{
		get{ 
			return PlayerPrefsX.GetBool ("IsBuyYourFoodTruckAMahjong",false);
		} 
		set{ 
			PlayerPrefsX.SetBool ("IsBuyYourFoodTruckAMahjong",value);
		}
	}

	public  static bool IsMakeYourFoodTruckmoreEntertaining{
		get{ 
			return PlayerPrefsX.GetBool ("IsMakeYourFoodTruckmoreEntertaining",false);
		} 
		set{ 
			PlayerPrefsX.SetBool ("IsMakeYourFoodTruckmoreEntertaining",value);
		}
	}

	/// <summary>
	/// Stored raw: the setter writes value with PlayerPrefs.SetInt, and the getter reads it with
	/// PlayerPrefs.GetInt, returning 0 when the key is absent. Shuffle and GetSecureInt are
	/// bypassed here. Change both accessors together, since values already saved were written
	/// without Shuffle.
	/// </summary>
	public static int MakeEverySingleAsianDish{
		get{
			return PlayerPrefs.GetInt("MakeEverySingleAsianDish", 0);}
		set{PlayerPrefs.SetInt("MakeEverySingleAsianDish", value);}
	}

	/// <summary>
	/// Also stored raw. Nothing in these accessors clears it despite the "Daily" in its name, so
	/// any reset has to come from a caller assigning 0.
	/// </summary>
	public static int TotalDailyCoinCollectInAsianStreat{
		get{ 
			return PlayerPrefs.GetInt("TotalDailyCoinCollectInAsianStreat", 0);}
		set{PlayerPrefs.SetInt("TotalDailyCoinCollectInAsianStreat", value);}
	}

	/// <summary>
	/// Boolean progress markers, default false, each on its own PlayerPrefsX key.
	/// </summary>
	public  static bool IsAsianNinePanAreUsedOnce{
		get{ 
			return PlayerPrefsX.GetBool ("IsAsianNinePanAreUsedOnce",false);
		} 
		set{ 
			PlayerPrefsX.SetBool ("IsAsianNinePanAreUsedOnce",value);
		}
	}

	public  static bool IsAllCustermerServedInComingOrder{
		get{ 
			return PlayerPrefsX.GetBool ("IsAllCustermerServedInComingOrder",false);
		} 
		set{ 
			PlayerPrefsX.SetBool ("IsAllCustermerServedInComingOrder",value);
		}
	}


	// New Bbq Changes
	public static int BBQGrilledCornUnlock{ 
		// BBQ street unlocks follow the Shuffle/GetSecureInt pairing with default 0, one key per
		// item. Setting one never changes another.
		get{ 
			return GetSecureInt ("BBQGrilledCornUnlock",0); 
		} 
		set{
			PlayerPrefs.SetInt ("BBQGrilledCornUnlock",Shuffle(value)); 
		} 
	} 
	public static int BBQRootBeerUnlock{ 
		get{ 
			return GetSecureInt ("BBQRootBeerUnlock",0); 
		}
		  set{
			PlayerPrefs.SetInt ("BBQRootBeerUnlock",Shuffle(value));
		} 
	} 
	public static int BBQGrilledZucchiniUnlock{
	 get{ 
			return GetSecureInt ("BBQGrilledZucchiniUnlock",0); 
		} 
		  set{
		 PlayerPrefs.SetInt ("BBQGrilledZucchiniUnlock",Shuffle(value));
		} 
	} 
	public static int BBQMacCheeseUnlock{
	 get{ 
			return GetSecureInt ("BBQMacCheeseUnlock",0); 
		} 
		set{ 
			PlayerPrefs.SetInt ("BBQMacCheeseUnlock",Shuffle(value));
		} 
	} 
	public static int BBQBreadUnlock{
		get{ 
			return GetSecureInt ("BBQBreadUnlock",0); 
		} 
		set{ 
			PlayerPrefs.SetInt ("BBQBreadUnlock",Shuffle(value));
		} 
	} 

	public static int BBQBakedBeansUnlock{
		get{ 
			return GetSecureInt ("BBQBakedBeansUnlock",0); 
		} 
		set{ 
			PlayerPrefs.SetInt ("BBQBakedBeansUnlock",Shuffle(value));
		} 
	}
	public static int BBQCornDogUnlock{
		get{ 
			return GetSecureInt ("BBQCornDogUnlock",0); 
		} 
		set{ 
			PlayerPrefs.SetInt ("BBQCornDogUnlock",Shuffle(value));
		} 
	}

	public static int BBQKeyLimePieUnlock{
		get{ 
			return GetSecureInt ("BBQKeyLimePieUnlock",0); 
		} 
		set{ 
			PlayerPrefs.SetInt ("BBQKeyLimePieUnlock",Shuffle(value));
		} 
	}
	public static int BBQLollipopUnlock{
		get{ 
			return GetSecureInt ("BBQLollipopUnlock",0); 
		} 
		set{ 
			PlayerPrefs.SetInt ("BBQLollipopUnlock",Shuffle(value));
		} 
	}
	public static int BBQMugsUnlock{
		get{ 
			return GetSecureInt ("BBQMugsUnlock",0); 
		} 
		set{ 
			PlayerPrefs.SetInt ("BBQMugsUnlock",Shuffle(value));
		} 
	}
	public static int BBQCapsUnlock{
		get{ 
			return GetSecureInt ("BBQCapsUnlock",0); 
		} 
		set{ 
			PlayerPrefs.SetInt ("BBQCapsUnlock",Shuffle(value));
		} 
	}

	/// <summary>
	/// Distinct from BBQKeyLimePieCount: the key is "BBQKeyLimeCount", so assigning one of the two
	/// properties leaves the other's stored value unchanged.
	/// </summary>
	public static int BBQKeyLimeCount{
		get{ 
			return GetSecureInt2 ("BBQKeyLimeCount",8); 
		}  
		set{ 
			PlayerPrefs.SetInt ("BBQKeyLimeCount",Shuffle(value));
		} 
	}
	/// <summary>
	/// A served counter read with GetSecureInt, not GetSecureInt2, matching the other per-dish
	/// counters in the later streets.
	/// </summary>
	public static int NoOfBBQPorkChopServed{ 
		get{ 
			return GetSecureInt ("NoOfBBQPorkChopServed",0); 
		} 
		set{
			PlayerPrefs.SetInt ("NoOfBBQPorkChopServed",Shuffle(value)); 
		} 
	} 





	// New Ramen Changes
	public static int RamenMochiUnlock{ 
		// This key is capitalised like the property. The ramen unlocks after it use keys starting
		// with lowercase "ramen".
		get{ 
			return GetSecureInt ("RamenMochiUnlock",0); 
		} 
		set{
			PlayerPrefs.SetInt ("RamenMochiUnlock",Shuffle(value)); 
		} 
	}
	/// <summary>
	/// The key begins with lowercase "ramen" while the property begins with "Ramen". Copy the
	/// existing string exactly when editing, since the saved entry exists only under this spelling.
	/// </summary>
	public static int RamenKombuchaTeaUnlock{ 
		get{ 
			return GetSecureInt ("ramenKombuchaTeaUnlock",0); 
		} 
		set{
			PlayerPrefs.SetInt ("ramenKombuchaTeaUnlock",Shuffle(value)); 
		} 
	} 
	public static int RamenGyozaUnlock{ 
		get{ 
			return GetSecureInt ("ramenGyozaUnlock",0); 
		} 
		set{
			PlayerPrefs.SetInt ("ramenGyozaUnlock",Shuffle(value)); 
		} 
	} 
	public static int RamenTakoyakiUnlock{ 
		get{ 
			return GetSecureInt ("ramenTakoyakiUnlock",0); 
		} 
		set{
			PlayerPrefs.SetInt ("ramenTakoyakiUnlock",Shuffle(value)); 
		} 
	} 
	/// <summary>
	/// Stored raw with default 0. Because 0 is both the fallback and a storable value, the getter
	/// alone cannot tell an unset key from one set to 0. PlayerPrefs.HasKey("LatestUnlockedCityID")
	/// distinguishes the two.
	/// </summary>
	public static int LatestUnlockedCityID{
		get{ 
			return PlayerPrefs.GetInt ("LatestUnlockedCityID",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("LatestUnlockedCityID",value);
		} 
	}
	/// <summary>
	/// Same lowercase-prefix key convention as the ramen unlocks above.
	/// </summary>
	public static int RamenKatsuUnlock{ 
		get{ 
			return GetSecureInt ("ramenKatsuUnlock",0); 
		} 
		set{
			PlayerPrefs.SetInt ("ramenKatsuUnlock",Shuffle(value)); 
		} 
	} 
	public static int RamenSoySauceUnlock{ 
		get{ 
			return GetSecureInt ("ramenSoySauceUnlock",0); 
		} 
		set{
			PlayerPrefs.SetInt ("ramenSoySauceUnlock",Shuffle(value)); 
		} 
	} 

	public static int RamenBoiledEggUnlock{ 
		get{ 
			return GetSecureInt ("ramenBoiledEggUnlock",0); 
		} 
		set{
			PlayerPrefs.SetInt ("ramenBoiledEggUnlock",Shuffle(value)); 
		} 
	}

	public static int RamenNoriUnlock{ 
		get{ 
			return GetSecureInt ("ramenNoriUnlock",0); 
		} 
		set{
			PlayerPrefs.SetInt ("ramenNoriUnlock",Shuffle(value)); 
		} 
	}
	public static int RamenChocolatesticksUnlock{ 
		get{ 
			return GetSecureInt ("ramenChocolatesticksUnlock",0); 
		} 
		set{
			PlayerPrefs.SetInt ("ramenChocolatesticksUnlock",Shuffle(value)); 
		} 
	}
	public static int RamenKitsuneMaskUnlock{ 
		get{ 
			return GetSecureInt ("ramenKitsuneMaskUnlock",0); 
		} 
		set{
			PlayerPrefs.SetInt ("ramenKitsuneMaskUnlock",Shuffle(value)); 
		} 
	}

	public static int RamenJapaneseFanUnlock{ 
		get{ 
			return GetSecureInt ("ramenJapaneseFanUnlock",0); 
		} 
		set{
			PlayerPrefs.SetInt ("ramenJapaneseFanUnlock",Shuffle(value)); 
		} 
	}

	/// <summary>
	/// A running total read with GetSecureInt2, like the other totals in this class.
	/// </summary>
	public static int noOfCustomerServerdInRamenStreetIn8Secs{
        get
        {
            return GetSecureInt2("noOfCustomerServerdInRamenStreetIn8Secs", 0);
        }
        set
        {
            PlayerPrefs.SetInt("noOfCustomerServerdInRamenStreetIn8Secs", Shuffle(value));
        }
    }

	 /// <summary>
	 /// Raw int with default 0, kept separate from LatestUnlockedCityID. Writing one leaves the
	 /// other as it was.
	 /// </summary>
	 public static int LatestPlayedCityID {
        get
        {
            return PlayerPrefs.GetInt("LatestPlayedCityID", 0);
        }
        set
        {
            PlayerPrefs.SetInt("LatestPlayedCityID", value);
        }
    }

    /// <summary>
    /// Onboarding completion flags for individual dishes, default false. Each has its own key, so
    /// marking one done leaves the rest pending.
    /// </summary>
    public static bool isMashPotatoOnBoardingDone{ 
		get{ 
			return PlayerPrefsX.GetBool ("isMashPotatoOnBoardingDone",false);
		} 
		set{ 
			PlayerPrefsX.SetBool ("isMashPotatoOnBoardingDone",value);
		}
	}

	public static bool isGrilledCornOnBoardingDone{ 
		get{ 
			return PlayerPrefsX.GetBool ("isGrilledCornOnBoardingDone",false);
		} 
		set{ 
			PlayerPrefsX.SetBool ("isGrilledCornOnBoardingDone",value);
		}
	}

	public static bool isMacNCheeseOnBoardingDone{ 
		get{ 
			return PlayerPrefsX.GetBool ("isMacNCheeseOnBoardingDone",false);
		} 
		set{ 
			PlayerPrefsX.SetBool ("isMacNCheeseOnBoardingDone",value);
		}
	}

	public static bool isCornDogOnBoardingDone{ 
		get{ 
			return PlayerPrefsX.GetBool ("isCornDogOnBoardingDone",false);
		} 
		set{ 
			PlayerPrefsX.SetBool ("isCornDogOnBoardingDone",value);
		}
	}

	/// <summary>
	/// A plain string stored as given, with no Shuffle step. PlayerPrefs.GetString returns
	/// string.Empty when the key is missing, so callers see an empty string rather than null.
	/// </summary>
	public  static string FirebaseMessage{
		get{ 
			return PlayerPrefs.GetString ("FirebaseMessage",string.Empty); 
		} 
		set{ 
			PlayerPrefs.SetString ("FirebaseMessage",value);
		}
	}

	/// <summary>
	/// Times are kept as strings in whatever format the caller writes. These accessors do no
	/// parsing or validation, so code that parses the value must first handle the string.Empty
	/// returned when nothing has been saved.
	/// </summary>
	public static string ServerTime
	{
		get { return PlayerPrefs.GetString("ServerTime", string.Empty); }
		set { PlayerPrefs.SetString("ServerTime", value); }
	}

	public static string OfferTriggerTime
	{
		get { return PlayerPrefs.GetString("OfferTriggerTime", string.Empty); }
		set { PlayerPrefs.SetString("OfferTriggerTime", value); }
	}

	/// <summary>
	/// Same string storage as ServerTime, on its own key. Assigning one time never updates another.
	/// </summary>
	public static string ChallengeEndTime
	{
		get { return PlayerPrefs.GetString("ChallengeEndTime", string.Empty); }
		set { PlayerPrefs.SetString("ChallengeEndTime", value); }
	}

	// Last Challenge Trigger Time
	public static string ChallengeTriggerTime
	{
		get { return PlayerPrefs.GetString("ChallengeTriggerTime", string.Empty); }
		set { PlayerPrefs.SetString("ChallengeTriggerTime", value); }
	}

	// Used For Limited Regards Challenge
	public static bool IsChallengeTimerStarted{ 
		// A bool flag on its own key, default false. It is stored independently of the challenge
		// time strings above, so keeping it consistent with them is up to the callers.
		get{ 
			return PlayerPrefsX.GetBool ("IsChallengeTimerStarted",false);
		} 
		set{ 
			PlayerPrefsX.SetBool ("IsChallengeTimerStarted",value);
		}
	}

	// Keeping Record for RR - Breakfast
	// City 6
	public static int NoOfBreakfastPanCakeServed{ 
		// Breakfast street counters read through GetSecureInt with default 0 and are written
		// through Shuffle.
		get{ 
			return GetSecureInt ("NoOfBreakfastPanCakeServed",0);
		}  
		set{ 
			PlayerPrefs.SetInt ("NoOfBreakfastPanCakeServed",Shuffle(value));
		} 
	} 
	public static int NoOfBreakfastIngredientsServed{ 
		get{ 
			return GetSecureInt ("NoOfBreakfastIngredientsServed",0);
		}  
		set{ 
			PlayerPrefs.SetInt ("NoOfBreakfastIngredientsServed",Shuffle(value));
		} 
	} 

	// For BreakFast Danish Pastry
	public static int BreakfastDanishPastryUnlock{ 
		get{ 
			return GetSecureInt ("BreakfastDanishPastryUnlock",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("BreakfastDanishPastryUnlock",Shuffle(value));
		} 
	}
	/// <summary>
	/// Another count passing 8 as the default to GetSecureInt2.
	/// </summary>
	public static int BreakfastDanishPastryCount{ 
		get{ 
			return GetSecureInt2 ("BreakfastDanishPastryCount",8); 
		}  
		set{ 
			PlayerPrefs.SetInt ("BreakfastDanishPastryCount",Shuffle(value));
		} 
	}

	/// <summary>
	/// Breakfast dish unlocks with default 0. Each key is named after its property.
	/// </summary>
	public static int PancakeUnlocked{ 
		get{ 
			return GetSecureInt ("PancakeUnlocked",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("PancakeUnlocked",Shuffle(value));
		} 
	}
	public static int BaconUnlocked{ 
		get{ 
			return GetSecureInt ("BaconUnlocked",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("BaconUnlocked",Shuffle(value));
		} 
	}
	public static int SausageUnlocked{ 
		get{ 
			return GetSecureInt ("SausageUnlocked",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("SausageUnlocked",Shuffle(value));
		} 
	}	

	public static int BakedBeanUnlocked{ 
		get{ 
			return GetSecureInt ("BakedBeanUnlocked",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("BakedBeanUnlocked",Shuffle(value));
		} 
	}
	
	// Record Keeping
	public static int NoOfCornPancakeServed{ 
		get{ 
			return GetSecureInt ("NoOfCornPancakeServed",0);
		}  
		set{ 
			PlayerPrefs.SetInt ("NoOfCornPancakeServed",Shuffle(value));
		} 
	} 

	/// <summary>
	/// Customers-served counter for breakfast, stored with the same Shuffle/GetSecureInt pairing as
	/// the other served counters.
	/// </summary>
	public static int NoOfCustomersServedInBreakfast{ 
		get{ 
			return GetSecureInt ("NoOfCustomersServedInBreakfast",0);
		}  
		set{ 
			PlayerPrefs.SetInt ("NoOfCustomersServedInBreakfast",Shuffle(value));
		} 
	} 

	// Auto Cooker
	public static bool isAutoCookerEnabledForBreakfast{ 
		// The four auto cooker flags are independent booleans. No setter here changes another, so
		// a combination such as enabled without purchased is possible unless callers set them
		// together.
		get{ 
			return PlayerPrefsX.GetBool("isAutoCookerEnabledForBreakfast", false);
		} 
		set{ 
			PlayerPrefsX.SetBool("isAutoCookerEnabledForBreakfast", value);
		}
	}
	public static bool isAutoCookerPurchasedForBreakFast{ 
		get{ 
			return PlayerPrefsX.GetBool("isAutoCookerPurchasedForBreakFast", false);
		} 
		set{ 
			PlayerPrefsX.SetBool("isAutoCookerPurchasedForBreakFast", value);
		}
	}

	public static bool isAutoCookerUnlockedForBreakFast{ 
		get{ 
			return PlayerPrefsX.GetBool("isAutoCookerUnlockedForBreakFast", false);
		} 
		set{ 
			PlayerPrefsX.SetBool("isAutoCookerUnlockedForBreakFast", value);
		}
	}

	public static bool isAutoCookerPurchasedTimerEndBreakFast{ 
		get{ 
			return PlayerPrefsX.GetBool("isAutoCookerPurchasedTimerEndBreakFast", false);
		} 
		set{ 
			PlayerPrefsX.SetBool("isAutoCookerPurchasedTimerEndBreakFast", value);
		}
	}

	/// <summary>
	/// Stored raw with default 0 and no range kept here. A caller using it to index a list must
	/// wrap it against that list's length itself. For example, index 7 on a five-entry list has to
	/// become 2.
	/// </summary>
	public static int RoundRobinIndexForChallenge
	{
		get { return PlayerPrefs.GetInt("RoundRobinIndexForChallenge", 0); }
		set { PlayerPrefs.SetInt("RoundRobinIndexForChallenge", value); }
	}

	/// <summary>
	/// Raw int, default 0, stored as given with no uniqueness check in the accessor.
	/// </summary>
	public static int UniqueIndexForRandomChallenge
	{
		get { return PlayerPrefs.GetInt("UniqueIndexForRandomChallenge", 0); }
		set { PlayerPrefs.SetInt("UniqueIndexForRandomChallenge", value); }
	}

	public static bool IsRatingPopUpShown
	{
		get
		{
			return PlayerPrefsX.GetBool("IsRatingPopUpShown", false);
		}
		set
		{
			PlayerPrefsX.SetBool("IsRatingPopUpShown", value);
		}
	}

	/// <summary>
	/// The "New"-suffixed keys hold the location discount's shown flag, start time string and
	/// expired flag. Each is read and written independently, default false or string.Empty.
	/// </summary>
	public static bool IsLocationDiscountShownNew
	{
		get { return PlayerPrefsX.GetBool("IsLocationDiscountShownNew", false); }
		set { PlayerPrefsX.SetBool("IsLocationDiscountShownNew", value); }
	}

	public static string LocationDiscountStartTimeNew
	{
		get { return PlayerPrefs.GetString("LocationDiscountStartTimeNew", string.Empty); }
		set { PlayerPrefs.SetString("LocationDiscountStartTimeNew", value); }
	}

	public static bool IsLocationDiscountTimerExpiredNew
	{
		get { return PlayerPrefsX.GetBool("IsLocationDiscountTimerExpiredNew", false); }
		set { PlayerPrefsX.SetBool("IsLocationDiscountTimerExpiredNew", value); }
	}

	// For CupCake
	public static int CupCakeUnlocked{ 
		get{ 
			return GetSecureInt ("CupCakeUnlocked",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("CupCakeUnlocked",Shuffle(value));
		} 
	}
	/// <summary>
	/// The cupcake count defaults to 8 through GetSecureInt2, like the other Count properties.
	/// </summary>
	public static int CupCakeCount{ 
		get{ 
			return GetSecureInt2 ("CupCakeCount",8); 
		}  
		set{ 
			PlayerPrefs.SetInt ("CupCakeCount",Shuffle(value));
		} 
	}

	// For Vanila Mils Shake
	public static int VanilaMilkShakeUnlock{ 
		get{ 
			return GetSecureInt ("VanilaMilkShakeUnlock",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("VanilaMilkShakeUnlock",Shuffle(value));
		} 
	}
	// For Chocolate Milk Shake
	public static int ChocolateMilkShakeUnlock{ 
		get{ 
			return GetSecureInt ("ChocolateMilkShakeUnlock",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("ChocolateMilkShakeUnlock",Shuffle(value));
		} 
	}
	/// <summary>
	/// Separate from BakeryStrawberryUnlocked, which uses the key "BSU", so the two strawberry
	/// unlocks never share a stored value.
	/// </summary>
	public static int StrawberryUnlock{ 
		get{ 
			return GetSecureInt ("StrawberryUnlock",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("StrawberryUnlock",Shuffle(value));
		} 
	}

	public static int BlackberryUnlock{ 
		get{ 
			return GetSecureInt ("BlackberryUnlock",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("BlackberryUnlock",Shuffle(value));
		} 
	}

	public static int IceCreanUnlock{ 
		get{ 
			return GetSecureInt ("IceCreanUnlock",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("IceCreanUnlock",Shuffle(value));
		} 
	}
	/// <summary>
	/// Stored with the Unlocked suffix in its key, unlike the syrup unlocks below.
	/// </summary>
	public static int WaffleDomePlateUnlocked{ 
		get{ 
			return GetSecureInt ("WaffleDomePlateUnlocked",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("WaffleDomePlateUnlocked",Shuffle(value));
		} 
	}
	/// <summary>
	/// Syrup keys drop the "Unlock" suffix that the property names carry. The getter and setter
	/// both use "WaffleMapleSyrup", and the same holds for the strawberry and blueberry syrups.
	/// </summary>
	public static int WaffleMapleSyrupUnlock{ 
		get{ 
			return GetSecureInt ("WaffleMapleSyrup",0); 
		} 
		set{
			PlayerPrefs.SetInt ("WaffleMapleSyrup",Shuffle(value)); 
		} 
	} 
	public static int WaffleStrawberrySyrupUnlock{ 
		get{ 
			return GetSecureInt ("WaffleStrawberrySyrup",0); 
		} 
		  set{
			PlayerPrefs.SetInt ("WaffleStrawberrySyrup",Shuffle(value));
		} 
	} 
	public static int WaffleBlueBerrySyrupUnlock{ 
		get{ 
			return GetSecureInt ("WaffleBlueBerrySyrup",0); 
		} 
		  set{
		 PlayerPrefs.SetInt ("WaffleBlueBerrySyrup",Shuffle(value));
		} 
	} 

	// Wafffle OnBorading done  in the levels
	public static bool isLevel_1_OnboardingInWaffleStreetDone{ 
		// Per-level waffle onboarding flags, one key per level number (1, 5, 15 and 25 appear
		// here). Each defaults to false and is independent of the others.
		get{ 
			return PlayerPrefsX.GetBool ("isLevel_1_OnboardingInWaffleStreetDone",false);
		} 
		set{ 
			PlayerPrefsX.SetBool ("isLevel_1_OnboardingInWaffleStreetDone",value);
		}
	}		

	// Wafffle OnBorading done  in the levels
	public static bool isLevel_5_OnboardingInWaffleStreetDone{ 
		get{ 
			return PlayerPrefsX.GetBool ("isLevel_5_OnboardingInWaffleStreetDone",false);
		} 
		set{ 
			PlayerPrefsX.SetBool ("isLevel_5_OnboardingInWaffleStreetDone",value);
		}
	}		

	// Wafffle OnBorading done  in the levels
	public static bool isLevel_15_OnboardingInWaffleStreetDone{ 
		get{ 
			return PlayerPrefsX.GetBool ("isLevel_15_OnboardingInWaffleStreetDone",false);
		} 
		set{ 
			PlayerPrefsX.SetBool ("isLevel_15_OnboardingInWaffleStreetDone",value);
		}
	}		


	// Wafffle OnBorading done  in the levels
	public static bool isLevel_25_OnboardingInWaffleStreetDone{ 
		get{ 
			return PlayerPrefsX.GetBool ("isLevel_25_OnboardingInWaffleStreetDone",false);
		} 
		set{ 
			PlayerPrefsX.SetBool ("isLevel_25_OnboardingInWaffleStreetDone",value);
		}
	}		

	/// <summary>
	/// Waffle street dish counters using the Shuffle/GetSecureInt pairing with default 0.
	/// </summary>
	public static int NoOfIceCreamDishesMade{ 
		get{ 
			return GetSecureInt ("NoOfIceCreamDishesMade",0); 
		}  
		set{ 
			PlayerPrefs.SetInt ("NoOfIceCreamDishesMade",Shuffle(value));
		} 
	}

	public static int NoOfVanillaShakesServed { 
		get{ 
			return GetSecureInt ("NoOfVanillaShakesServed",0);
		}  
		set{ 
			PlayerPrefs.SetInt ("NoOfVanillaShakesServed",Shuffle(value));
		} 
	}

	public static int NoOfCupCakesServed { 
		get{ 
			return GetSecureInt ("NoOfCupCakesServed",0);
		}  
		set{ 
			PlayerPrefs.SetInt ("NoOfCupCakesServed",Shuffle(value));
		} 
	}

	public static int NoOfWafflesMade { 
		get{ 
			return GetSecureInt ("NoOfWafflesMade",0);
		}  
		set{ 
			PlayerPrefs.SetInt ("NoOfWafflesMade",Shuffle(value));
		} 
	}

	/// <summary>
	/// Dessert unlocks, default 0, each on a key identical to its property name, including the
	/// "Caramal" spelling.
	/// </summary>
	public static int SpearmintSmoothieUnlock{ 
		get{ 
			return GetSecureInt ("SpearmintSmoothieUnlock",0); 
		} 
		set{
			PlayerPrefs.SetInt ("SpearmintSmoothieUnlock",Shuffle(value)); 
		} 
	}
	public static int ToffeePopcornUnlock{ 
		get{ 
			return GetSecureInt ("ToffeePopcornUnlock",0); 
		} 
		set{
			PlayerPrefs.SetInt ("ToffeePopcornUnlock",Shuffle(value)); 
		} 
	}
	public static int CaramalIcecreamUnlock{ 
		get{ 
			return GetSecureInt ("CaramalIcecreamUnlock",0); 
		} 
		set{
			PlayerPrefs.SetInt ("CaramalIcecreamUnlock",Shuffle(value)); 
		} 
	}
	public static int WaferCigarUnlock{ 
		get{ 
			return GetSecureInt ("WaferCigarUnlock",0); 
		} 
		set{
			PlayerPrefs.SetInt ("WaferCigarUnlock",Shuffle(value)); 
		} 
	}

}
