/// <summary>
/// Sixteen user-property keys numbered 0 to 15 in declaration order; the trailing comma after the
/// last member is legal C# and adds no member.
/// </summary>
public enum SwrveUserProperties
{
        wallet_gc,
        wallet_pc,
        age,
        total_revenue,
        total_sales,
        total_ads_watched,
        total_offers_completed,
        total_sessions,
        xp_level,
        total_levels_cleared,
        total_locations_bought,
        total_locations_cleared,
        total_quests_cleared,
        total_parties_completed,
        fb_login_status,
        predicted_non_buyer,
}
