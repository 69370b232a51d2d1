using System.Collections.Generic;

namespace Miveria.Groups
{
    /// <summary>
    /// Asks for the group's current scores; they replace the local ones.
    /// </summary>
    public class GroupScoreRefreshRequest : BaseRequest
    {
        PBGroupProfileScores scores;

        public GroupScoreRefreshRequest(PBGroupProfileScores scores, PBUser caller, string TAG) : base("groups/scores/list", TAG)
        {
            this.scores = scores;
            parameters.Add("caller", UserParams(caller));
        }

        protected override void OnResponse(Dictionary<string, object> resp_data)
        {
            scores.set((IDictionary<string, object>)resp_data["scores"]);
        }
    }
}
