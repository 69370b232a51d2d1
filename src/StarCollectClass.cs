/*
 * Holds serializable reward tables with one list for each variant A, B and C. Each SC entry stores
 * milestone, coin, gem and required-star values as strings.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class StarCollectClass
{
    public List<StarCollectClass.SC> StarCollect_VarientA;

    public List<StarCollectClass.SC> StarCollect_VarientB;

    public List<StarCollectClass.SC> StarCollect_VarientC;

    [Serializable]
    public class SC
    {
        public string MileStone;

        public string CoinReward;

        public string GemsReward;

        public string StarsRequired;
    }
}
