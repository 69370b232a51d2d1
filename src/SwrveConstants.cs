/// <summary>
/// Groups string constants into three nested classes: GUID-format identifiers, attribute keys and
/// event names. Most Id members share a name with a ResourceAttribute member, but only that shared
/// name links them, since nothing here maps one to the other. Every member is const, so its value
/// is copied into each compiled caller, and a changed value takes effect only after those callers
/// are rebuilt.
/// </summary>
public class SwrveConstants
{
    public class AbTest {

        /// <summary>
        /// Values are GUID-format strings stored verbatim; nothing here parses or checks them.
        /// </summary>
        public class Id {
            //PnP Content
            public const string MainEventResource = "b215c40f-1d8c-4754-819a-258d53381018";

            //PnP Option ( Cap )
            public const string PartyBusCapMaster = "660b1ab9-bd3f-4a9a-8b2b-8467d86cf45a";
            public const string PartyBusCapNumbers = "a94eb0f0-2388-4746-bdf8-e065500131ae";

            public const string CityPlayButton = "7e473703-fcf8-4625-aa30-da8f98a2c441";
            public const string RamenStreet = "c817f61a-bf67-485e-a3ba-92cf31adb1e4";
            public const string DemoLevel = "a54461e4-1b20-4956-9bd9-874e900b861f";
            public const string IapTesting = "4b05437c-8aea-4941-b8b5-d437a2f410c4";
            public const string LevelCompleteAd="28ceca6e-ddea-4451-8515-d98ac12c0aa3";
            public const string DailyQuestOnOff ="51d9f6a8-3820-4b2c-a8cc-0ce2cd646392";
            public const string DailyQuestRewardValues = "b72aa064-450b-4566-a3da-7c05c0493751";
            public const string CMS_Store="1139c171-595a-485e-aad5-f97938dd74b8";
            public const string StarterPackMaster="e264e0aa-b5fc-4a42-92c5-f5c883045703";         
            public const string StarterPackSkuSet= "33ae9ef5-d8bc-4f95-b574-92e7f4567469"; 
            public const string TacoStreet = "ef78def2-23a8-4c04-813a-a832b0ace67c";
            public const string OfferWall = "8a357caf-eb1b-4688-98b8-d411804aadec";
            public const string CarnivalChallenge = "c39e3f52-ad41-4cdb-a5cb-744eebd9672e";
            public const string StarCollectEventMaster = "5a61ef9a-a449-4158-b9b3-a42077c7159e";
            public const string StarCollectEventNumbers = "1c8786b2-49b9-40b0-bb6a-d8d5be7b11ae";
            public const string PnpMonetMaster = "632f57a3-a298-4088-963c-6ec34a3f1a46";
            /// <summary>
            /// ResourceAttribute splits this into two keys, PnpMonetValuesFirstTime and
            /// PnpMonetValuesRepeat, instead of one key with the same name.
            /// </summary>
            public const string PnpMonetValues = "9f9df70f-9e48-41be-ad0a-ead1627f4305";
            public const string PartyBusExperiment = "4cd53305-71f2-4c4b-8180-a0efa42e0013";
            
        }
        
        /// <summary>
        /// Key values follow mixed casing, mostly snake_case but PascalCase for DailyQuestOnOff and
        /// partyBusExp, so any exact text comparison must keep each value as written.
        /// </summary>
        public class ResourceAttribute {
            public const string PartyBusCapMaster = "party_bus_cap_master";
            public const string PartyBusCapNumbers = "party_bus_cap_numbers";
             public const string CityPlayButton = "ui_play_button";
            public const string RamenStreet = "ramen_street";
            public const string DemoLevel = "demo_level";
            public const string IapTesting = "iap_type";
            public const string LevelCompleteAd = "level_complete_ad_booster";
            public const string DailyQuestOnOff = "DailyQuestVariant";
            public const string DailyQuestRewardValues =  "daily_quest_numbers";
            public const string CMS_Store="cms_store";
            public const string StarterPackMaster="starter_pack_type";
            public const string StarterPackSkuSet="starter_pack_sku_sets";
            public const string TacoStreet = "taco_street";
            public const string OfferWall = "offer_wall";
            public const string CarnivalChallenge = "carnival_challenge";
            public const string StarCollectEventMaster = "star_collect_event";
            public const string StarCollectEventNumbers = "star_collect_event_variant";
            public const string PnpMonetMaster = "pnp_monet";
            public const string PnpMonetValuesFirstTime ="view_per_session_first_time";
            public const string PnpMonetValuesRepeat = "view_per_session_repeated";
            public const string partyBusExp = "PartyBusType";
            /// <summary>
            /// EventKey and Variant have no counterpart in Id.
            /// </summary>
            public const string EventKey = "Event_Key";
            public const string Variant = "Variant";
        }
        
        /// <summary>
        /// Only the party-bus cap pair has event names here; the other tests have none.
        /// </summary>
        public class EventName {
            public const string PartyBusCap = "PartyBusCapABTest";
            public const string PartyBusCapValues = "PartyBusCapValuesABTest";
        }
    }
}
