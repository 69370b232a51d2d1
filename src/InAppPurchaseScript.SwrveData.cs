/*
 * Works out how many coins and gems the current productSKU grants and stores them in coinsForSwrve
 * and gemsForSwrve, along with a skuCategory label. It also launches the coin and gem fly-to-HUD
 * particles for a purchase. SetSwrveData works in three stages that share those fields: a switch
 * over fixed and server-configured offer SKUs, then an if/else chain that can overwrite the switch
 * result or scan the persistent starter-pack lists, then a pass over the server SKU list that sets
 * skuCategory. CoinLerpAnim picks one spawn point by testing the active offer screens in a fixed
 * priority order, then records which HUD counters should animate.
 */
#region Unity Default Header File
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
#endregion

#region Purchasing Header File
using UnityEngine.Purchasing;
using CompleteProject;
#endregion

#region Swrve Header File
#endregion

#region Facebook Header File
using Facebook.Unity;
#endregion

#region FireBase Header File
using Firebase.Analytics;
#endregion

#region Internal Conde
using DG.Tweening;
#endregion

public partial class InAppPurchaseScript : MonoBehaviour
{
    #region Swrve Data
    // Revenue Tracking
    public void SetSwrveData()
    {
        // The switch handles only SKUs with a special payout. Any SKU not listed here leaves
        // coinsForSwrve and gemsForSwrve holding whatever they held from an earlier call, unless
        // the chain after the switch assigns them. productSKU, offerPercent and both purchase
        // value tables must already be filled before this method runs.
        switch (productSKU)
        {
            // Fixed starter and offer SKUs copy one row of the coin or gem table unchanged. The
            // row index is chosen per SKU and does not follow list position. For example, the
            // starter coin pack reads coin row 1, the starter gem pack reads gem row 2, and offer
            // coin pack 1 reads coin row 8. Each index must stay in step with how the tables are
            // filled, or the reported amounts shift.
            case SKU_starter_coin_pack:
                coinsForSwrve = purchaseValueForCoinPack[1].coins;
                gemsForSwrve = purchaseValueForCoinPack[1].gems;
                break;
            case SKU_starter_gem_pack:
                coinsForSwrve = purchaseValueForGemPack[2].coins;
                gemsForSwrve = purchaseValueForGemPack[2].gems;
                break;
            case SKU_combo_pack:
                // Both values from coin table row 5 are doubled. If that row holds 50000 coins and
                // 100 gems, the method reports 100000 coins and 200 gems.
                coinsForSwrve = purchaseValueForCoinPack[5].coins * 2;
                gemsForSwrve = purchaseValueForCoinPack[5].gems * 2;
                break;
            case SKU_starter_coin_pack1:
                coinsForSwrve = purchaseValueForCoinPack[7].coins;
                gemsForSwrve = purchaseValueForCoinPack[7].gems;
                break;
            case SKU_starter_gem_pack1:
                coinsForSwrve = purchaseValueForGemPack[7].coins;
                gemsForSwrve = purchaseValueForGemPack[7].gems;
                break;
            case SKU_offer_coin_pack1:
                coinsForSwrve = purchaseValueForCoinPack[8].coins;
                gemsForSwrve = purchaseValueForCoinPack[8].gems;
                break;
            case SKU_offer_coin_pack2:
                coinsForSwrve = purchaseValueForCoinPack[9].coins;
                gemsForSwrve = purchaseValueForCoinPack[9].gems;
                break;
            case SKU_offer_gem_pack1:
                coinsForSwrve = purchaseValueForGemPack[8].coins;
                gemsForSwrve = purchaseValueForGemPack[8].gems;
                break;
            case SKU_offer_gem_pack2:
                coinsForSwrve = purchaseValueForGemPack[9].coins;
                gemsForSwrve = purchaseValueForGemPack[9].gems;
                break;
            case ChristmasOffer_SKU_coinpack2:
                // The bonus is a percentage of the base amount, added on top of it. With 10000
                // base coins and offerPercent 25, tmpCoinA = 250000 / 100 = 2500, so 12500 coins
                // are reported. Integer division drops the fraction before the add: 333 coins at
                // 50 percent give a bonus of 166 and a total of 499. tmpCoinA and tmpGemA are
                // declared in this arm and reassigned by the later arms, because all sections of
                // one switch share a single scope.
                int tmpCoinA = ((purchaseValueForCoinPack[1].coins) * offerPercent) / 100;
                int tmpGemA = ((purchaseValueForCoinPack[1].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForCoinPack[1].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForCoinPack[1].gems + tmpGemA;
                break;
            case ChristmasOffer_SKU_coinpack3:
                tmpCoinA = ((purchaseValueForCoinPack[2].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForCoinPack[2].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForCoinPack[2].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForCoinPack[2].gems + tmpGemA;
                break;
            case ChristmasOffer_SKU_coinpack4:
                tmpCoinA = ((purchaseValueForCoinPack[3].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForCoinPack[3].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForCoinPack[3].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForCoinPack[3].gems + tmpGemA;
                break;
            case ChristmasOffer_SKU_coinpack5:
                tmpCoinA = ((purchaseValueForCoinPack[4].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForCoinPack[4].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForCoinPack[4].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForCoinPack[4].gems + tmpGemA;
                break;
            case ChristmasOffer_SKU_gempack2:
                tmpCoinA = ((purchaseValueForGemPack[1].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForGemPack[1].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForGemPack[1].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForGemPack[1].gems + tmpGemA;
                break;
            case ChristmasOffer_SKU_gempack3:
                tmpCoinA = ((purchaseValueForGemPack[2].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForGemPack[2].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForGemPack[2].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForGemPack[2].gems + tmpGemA;
                break;
            case ChristmasOffer_SKU_gempack4:
                tmpCoinA = ((purchaseValueForGemPack[3].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForGemPack[3].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForGemPack[3].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForGemPack[3].gems + tmpGemA;
                break;
            case ChristmasOffer_SKU_gempack5:
                tmpCoinA = ((purchaseValueForGemPack[4].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForGemPack[4].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForGemPack[4].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForGemPack[4].gems + tmpGemA;
                break;
            // The ChineseOffer arms use the same formula and the same table rows as the matching
            // ChristmasOffer arms. Pack6 adds a case that reads row 6 and passes over row 5. Both
            // groups read the shared offerPercent field, so it must already hold the percentage of
            // the offer being bought when this method runs.
            case ChineseOffer_SKU_coinpack2:
                tmpCoinA = ((purchaseValueForCoinPack[1].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForCoinPack[1].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForCoinPack[1].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForCoinPack[1].gems + tmpGemA;
                break;
            case ChineseOffer_SKU_coinpack3:
                tmpCoinA = ((purchaseValueForCoinPack[2].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForCoinPack[2].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForCoinPack[2].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForCoinPack[2].gems + tmpGemA;
                break;
            case ChineseOffer_SKU_coinpack4:
                tmpCoinA = ((purchaseValueForCoinPack[3].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForCoinPack[3].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForCoinPack[3].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForCoinPack[3].gems + tmpGemA;
                break;
            case ChineseOffer_SKU_coinpack5:
                tmpCoinA = ((purchaseValueForCoinPack[4].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForCoinPack[4].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForCoinPack[4].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForCoinPack[4].gems + tmpGemA;
                break;
            case ChineseOffer_SKU_coinpack6:
                tmpCoinA = ((purchaseValueForCoinPack[6].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForCoinPack[6].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForCoinPack[6].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForCoinPack[6].gems + tmpGemA;
                break;
            case ChineseOffer_SKU_gempack2:
                tmpCoinA = ((purchaseValueForGemPack[1].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForGemPack[1].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForGemPack[1].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForGemPack[1].gems + tmpGemA;
                break;
            case ChineseOffer_SKU_gempack3:
                tmpCoinA = ((purchaseValueForGemPack[2].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForGemPack[2].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForGemPack[2].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForGemPack[2].gems + tmpGemA;
                break;
            case ChineseOffer_SKU_gempack4:
                tmpCoinA = ((purchaseValueForGemPack[3].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForGemPack[3].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForGemPack[3].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForGemPack[3].gems + tmpGemA;
                break;
            case ChineseOffer_SKU_gempack5:
                tmpCoinA = ((purchaseValueForGemPack[4].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForGemPack[4].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForGemPack[4].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForGemPack[4].gems + tmpGemA;
                break;
            case ChineseOffer_SKU_gempack6:
                tmpCoinA = ((purchaseValueForGemPack[6].coins) * offerPercent) / 100;
                tmpGemA = ((purchaseValueForGemPack[6].gems) * offerPercent) / 100;
                coinsForSwrve = purchaseValueForGemPack[6].coins + tmpCoinA;
                gemsForSwrve = purchaseValueForGemPack[6].gems + tmpGemA;
                break;

            // The server-configured combo offers read their base amounts and multipliers from
            // serverDataConfigHandler rather than from the local tables. Each arm is wrapped in
            // braces, which lets it declare its own offerGemPercent, tmpCoin and tmpGem without
            // clashing with the other arms.
            case "combo_pack_npu_starter_offern":
                {
                    // Global.offerID is assigned as a side effect and keeps this value after the
                    // method returns, for any later reader.
                    Global.offerID = "starter_pack_v1_npu";

                    // The shared offerPercent field is overwritten with the server coin multiplier
                    // and keeps that value after this call. The gem bonus uses its own
                    // gem_multiplier from the same entry, so coins and gems can be boosted by
                    // different percentages.
                    offerPercent = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].coin_multiplier;

                    int offerGemPercent = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_multiplier;

                    // For example, coin_Amount 20000 with coin_multiplier 150 gives tmpCoin 30000,
                    // so 50000 coins are reported. gem_Amount 100 with gem_multiplier 0 gives no
                    // bonus, so 100 gems are reported.
                    int tmpCoin = (SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].coin_Amount * offerPercent) / 100;

                    int tmpGem = (SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_Amount * offerGemPercent) / 100;

                    coinsForSwrve = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].coin_Amount + tmpCoin;

                    gemsForSwrve = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_Amount + tmpGem;
                }
                break;

            // All three non-payer arms read nonPayerData entry 0, so they report the same amounts
            // and differ only in the offerID they record.
            case "combo_pack_npu_fortnightly_offern":
                {
                    Global.offerID = "periodic_offer_v1_fortnight_npu";

                    offerPercent = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].coin_multiplier;

                    int offerGemPercent = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_multiplier;

                    int tmpCoin = (SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].coin_Amount * offerPercent) / 100;

                    int tmpGem = (SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_Amount * offerGemPercent) / 100;

                    coinsForSwrve = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].coin_Amount + tmpCoin;

                    gemsForSwrve = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_Amount + tmpGem;
                }
                break;

            case "combo_pack_npu_monthly_offern":
                {
                    Global.offerID = "periodic_offer_v1_monthly_npu";

                    offerPercent = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].coin_multiplier;

                    int offerGemPercent = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_multiplier;

                    int tmpCoin = (SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].coin_Amount * offerPercent) / 100;

                    int tmpGem = (SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_Amount * offerGemPercent) / 100;

                    coinsForSwrve = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].coin_Amount + tmpCoin;

                    gemsForSwrve = SessionHandler.instance.serverDataConfigHandler.nonPayerData[0].gem_Amount + tmpGem;
                }
                break;

            // Payer monthly offers 1, 2 and 3 map to payerData entries 0, 1 and 2.
            case "combo_pack_pu_monthly_offer1n":
                {
                    Global.offerID = "periodic_offer_v1_monthly_pu";

                    offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_multiplier;

                    int offerGemPercent = SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_multiplier;

                    int tmpCoin = (SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_Amount * offerPercent) / 100;

                    int tmpGem = (SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_Amount * offerGemPercent) / 100;

                    coinsForSwrve = SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_Amount + tmpCoin;

                    gemsForSwrve = SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_Amount + tmpGem;
                }
                break;

            // Offer 2 reads payerData entry 1 for both multipliers and both base amounts.
            case "combo_pack_pu_monthly_offer2n":
                {
                    Global.offerID = "periodic_offer_v1_monthly_pu";

                    offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_multiplier;

                    int offerGemPercent = SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_multiplier;

                    int tmpCoin = (SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_Amount * offerPercent) / 100;

                    int tmpGem = (SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_Amount * offerGemPercent) / 100;

                    coinsForSwrve = SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_Amount + tmpCoin;

                    gemsForSwrve = SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_Amount + tmpGem;
                }
                break;

            // Offer 3 reads payerData entry 2.
            case "combo_pack_pu_monthly_offer3n":
                {
                    Global.offerID = "periodic_offer_v1_monthly_pu";

                    offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_multiplier;

                    int offerGemPercent = SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_multiplier;

                    int tmpCoin = (SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_Amount * offerPercent) / 100;

                    int tmpGem = (SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_Amount * offerGemPercent) / 100;

                    coinsForSwrve = SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_Amount + tmpCoin;

                    gemsForSwrve = SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_Amount + tmpGem;
                }
                break;

            // Fortnightly payer offers use the same entry mapping as the monthly ones. Fortnightly
            // offer 2 and monthly offer 2 both read payerData[1] and report equal amounts,
            // differing only in offerID.
            case "combo_pack_pu_fortnightly_offer1n":
                {
                    Global.offerID = "periodic_offer_v1_fortnight_pu";

                    offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_multiplier;

                    int offerGemPercent = SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_multiplier;

                    int tmpCoin = (SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_Amount * offerPercent) / 100;

                    int tmpGem = (SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_Amount * offerGemPercent) / 100;

                    coinsForSwrve = SessionHandler.instance.serverDataConfigHandler.payerData[0].coin_Amount + tmpCoin;

                    gemsForSwrve = SessionHandler.instance.serverDataConfigHandler.payerData[0].gem_Amount + tmpGem;
                }
                break;

            case "combo_pack_pu_fortnightly_offer2n":
                {
                    Global.offerID = "periodic_offer_v1_fortnight_pu";

                    offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_multiplier;

                    int offerGemPercent = SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_multiplier;

                    int tmpCoin = (SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_Amount * offerPercent) / 100;

                    int tmpGem = (SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_Amount * offerGemPercent) / 100;

                    coinsForSwrve = SessionHandler.instance.serverDataConfigHandler.payerData[1].coin_Amount + tmpCoin;

                    gemsForSwrve = SessionHandler.instance.serverDataConfigHandler.payerData[1].gem_Amount + tmpGem;
                }
                break;

            case "combo_pack_pu_fortnightly_offer3n":
                {
                    Global.offerID = "periodic_offer_v1_fortnight_pu";

                    offerPercent = SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_multiplier;

                    int offerGemPercent = SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_multiplier;

                    int tmpCoin = (SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_Amount * offerPercent) / 100;

                    int tmpGem = (SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_Amount * offerGemPercent) / 100;

                    coinsForSwrve = SessionHandler.instance.serverDataConfigHandler.payerData[2].coin_Amount + tmpCoin;

                    gemsForSwrve = SessionHandler.instance.serverDataConfigHandler.payerData[2].gem_Amount + tmpGem;
                }
                break;

            #region Picnic_offers
            // Picnic offers use hard-coded amounts instead of table or server values. The reported
            // total is the base plus the bonus constant, here 15000 + 30000 = 45000 coins and zero
            // gems. Changing these payouts means editing the literals here.
            case "coin_pack2_npu_picnic_offner":
                Global.offerID = "coin_pack2_npu_picnic_offer";
                int coinTmpPNNpu = 30000;
                int gemTmpPNNpu = 0;
                coinsForSwrve = 15000 + coinTmpPNNpu;
                gemsForSwrve = 0;
                break;

            // 35000 + 70000 gives 105000 coins and no gems.
            case "coin_pack3_npu_picnic_ofnfer":
                Global.offerID = "coin_pack3_npu_picnic_offer";
                int coinTmpPNNpu3 = 70000;
                int gemTmpPNNpu3 = 0;
                coinsForSwrve = 35000 + coinTmpPNNpu3;
                gemsForSwrve = 0;
                break;

            // 100000 + 200000 gives 300000 coins and no gems.
            case "coin_pack4_pu_picnic_ofnfer":
                Global.offerID = "coin_pack4_pu_picnic_offer";
                int coinTmpPNPu = 200000;
                int gemTmpPNPu = 0;
                coinsForSwrve = 100000 + coinTmpPNPu;
                gemsForSwrve = 0;
                break;

            // 1000000 + 3000000 gives 4000000 coins and no gems.
            case "coin_pack6_pu_picnic_offner":
                Global.offerID = "coin_pack6_pu_picnic_offer";
                int coinTmpPNNpu6 = 3000000;
                int gemTmpPNNpu6 = 0;
                coinsForSwrve = 1000000 + coinTmpPNNpu6;
                gemsForSwrve = 0;
                break;

            // The gem picnic offers mirror the coin ones with coins fixed at zero: 60 + 120 gives
            // 180 gems.
            case "gem_pack3_npu_picnic_ofnfer":
                Global.offerID = "gem_pack3_npu_picnic_offer";
                int gemTmpPNNpuGem3 = 120;
                int coinTmpPNNpuGem3 = 0;
                coinsForSwrve = 0;
                gemsForSwrve = 60 + gemTmpPNNpuGem3;
                break;

            // 300 + 600 gives 900 gems.
            case "gem_pack4_pu_picnic_offner":
                Global.offerID = "gem_pack4_pu_picnic_offer";
                int gemTmpPNPuGem4 = 600;
                int coinTmpPNPuGem4 = 0;
                coinsForSwrve = 0;
                gemsForSwrve = 300 + gemTmpPNPuGem4;
                break;

            // 125 + 250 gives 375 gems.
            case "gem_pack5_npu_picnic_ofnfer":
                Global.offerID = "gem_pack5_npu_picnic_offer";
                int gemTmpPNNpuGem5 = 250;
                int coinTmpPNNpuGem5 = 0;
                coinsForSwrve = 0;
                gemsForSwrve = 125 + gemTmpPNNpuGem5;
                break;

            // 5000 + 15000 gives 20000 gems.
            case "gem_pack6_pu_picnic_offner":
                Global.offerID = "gem_pack6_pu_picnic_offer";
                int gemTmpPNNpuGem6 = 15000;
                int coinTmpPNNpuGem6 = 0;
                coinsForSwrve = 0;
                gemsForSwrve = 5000 + gemTmpPNNpuGem6;
                break;

            // The combo picnic offer is the only picnic arm that grants both currencies: 100000 +
            // 300000 gives 400000 coins, and 750 + 2250 gives 3000 gems.
            case "combo_pack_pu_picnic_offner":
                Global.offerID = "combo_pack_pu_picnic_offer";
                int gemTmpPNPu123 = 2250;
                int coinTmpPNPu456 = 300000;
                coinsForSwrve = 100000 + coinTmpPNPu456;
                gemsForSwrve = 750 + gemTmpPNPu123;
                break;
                #endregion 
        }

        // psp is fetched on every call but is dereferenced only in the final else branch of the
        // chain below.
        PersistentStarterPack psp = ServerIAPHandler.Instance.psp;

        // This chain runs after the switch. A match here replaces whatever the switch assigned. An
        // SKU handled only by the switch reaches the final else branch. There its switch values
        // survive, unless an entry in the starter-pack lists carries the same skuName.
        if (productSKU == Purchaser.Mini_Store_1)
        {
            // Mini store amounts come from static fields on MiniStoreScript, so they reflect
            // whatever values were last stored there.
            coinsForSwrve = MiniStoreScript.coinsOne;
            gemsForSwrve = MiniStoreScript.gemsOne;
        }
        else if (productSKU == Purchaser.Mini_Store_2)
        {
            coinsForSwrve = MiniStoreScript.coinsTwo;
            gemsForSwrve = MiniStoreScript.gemsTwo;
        }
        else if (productSKU == SKU_coinpack1)
        {
            // Regular coin packs 1 to 5 read coin table rows 0 to 4.
            coinsForSwrve = purchaseValueForCoinPack[0].coins;
            gemsForSwrve = purchaseValueForCoinPack[0].gems;
        }
        else if (productSKU == SKU_coinpack2)
        {
            coinsForSwrve = purchaseValueForCoinPack[1].coins;
            gemsForSwrve = purchaseValueForCoinPack[1].gems;
        }
        else if (productSKU == SKU_coinpack3)
        {
            coinsForSwrve = purchaseValueForCoinPack[2].coins;
            gemsForSwrve = purchaseValueForCoinPack[2].gems;
        }
        else if (productSKU == SKU_coinpack4)
        {
            coinsForSwrve = purchaseValueForCoinPack[3].coins;
            gemsForSwrve = purchaseValueForCoinPack[3].gems;
        }
        else if (productSKU == SKU_coinpack5)
        {
            coinsForSwrve = purchaseValueForCoinPack[4].coins;
            gemsForSwrve = purchaseValueForCoinPack[4].gems;
        }
        else if (productSKU == SKU_coinpack6)
        {
            // Coin pack 6 reads row 6 rather than row 5, matching the row used by the pack6 offer
            // cases in the switch.
            coinsForSwrve = purchaseValueForCoinPack[6].coins;
            gemsForSwrve = purchaseValueForCoinPack[6].gems;
        }
        else if (productSKU == SKU_gempack1)
        {
            // Gem packs follow the same mapping into the gem table: packs 1 to 5 read rows 0 to 4,
            // and pack 6 reads row 6.
            coinsForSwrve = purchaseValueForGemPack[0].coins;
            gemsForSwrve = purchaseValueForGemPack[0].gems;
        }
        else if (productSKU == SKU_gempack2)
        {
            coinsForSwrve = purchaseValueForGemPack[1].coins;
            gemsForSwrve = purchaseValueForGemPack[1].gems;
        }
        else if (productSKU == SKU_gempack3)
        {
            coinsForSwrve = purchaseValueForGemPack[2].coins;
            gemsForSwrve = purchaseValueForGemPack[2].gems;
        }
        else if (productSKU == SKU_gempack4)
        {
            coinsForSwrve = purchaseValueForGemPack[3].coins;
            gemsForSwrve = purchaseValueForGemPack[3].gems;
        }
        else if (productSKU == SKU_gempack5)
        {
            coinsForSwrve = purchaseValueForGemPack[4].coins;
            gemsForSwrve = purchaseValueForGemPack[4].gems;
        }
        else if (productSKU == SKU_gempack6)
        {
            coinsForSwrve = purchaseValueForGemPack[6].coins;
            gemsForSwrve = purchaseValueForGemPack[6].gems;
        }
        else if (productSKU == presentCascadeSKU)
        {
            // The cascade present reports amounts held in fields of this class. It matches against
            // presentCascadeSKU as that field stands at call time.
            coinsForSwrve = presentCascadeCoins;
            gemsForSwrve = presentCascadeGems;
        }
        else
        {
            // All twelve starter-pack lists are searched in a fixed order: escalate cycle 1 and 2,
            // then large cycle 1 and 2, each for days 1 to 3. Every list is scanned fully with no
            // early exit. If an SKU name appears more than once, the last match decides the
            // values. An SKU found in none of them keeps the values from the switch or from an
            // earlier call.
            for (int i = 0; i < psp.Escalate_Cycle1_Day1.Count; i++)
            {
                if (psp.Escalate_Cycle1_Day1[i].skuName == productSKU)
                {
                    // coinDisplay and gemDisplay are text converted with long.Parse. It throws on
                    // null, empty, non-numeric or out-of-range text, and on a grouped value such
                    // as "1,000". Such an exception ends the method before skuCategory is updated.
                    coinsForSwrve = long.Parse(psp.Escalate_Cycle1_Day1[i].coinDisplay);
                    gemsForSwrve = long.Parse(psp.Escalate_Cycle1_Day1[i].gemDisplay);
                }
            }

            // Day 2 entries are checked after day 1, so a duplicate name here overrides a day 1
            // match.
            for (int i = 0; i < psp.Escalate_Cycle1_Day2.Count; i++)
            {
                if (psp.Escalate_Cycle1_Day2[i].skuName == productSKU)
                {
                    coinsForSwrve = long.Parse(psp.Escalate_Cycle1_Day2[i].coinDisplay);
                    gemsForSwrve = long.Parse(psp.Escalate_Cycle1_Day2[i].gemDisplay);
                }
            }

            for (int i = 0; i < psp.Escalate_Cycle1_Day3.Count; i++)
            {
                if (psp.Escalate_Cycle1_Day3[i].skuName == productSKU)
                {
                    coinsForSwrve = long.Parse(psp.Escalate_Cycle1_Day3[i].coinDisplay);
                    gemsForSwrve = long.Parse(psp.Escalate_Cycle1_Day3[i].gemDisplay);
                }
            }

            // Cycle 2 lists are searched after all cycle 1 lists, so they take precedence when
            // names repeat.
            for (int i = 0; i < psp.Escalate_Cycle2_Day1.Count; i++)
            {
                if (psp.Escalate_Cycle2_Day1[i].skuName == productSKU)
                {
                    coinsForSwrve = long.Parse(psp.Escalate_Cycle2_Day1[i].coinDisplay);
                    gemsForSwrve = long.Parse(psp.Escalate_Cycle2_Day1[i].gemDisplay);
                }
            }

            for (int i = 0; i < psp.Escalate_Cycle2_Day2.Count; i++)
            {
                if (psp.Escalate_Cycle2_Day2[i].skuName == productSKU)
                {
                    coinsForSwrve = long.Parse(psp.Escalate_Cycle2_Day2[i].coinDisplay);
                    gemsForSwrve = long.Parse(psp.Escalate_Cycle2_Day2[i].gemDisplay);
                }
            }

            for (int i = 0; i < psp.Escalate_Cycle2_Day3.Count; i++)
            {
                if (psp.Escalate_Cycle2_Day3[i].skuName == productSKU)
                {
                    coinsForSwrve = long.Parse(psp.Escalate_Cycle2_Day3[i].coinDisplay);
                    gemsForSwrve = long.Parse(psp.Escalate_Cycle2_Day3[i].gemDisplay);
                }
            }

            // The large lists come after all the escalate lists. A large entry with the same SKU
            // name overrides an escalate entry.
            for (int i = 0; i < psp.Large_Cycle1_Day1.Count; i++)
            {
                if (psp.Large_Cycle1_Day1[i].skuName == productSKU)
                {
                    coinsForSwrve = long.Parse(psp.Large_Cycle1_Day1[i].coinDisplay);
                    gemsForSwrve = long.Parse(psp.Large_Cycle1_Day1[i].gemDisplay);
                }
            }

            for (int i = 0; i < psp.Large_Cycle1_Day2.Count; i++)
            {
                if (psp.Large_Cycle1_Day2[i].skuName == productSKU)
                {
                    coinsForSwrve = long.Parse(psp.Large_Cycle1_Day2[i].coinDisplay);
                    gemsForSwrve = long.Parse(psp.Large_Cycle1_Day2[i].gemDisplay);
                }
            }

            for (int i = 0; i < psp.Large_Cycle1_Day3.Count; i++)
            {
                if (psp.Large_Cycle1_Day3[i].skuName == productSKU)
                {
                    coinsForSwrve = long.Parse(psp.Large_Cycle1_Day3[i].coinDisplay);
                    gemsForSwrve = long.Parse(psp.Large_Cycle1_Day3[i].gemDisplay);
                }
            }

            for (int i = 0; i < psp.Large_Cycle2_Day1.Count; i++)
            {
                if (psp.Large_Cycle2_Day1[i].skuName == productSKU)
                {
                    coinsForSwrve = long.Parse(psp.Large_Cycle2_Day1[i].coinDisplay);
                    gemsForSwrve = long.Parse(psp.Large_Cycle2_Day1[i].gemDisplay);
                }
            }

            for (int i = 0; i < psp.Large_Cycle2_Day2.Count; i++)
            {
                if (psp.Large_Cycle2_Day2[i].skuName == productSKU)
                {
                    coinsForSwrve = long.Parse(psp.Large_Cycle2_Day2[i].coinDisplay);
                    gemsForSwrve = long.Parse(psp.Large_Cycle2_Day2[i].gemDisplay);
                }
            }

            // This is the last list searched, so a match here always decides the final values.
            for (int i = 0; i < psp.Large_Cycle2_Day3.Count; i++)
            {
                if (psp.Large_Cycle2_Day3[i].skuName == productSKU)
                {
                    coinsForSwrve = long.Parse(psp.Large_Cycle2_Day3[i].coinDisplay);
                    gemsForSwrve = long.Parse(psp.Large_Cycle2_Day3[i].gemDisplay);
                }
            }
        }

        // skuCategory comes from the server SKU list. The loop has no break, so the last entry
        // whose name matches wins. If nothing matches, skuCategory keeps its previous value.
        foreach (ServerIAPHandler.SkuDataForSwrve skuData in ServerIAPHandler.Instance.listSkuDataForSwrves)
        {
            if (skuData.skuName.Equals(productSKU))
            {
                // For the four types "bonus", "gem", "coin" and "gemAndCoin", the entry's id
                // becomes the category. Any other type string becomes the category itself.
                // string.Equals is ordinal and case-sensitive, so a type of "Gem" takes the else
                // branch and is used as is.
                if (skuData.type.Equals("bonus") || skuData.type.Equals("gem") || skuData.type.Equals("coin") || skuData.type.Equals("gemAndCoin"))
                {
                    skuCategory = skuData.id;
                }
                else
                {
                    skuCategory = skuData.type;
                }
            }
        }
    }

    #endregion

    #region AppsFlyer Validation Results

    public void AppsFlyerRecieptValidatedSuccessfully(string response)
    {
    }

    public void AppsFlyerRecieptValidationFailed(string error)
    {
    }
    #endregion

    //The function is used to generate coin animation
    public void CoinLerpAnim(Vector3 startPos, bool isCoin, bool isGold)
    {
        // The first true condition in this chain decides the spawn point, and later branches are
        // not tried. If the pitch offer is available in MainMenu and a Christmas offer day is also
        // active, the pitch offer positions win. The scene name must equal "MainMenu" exactly.
        // Because of short-circuit evaluation, MenuSystem.instance is read only once the offer and
        // scene tests pass.
        if (PitchSystem.IsOfferAvailable && (SceneManager.GetActiveScene().name.Equals("MainMenu") && !MenuSystem.instance.GetComponent<StoreMenuState>().iapScreen.activeSelf))
        {
            // While the starter pack timer has not ended, particles start from the starter pack
            // value labels, whatever packRequested holds.
            if (!PitchSystem.IsStarterPackTimerEnded)
            {
                if (isCoin)
                {
                    // Each spawn call emits 10 particles that fly from the label's position to
                    // coinTargetPos or goldTargetPos.
                    GenerateCollectableCoins.instance.GenerateCoins(10, PitchSystem.instance.starterCoinPackValue.transform.position, coinTargetPos.position);
                }
                if (isGold)
                {
                    GenerateCollectableCoins.instance.GenerateGolds(10, PitchSystem.instance.starterGemPackValue.transform.position, goldTargetPos.position);
                }
            }
            else
            {
                // After the timer ends, both packRequested and the matching flag choose the source
                // label. Each offer pack is paired with only one flag, so offer_coin_pack1 with
                // only isGold set spawns nothing. If packRequested is none of the four offer
                // packs, no particles appear, but the HUD flags below are still set.
                if (isCoin && packRequested == PackRequested.offer_coin_pack1)
                {
                    // Index 0 and 1 of offerPackCoinValue correspond to offer coin packs 1 and 2.
                    // offerPackGemValue follows the same mapping for the gem packs.
                    GenerateCollectableCoins.instance.GenerateCoins(10, PitchSystem.instance.offerPackCoinValue[0].transform.position, coinTargetPos.position);
                }
                if (isCoin && packRequested == PackRequested.offer_coin_pack2)
                {
                    GenerateCollectableCoins.instance.GenerateCoins(10, PitchSystem.instance.offerPackCoinValue[1].transform.position, coinTargetPos.position);
                }
                if (isGold && packRequested == PackRequested.offer_gem_pack1)
                {
                    GenerateCollectableCoins.instance.GenerateGolds(10, PitchSystem.instance.offerPackGemValue[0].transform.position, goldTargetPos.position);
                }
                if (isGold && packRequested == PackRequested.offer_gem_pack2)
                {
                    GenerateCollectableCoins.instance.GenerateGolds(10, PitchSystem.instance.offerPackGemValue[1].transform.position, goldTargetPos.position);
                }
            }
        }
        else if (thanksGivingEvent.IsTriggerConditionReachedForThanksGivingEvent() && thanksGivingEvent.thanksGivingOfferPopUp.activeSelf)
        {
            // This branch needs both the event's trigger condition and a visible
            // thanksGivingOfferPopUp. Particles start from the popup's own value labels.
            if (isCoin)
            {
                GenerateCollectableCoins.instance.GenerateCoins(10, thanksGivingEvent.thanksGivingOfferPackCoinValue.transform.position, coinTargetPos.position);
            }
            if (isGold)
            {
                GenerateCollectableCoins.instance.GenerateGolds(10, thanksGivingEvent.thanksGivingOfferPackGemValue.transform.position, goldTargetPos.position);
            }
        }
        else if (thanksGivingEvent.IsTriggerConditionReachedForCyberMondayEvent() && thanksGivingEvent.cyberMondayOfferPopUp.activeSelf)
        {
            // The CyberMonday branch is reached only when the ThanksGiving test fails. It likewise
            // requires its popup to be active.
            if (isCoin)
            {
                GenerateCollectableCoins.instance.GenerateCoins(10, thanksGivingEvent.cyberMondayOfferPackCoinValue.transform.position, coinTargetPos.position);
            }
            if (isGold)
            {
                GenerateCollectableCoins.instance.GenerateGolds(10, thanksGivingEvent.cyberMondayOfferPackGemValue.transform.position, goldTargetPos.position);
            }
        }
        else if (ChristmasOffer.instance.GetOfferDay() != -1 && MenuSystem.instance.CurrentStateID != StateID.StoreMenuState)
        {
            // The Christmas and Chinese branches require an offer day other than -1 and a menu
            // state other than StoreMenuState. If the Christmas day is 2 but the store is open,
            // control falls through to the Chinese test and then to the default branch.
            if (isCoin)
            {
                GenerateCollectableCoins.instance.GenerateCoins(10, ChristmasOffer.instance.christmasOfferPackCoinValue.transform.position, coinTargetPos.position);
            }
            if (isGold)
            {
                GenerateCollectableCoins.instance.GenerateGolds(10, ChristmasOffer.instance.christmasOfferPackGemValue.transform.position, goldTargetPos.position);
            }
        }
        else if (ChineseNewYearEvent.instance.GetOfferDay() != -1 && MenuSystem.instance.CurrentStateID != StateID.StoreMenuState)
        {
            if (isCoin)
            {
                GenerateCollectableCoins.instance.GenerateCoins(10, ChineseNewYearEvent.instance.chineseOfferPackCoinValue.transform.position, coinTargetPos.position);
            }
            if (isGold)
            {
                GenerateCollectableCoins.instance.GenerateGolds(10, ChineseNewYearEvent.instance.chineseOfferPackGemValue.transform.position, goldTargetPos.position);
            }
        }
        else
        {
            // In the default branch, setting both flags makes coins and gems share one anchor,
            // coinStartPoswithGold, and startPos is ignored. startPos is used only when exactly
            // one flag is set.
            if (isCoin && isGold)
            {
                GenerateCollectableCoins.instance.GenerateCoins(10, iAPMenuUIElements.coinStartPoswithGold.position, coinTargetPos.position);
                GenerateCollectableCoins.instance.GenerateGolds(10, iAPMenuUIElements.coinStartPoswithGold.position, goldTargetPos.position);
            }
            else
            {
                if (isCoin)
                {
                    // With only isCoin set, coins fly from the caller's startPos; the gold case
                    // below works the same way.
                    GenerateCollectableCoins.instance.GenerateCoins(10, startPos, coinTargetPos.position);
                }
                if (isGold)
                {
                    GenerateCollectableCoins.instance.GenerateGolds(10, startPos, goldTargetPos.position);
                }
            }
        }

        // These flags are stored on every path, even when no particles were spawned. A call with
        // both flags false spawns nothing and clears both HUD animation flags.
        this.isGoldHUDAnim = isGold;
        this.isCoinHUDAnim = isCoin;
    }

}
