// Stand-in for the platform SDK's native side: leaderboards and scores.
using System.Collections.Generic;
using System.Globalization;
using LitJson;

namespace IxdalorNative
{
    public partial class Native
    {
        private List<IxdalorLeaderboardResponse> leaderboards = new List<IxdalorLeaderboardResponse>();
        // leaderboard id -> user id -> score
        private Dictionary<string, Dictionary<string, double>> scores = new Dictionary<string, Dictionary<string, double>>();

        public void AddLeaderboard(IxdalorLeaderboardResponse leaderboard)
        {
            leaderboards.Add(leaderboard);
            scores[leaderboard.id] = new Dictionary<string, double>();
        }

        private IxdalorLeaderboardResponse Leaderboard(string id)
        {
            return leaderboards.Find(l => l.id == id);
        }

        public void GetLeaderboard(string id, OnGetLeaderboardCallBackLib.OnComplete onComplete)
        {
            IxdalorLeaderboardResponse leaderboard = Leaderboard(id);
            if (leaderboard == null)
            {
                onComplete.GetonError(Error(404, "leaderboard not found: " + id));
                return;
            }
            onComplete.GetonSuccess(JsonMapper.ToJson(leaderboard));
        }

        public void GetLeaderboards(List<string> ids, IxdalorOption option, OnGetLeaderboardsCallBackLib.OnComplete onComplete)
        {
            onComplete.GetonSuccess(Page(leaderboards.FindAll(l => ids.Contains(l.id)), option));
        }

        public void GetAllLeaderboards(IxdalorOption option, OnGetAllLeaderboardsCallBackLib.OnComplete onComplete)
        {
            onComplete.GetonSuccess(Page(leaderboards, option));
        }

        // Scores of the given users (all when null), best first; rank 1 is the best, equal scores share a rank.
        private List<IxdalorLeaderboardTopScore> Ranking(IxdalorLeaderboardResponse leaderboard, ICollection<string> userIds)
        {
            Dictionary<string, double> board = scores[leaderboard.id];
            List<IxdalorLeaderboardTopScore> list = new List<IxdalorLeaderboardTopScore>();
            foreach (KeyValuePair<string, double> score in board)
            {
                if (userIds != null && !userIds.Contains(score.Key))
                {
                    continue;
                }
                int rank = 1;
                foreach (double other in board.Values)
                {
                    if (leaderboard.reverse ? other < score.Value : other > score.Value)
                    {
                        rank++;
                    }
                }
                list.Add(new IxdalorLeaderboardTopScore()
                {
                    userId = score.Key,
                    value = score.Value,
                    rank = rank,
                    displayValue = score.Value.ToString("F" + leaderboard.scorePrecision, CultureInfo.InvariantCulture),
                });
            }
            list.Sort((a, b) => a.rank != b.rank ? a.rank.CompareTo(b.rank) : string.CompareOrdinal(a.userId, b.userId));
            return list;
        }

        public void GetTopScores(string leaderboardId, IxdalorOption option, LeaderboardGetTopScoresListCallBackLib.OnComplete onComplete)
        {
            IxdalorLeaderboardResponse leaderboard = Leaderboard(leaderboardId);
            if (leaderboard == null)
            {
                onComplete.GetonError(Error(404, "leaderboard not found: " + leaderboardId));
                return;
            }
            onComplete.GetonSuccess(Page(Ranking(leaderboard, null), option));
        }

        /// <summary>
        /// Scores of the signed-in user and their friends.
        /// </summary>
        public void GetFriendsScores(string leaderboardId, IxdalorOption option, LeaderboardGetFriendsScoresListCallBackLib.OnComplete onComplete)
        {
            IxdalorLeaderboardResponse leaderboard = Leaderboard(leaderboardId);
            if (leaderboard == null)
            {
                onComplete.GetonError(Error(404, "leaderboard not found: " + leaderboardId));
                return;
            }
            List<string> userIds = new List<string>(Friends());
            userIds.Add(CurrentUserId);
            onComplete.GetonSuccess(Page(Ranking(leaderboard, userIds), option));
        }

        public void GetScore(string leaderboardId, string userId, LeaderboardGetScoreCallBackLib.OnComplete onComplete)
        {
            IxdalorLeaderboardResponse leaderboard = Leaderboard(leaderboardId);
            if (leaderboard == null || !scores[leaderboardId].ContainsKey(userId))
            {
                onComplete.GetonError(Error(404, "no score of " + userId + " in " + leaderboardId));
                return;
            }
            onComplete.GetonSuccess(JsonMapper.ToJson(Ranking(leaderboard, new[] { userId })[0]));
        }

        /// <summary>
        /// Submits the signed-in user's score; a worse score than the one kept replaces it only
        /// where the leaderboard allows a lower score.
        /// </summary>
        public void UpdateCurrentUserScore(string leaderboardId, double value, LeaderboardUpdateCurrentUserScoreCallBackLib.OnComplete onComplete)
        {
            IxdalorLeaderboardResponse leaderboard = Leaderboard(leaderboardId);
            if (leaderboard == null || CurrentUserId == null)
            {
                onComplete.GetonError(Error(404, "leaderboard not found or not signed in: " + leaderboardId));
                return;
            }
            Dictionary<string, double> board = scores[leaderboardId];
            double kept;
            bool worse = board.TryGetValue(CurrentUserId, out kept) && (leaderboard.reverse ? value > kept : value < kept);
            if (!worse || leaderboard.allowLowerScore)
            {
                board[CurrentUserId] = value;
            }
            onComplete.GetonSuccess(JsonMapper.ToJson(Ranking(leaderboard, new[] { CurrentUserId })[0]));
        }

        public void DeleteCurrentUserScore(string leaderboardId, LeaderboardDeleteCurrentUserScoreCallBackLib.OnComplete onComplete)
        {
            if (Leaderboard(leaderboardId) == null || CurrentUserId == null || !scores[leaderboardId].Remove(CurrentUserId))
            {
                onComplete.GetonError(Error(404, "no score to delete in " + leaderboardId));
                return;
            }
            onComplete.GetonSuccess("");
        }
    }
}
