/*
 * Holds compile-time constants: one integer setting, topic names and player property keys. Each
 * string value, not its member name, is the text used, so renaming a member leaves its key
 * unchanged, while editing a value changes the key itself.
 */
namespace TopicsAndProperties.Constants
{
    public class Constants
    {
        /// <summary>
        /// A const is inlined into callers at compile time, so code in another assembly keeps the
        /// old value until that assembly is rebuilt.
        /// </summary>
        public const int InternetConnectionCheckInterval = 10;
    }

    /// <summary>
    /// The three status topics use hyphens and the location topics use underscores. Location topics
    /// carry a number from 1 to 15 before the location name, so a new location needs a new constant
    /// with the next number.
    /// </summary>
    public class Topics
    {
        /// <summary>
        /// The two challenge-mode topics share a prefix and differ only in whether the mode was
        /// bought.
        /// </summary>
        public const string topic_ftue_incomplete = "topic-ftue-incomplete";
        public const string topic_challenge_mode_available_not_bought = "topic-challenge-mode-available-not-bought";
        public const string topic_challenge_mode_available_bought = "topic-challenge-mode-available-bought";

        public const string location_unlocked_1_pasta = "location_unlocked_1_pasta";
        public const string location_unlocked_2_pizza = "location_unlocked_2_pizza";
        public const string location_unlocked_3_texmex = "location_unlocked_3_texmex";
        public const string location_unlocked_4_baker = "location_unlocked_4_baker";
        public const string location_unlocked_5_sandwich = "location_unlocked_5_sandwich";
        public const string location_unlocked_6_oriental = "location_unlocked_6_oriental";
        public const string location_unlocked_7_bbq = "location_unlocked_7_bbq";
        public const string location_unlocked_8_breakfast = "location_unlocked_8_breakfast";
        public const string location_unlocked_9_waffle = "location_unlocked_9_waffle";
        public const string location_unlocked_10_icecream = "location_unlocked_10_icecream";
        public const string location_unlocked_11_bubbletea = "location_unlocked_11_bubbletea";
        public const string location_unlocked_12_fishnchips = "location_unlocked_12_fishnchips";
        public const string location_unlocked_13_bratwurst = "location_unlocked_13_bratwurst";
        public const string location_unlocked_14_tapas = "location_unlocked_14_tapas";
        public const string location_unlocked_15_space = "location_unlocked_15_space";
    }

    /// <summary>
    /// Several keys drop the player_ prefix in their value while the member name keeps it:
    /// player_total_locations_opened holds "total_locations_opened" and
    /// player_total_challenges_bought_in holds "total_cm_bought_in". Match on the value when
    /// looking up a key.
    /// </summary>
    public class Properties
    {
        public const string player_total_revenue = "player_total_revenue";

        public const string player_total_conversions = "player_total_conversions";

        public const string player_first_launch_date = "player_first_launch_date";
        public const string player_last_launch_date = "player_last_launch_date";
        public const string player_max_age = "player_max_age";

        public const string player_total_locations_opened = "total_locations_opened";
        public const string player_total_challenges_bought_in = "total_cm_bought_in";
        public const string player_total_challenges_cleared = "total_cm_cleared";
        public const string player_total_sessions = "player_total_sessions";
        public const string player_total_parties_started = "total_parties_started";
        public const string player_session_frequency = "player_session_frequency";
        public const string player_stat_challenge_mode_active = "challenge_mode_active";
        public const string player_stat_challenge_mode_clearance = "challenge_mode_clearance";
        public const string player_stat_challenge_mode_day = "challenge_mode_day";
        public const string player_total_ads_viewed = "total_ads_viewed";
        public const string player_total_offers_completed = "total_offers_completed";
        public const string player_stat_ftue_level = "player_stat_ftue_level";
        public const string player_last_party_start_time = "last_party_start_time";
        public const string player_last_party_claim_time = "last_party_claim_time";
        public const string player_last_purchase_time = "last_purchase_time";
        public const string player_stat_party_active = "party_active";
        public const string player_stat_pasta_level = "pasta_level";
        public const string player_last_active_date = "last_active_date";
        public const string wallet_pc_at_launch = "wallet_pc_at_launch";
        public const string wallet_gc_at_launch = "wallet_gc_at_launch";
        public const string last_location_played = "last_location_played";
        public const string last_level_played = "last_level_played";
    }
}
