// Stand-in for the platform SDK's native side: people, friends, friend requests, invites and the
// blacklist.
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace IxdalorNative
{
    public partial class Native
    {
        // user id -> friends' ids
        private Dictionary<string, List<string>> friends = new Dictionary<string, List<string>>();

        /// <summary>
        /// The users the signed-in user has blocked.
        /// </summary>
        public List<string> Blacklist = new List<string>();

        private List<string> Friends()
        {
            if (CurrentUserId == null || !friends.ContainsKey(CurrentUserId))
            {
                return new List<string>();
            }
            return friends[CurrentUserId];
        }

        private void MakeFriends(string a, string b)
        {
            foreach (string[] pair in new[] { new[] { a, b }, new[] { b, a } })
            {
                if (!friends.ContainsKey(pair[0]))
                {
                    friends[pair[0]] = new List<string>();
                }
                friends[pair[0]].Add(pair[1]);
            }
        }

        /// <summary>
        /// A user by id; "@me" is the signed-in user.
        /// </summary>
        public void GetUser(string userId, PeopleUserCallBackLib.OnComplete onComplete)
        {
            if (userId == "@me")
            {
                userId = CurrentUserId;
            }
            if (userId == null || !users.ContainsKey(userId))
            {
                onComplete.GetonError(Error(404, "user not found: " + userId));
                return;
            }
            onComplete.GetonSuccess(JsonMapper.ToJson(User(userId)));
        }

        public void GetFriends(IxdalorOption option, PeopleUsersCallBackLib.OnComplete onComplete)
        {
            onComplete.GetonSuccess(Page(Friends().ConvertAll(User), option));
        }

        /// <summary>
        /// The friend request screen: requests go to the known users who are not yet friends (they
        /// accept at once); on closing, the screen hands back the ids it sent requests to.
        /// </summary>
        public void OpenFriendRequestSender(List<string> userIds, OpenFriendRequestSenderCallBackLib.OnComplete onComplete)
        {
            List<string> sent = new List<string>();
            foreach (string userId in userIds)
            {
                if (CurrentUserId != null && users.ContainsKey(userId) && userId != CurrentUserId && !Friends().Contains(userId))
                {
                    MakeFriends(CurrentUserId, userId);
                    sent.Add(userId);
                }
            }
            onComplete.GetonDismiss(sent);
        }

        /// <summary>
        /// The invite screen: invites go to the known users among userIds; the screen reports them
        /// as a comma list, then closes.
        /// </summary>
        public void InvitePlayers(List<string> userIds, PlayerInviterCallBackLib.OnComplete onComplete)
        {
            onComplete.GetonInvite(string.Join(",", userIds.FindAll(users.ContainsKey).ToArray()));
            onComplete.GetonDismiss();
        }

        /// <summary>
        /// The blacklist: JSON on iPhone, elsewhere the text form {{id,id}}{start::n}{count::n}{total::n}.
        /// </summary>
        public void GetBlacklist(IxdalorOption option, BlacklistCallBackLib.OnComplete onComplete)
        {
            JsonData page = JsonMapper.ToObject(Page(Blacklist, option));
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                JsonData result = new JsonData();
                result["start"] = page["startIndex"];
                result["count"] = page["itemsPerPage"];
                result["total"] = page["totalResults"];
                JsonData reply = new JsonData();
                reply["users"] = page["entry"];
                reply["result"] = result;
                onComplete.GetonSuccess(reply.ToJson());
                return;
            }
            List<string> ids = JsonMapper.ToObject<List<string>>(page["entry"].ToJson());
            string userStr = ids.Count == 0 ? "{}" : "{{" + string.Join(",", ids.ToArray()) + "}}";
            onComplete.GetonSuccess(Utf8(userStr + "{start::" + page["startIndex"] + "}{count::" + page["itemsPerPage"] +
                "}{total::" + page["totalResults"] + "}"));
        }
    }
}
