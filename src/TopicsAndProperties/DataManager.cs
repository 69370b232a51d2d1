using TopicsAndProperties;
using UnityEngine;



namespace TopicsAndProperties
{
    // Centralized class providing an abstraction for setting and getting data values such as currency, platform, and system information
    public class DataManager
    {
        /// <summary>
        /// All properties are static and read PlayerPrefs directly, so an instance holds no state.
        /// </summary>
        public DataManager()
        {


        }

        // Returns player revenue from device, if set, else default null
        public static float? PlayerTotalRevenue_Property
        {
            // value.Value throws InvalidOperationException when null is assigned, so this setter
            // cannot clear the key; writing -1.0 does make the getter return null.
            set { PlayerPrefs.SetFloat("player_total_revenue", value.Value); }

            get
            {
                float? result = PlayerPrefs.GetFloat("player_total_revenue", -1.0f);
                // PlayerPrefs has no "missing" marker, so -1.0 is the unset sentinel: a stored
                // -1.0 reads back as null, the same as a key never written.
                return result == -1.0f ? null : result;
            }
        }


        // Returns player total conversions from device, if set, else default null
        public static int? PlayerTotalConversions_Property
        {
            // Assigning null throws at value.Value instead of removing the key.
            set { PlayerPrefs.SetInt("player_total_conversions", value.Value); }
            get
            {
                int? result = PlayerPrefs.GetInt("player_total_conversions", -1);
                // -1 doubles as "never saved", so a count genuinely stored as -1 cannot be told
                // apart from an unknown one; any other value, 0 included, comes back as-is.
                return result == -1 ? null : result;
            }
        }


        // Returns player first launch date from device, if set, else default null
        public static string PlayerFirstLaunchDate_Property
        {
            // Assigning null hands null to PlayerPrefs.SetString rather than storing the "0"
            // sentinel, so the getter's null result depends on how PlayerPrefs treats it.
            set { PlayerPrefs.SetString("player_first_launch_date", value); }
            get
            {
                string playerFirstLaunchDate = PlayerPrefs.GetString("player_first_launch_date", "0");
                // "0" is the unset sentinel for the string properties, so storing the literal
                // string "0" also reads back as null, while an empty string is returned unchanged.
                if (playerFirstLaunchDate.Equals("0"))
                    return null;
                else
                    return playerFirstLaunchDate;
            }
        }
        // Returns player last launch date from device, if set, else default null
        public static string PlayerLastLaunchDate_Property
        {
            set { PlayerPrefs.SetString("player_last_launch_date", value); }
            get
            {
                string playerLastLaunchDate = PlayerPrefs.GetString("player_last_launch_date", "0");
                if (playerLastLaunchDate.Equals("0"))
                    return null;
                else
                    return playerLastLaunchDate;
            }
        }


        // Returns player max age from device, if set, else default null
        public static int? PlayerMaxAge_Property
        {
            set { PlayerPrefs.SetInt("player_max_age", value.Value); }
            get
            {
                int? result = PlayerPrefs.GetInt("player_max_age", -1);
                return result == -1 ? null : result;
            }
        }

        // Returns player total locations opened from device, if set, else default null
        public static int? PlayerTotalLocationsOpened_Property
        {
            set { PlayerPrefs.SetInt("total_locations_opened", value.Value); }
            get
            {
                int? result = PlayerPrefs.GetInt("total_locations_opened", -1);
                return result == -1 ? null : result;
            }
        }

        // Returns players total challenges bought into, if set, else default null
        public static int? PlayerTotalChallengesBoughtIn_Property
        {
            set { PlayerPrefs.SetInt("total_cm_bought_in", value.Value); }
            get
            {
                int? result = PlayerPrefs.GetInt("total_cm_bought_in", -1);
                return result == -1 ? null : result;
            }
        }

        // Returns players total challenges cleared, if set, else default null
        public static int? PlayerTotalChallengesCleared_Property
        {
            set { PlayerPrefs.SetInt("total_cm_cleared", value.Value); }
            get
            {
                int? result = PlayerPrefs.GetInt("total_cm_cleared", -1);
                return result == -1 ? null : result;
            }
        }

        // Returns players ftue, if set, else default null
        public static int? PlayerStatFtueLevel_Property
        {
            // Null cannot be assigned; -1 is reserved to mean the level is unknown.
            set { PlayerPrefs.SetInt("player_stat_ftue_level", value.Value); }
            get
            {
                int? result = PlayerPrefs.GetInt("player_stat_ftue_level", -1);
                return result == -1 ? null : result;
            }
        }

        // Returns player total sessions from device, if set, else default null
        public static int? PlayerTotalSessions_Property
        {
            set { PlayerPrefs.SetInt("player_total_sessions", value.Value); }
            get
            {
                int? result = PlayerPrefs.GetInt("player_total_sessions", -1);
                return result == -1 ? null : result;
            }
        }

        // Returns players total parties started, if set, else default null
        public static int? PlayerTotalPartiesStarted_Property
        {
            set { PlayerPrefs.SetInt("total_parties_started", value.Value); }
            get
            {
                int? result = PlayerPrefs.GetInt("total_parties_started", -1);
                return result == -1 ? null : result;
            }
        }

        // Returns player session frequency from device, if set, else default null
        public static float? PlayerSessionFrequency_Property
        {
            set { PlayerPrefs.SetFloat("player_session_frequency", value.Value); }
            get
            {
                float? result = PlayerPrefs.GetFloat("player_session_frequency", -1.0f);
                return result == -1.0f ? null : result;
            }
        }

        // Returns whether challenge mode is active from device, if set, else default null
        public static bool? PlayerStartChallengeModeActive_Property
        {
            // Null is stored as 0 here, so after a null assignment the getter returns false, not
            // null; only a key never written reads back as null.
            set { PlayerPrefs.SetInt("challenge_mode_active", value == true ? 1 : 0); }
            get
            {

                int result = PlayerPrefs.GetInt("challenge_mode_active", -1);
                // Only 0 and 1 map to a bool; -1 (never saved) or any other stored int gives null,
                // keeping unknown distinct from false.
                switch (result)
                {
                    case 0:
                        return false;
                    case 1:
                        return true;
                    default:
                        return null;

                }

            }
        }

        // Returns player level upon starting challenge mode, if set, else default null
        public static int? PlayerStartChallengeModeClearance_Property
        {
            set { PlayerPrefs.SetInt("challenge_mode_clearance", value.Value); }
            get
            {
                int? result = PlayerPrefs.GetInt("challenge_mode_clearance", -1);
                return result == -1 ? null : result;
            }
        }

        // Returns the day of the week the current Challenge Mode entry started on, if set, else default null
        public static Constants.ChallengeModeDay? PlayerStartChallengeModeDay_Property
        {
            set
            {
                if (value == null)
                {
                    // Null is stored as the same -1 the getter treats as unset, so this is the one
                    // property whose null round-trips.
                    PlayerPrefs.SetInt("challenge_mode_day", -1);
                }
                else
                {
                    // The enum is stored by its underlying int, while the getter maps fixed
                    // numbers 0, 1 and 2 back to Friday, Saturday and Sunday. If the enum's
                    // numeric values differ from that mapping, a saved day reads back as a
                    // different day or as null.
                    PlayerPrefs.SetInt("challenge_mode_day", (int)value);
                }

            }
            get
            {
                int dayValue = PlayerPrefs.GetInt("challenge_mode_day", -1);
                // Any stored int outside 0 to 2 reads back as null, e.g. 3 or the -1 sentinel.
                switch (dayValue)
                {
                    case 0:
                        return Constants.ChallengeModeDay.Friday;
                    case 1:
                        return Constants.ChallengeModeDay.Saturday;
                    case 2:
                        return Constants.ChallengeModeDay.Sunday;
                    default:
                        return null;
                }

            }
        }


        // Returns player total ads viewed from device, if set, else default null
        public static int? PlayerTotalAdsViewed_Property
        {
            set { PlayerPrefs.SetInt("total_ads_viewed", value.Value); }
            get
            {
                int? result = PlayerPrefs.GetInt("total_ads_viewed", -1);
                return result == -1 ? null : result;
            }
        }

        // Returns player total offers completed from device, if set, else default null
        public static int? PlayerTotalOffersCompleted_Property
        {
            set { PlayerPrefs.SetInt("total_offers_completed", value.Value); }
            get
            {
                int? result = PlayerPrefs.GetInt("total_offers_completed", -1);
                return result == -1 ? null : result;
            }
        }

        // Returns players last party start time, if set, else default null
        public static string PlayerLastPartyStartTime_Property
        {
            set { PlayerPrefs.SetString("last_party_start_time", value); }
            get
            {
                string lastPartyStartTime = PlayerPrefs.GetString("last_party_start_time", "0");
                if (lastPartyStartTime.Equals("0"))
                    return null;
                else
                    return lastPartyStartTime;
            }
        }

        // Returns players last party claim time, if set, else default null
        public static string PlayerLastPartyClaimTime_Property
        {
            set { PlayerPrefs.SetString("last_party_claim_time", value); }
            get
            {
                string lastPartyClaimTime = PlayerPrefs.GetString("last_party_claim_time", "0");
                if (lastPartyClaimTime.Equals("0"))
                    return null;
                else
                    return lastPartyClaimTime;
            }
        }

        // Returns last purchase time, if set, else default null
        public static string PlayerLastPurchaseTime_Property
        {
            set { PlayerPrefs.SetString("last_purchase_time", value); }
            get
            {
                string lastPurchaseTime = PlayerPrefs.GetString("last_purchase_time", "0");
                if (lastPurchaseTime.Equals("0"))
                    return null;
                else
                    return lastPurchaseTime;
            }
        }

        // Returns if the players current party is active, if set, else default null
        public static bool? PlayerStatPartyActive_Property
        {
            // As with challenge mode, null is written as 0, so it reads back as false rather than
            // null.
            set { PlayerPrefs.SetInt("party_active", value == true ? 1 : 0); }
            get
            {

                int result = PlayerPrefs.GetInt("party_active", -1);
                switch (result)
                {
                    case 0:
                        return false;
                    case 1:
                        return true;
                    default:
                        return null;

                }

            }
        }

        // Returns the players last known pasta level, if set, else default null
        public static int? PlayerStatPastaLevel_Property
        {
            set { PlayerPrefs.SetInt("pasta_level", value.Value); }
            get
            {
                int? result = PlayerPrefs.GetInt("pasta_level", -1);
                return result == -1 ? null : result;
            }
        }

        // Returns players last known active date, if set, else default null
        public static string PlayerLastActiveDate_Property
        {
            set { PlayerPrefs.SetString("last_active_date", value); }
            get
            {
                string lastActiveDate = PlayerPrefs.GetString("last_active_date", "0");
                if (lastActiveDate.Equals("0"))
                    return null;
                else
                    return lastActiveDate;
            }
        }


        // Returns players last known Pasta Credits, if set, else default null
        public static int? PlayerWalletPc_Property
        {
            // The key says "at launch", so this holds whatever wallet value was last written under
            // that key, not a live balance.
            set { PlayerPrefs.SetInt("wallet_pc_at_launch", value.Value); }
            get
            {
                int? result = PlayerPrefs.GetInt("wallet_pc_at_launch", -1);
                return result == -1 ? null : result;
            }
        }


        // Returns players last known Goblin Coins, if set, else default null
        public static int? PlayerWalletGc_Property
        {
            // Same storage rule as the other wallet value: -1 means unknown and null cannot be
            // assigned.
            set { PlayerPrefs.SetInt("wallet_gc_at_launch", value.Value); }
            get
            {
                int? result = PlayerPrefs.GetInt("wallet_gc_at_launch", -1);
                return result == -1 ? null : result;
            }
        }

        // Returns last location played, if set, else default null
        public static int? PlayerLastLocationPlayed_Property
        {
            set { PlayerPrefs.SetInt("last_location_played", value.Value); }
            get
            {
                int? result = PlayerPrefs.GetInt("last_location_played", -1);
                return result == -1 ? null : result;
            }
        }

        // Returns last level played, if set, else default null
        public static int? PlayerLastLevelPlayed_Property
        {
            set { PlayerPrefs.SetInt("last_level_played", value.Value); }
            get
            {
                int? result = PlayerPrefs.GetInt("last_level_played", -1);
                return result == -1 ? null : result;
            }
        }


    }
}
