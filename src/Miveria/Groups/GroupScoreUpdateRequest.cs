using System.Collections.Generic;

namespace Miveria.Groups
{
    /// <summary>
    /// Sends the caller's score changes for the group (in a league, if given); the answer holds the
    /// group's scores, which replace the local ones.
    /// </summary>
    public class GroupScoreUpdateRequest : BaseRequest
    {
        PBGroupProfileScores scores;

        public GroupScoreUpdateRequest(PBGroupProfileScores scores, PBUser caller, IDictionary<string, string> score_update, string league_id, string TAG) : base("groups/scores/update", TAG)
        {
            this.scores = scores;
            parameters.Add("caller", UserParams(caller));
            parameters.Add("scores", score_update);
            if (league_id != null)
            {
                parameters.Add("league_id", league_id);
            }
        }

        protected override void OnResponse(Dictionary<string, object> resp_data)
        {
            scores.set((IDictionary<string, object>)resp_data["scores"]);
        }
    }
}
