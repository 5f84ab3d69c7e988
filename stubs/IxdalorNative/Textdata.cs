// Stand-in for the platform SDK's native side: text data (texts in named groups) and app data
// (key-value entries a user keeps for the app).
using System.Collections.Generic;
using LitJson;

namespace IxdalorNative
{
    public partial class Native
    {
        private List<IxdalorText> texts = new List<IxdalorText>();
        // user id -> key -> value
        private Dictionary<string, Dictionary<string, string>> appdata = new Dictionary<string, Dictionary<string, string>>();

        public void CreateTextEntry(string groupName, string parentId, string data, TextdataCreateEntriesCallBackLib.OnComplete onComplete)
        {
            if (CurrentUserId == null)
            {
                onComplete.GetonError(Error(401, "not signed in"));
                return;
            }
            IxdalorText text = new IxdalorText()
            {
                id = NewId(),
                groupName = groupName,
                parentId = parentId,
                writerId = CurrentUserId,
                ownerId = CurrentUserId,
                data = data,
                publish = Now(),
                updated = Now(),
            };
            texts.Add(text);
            onComplete.GetonSuccess(JsonMapper.ToJson(text));
        }

        /// <summary>
        /// The texts of a group with the given ids (all of the group when ids is null).
        /// </summary>
        public void GetTextEntries(string groupName, List<string> ids, TextdataGetEntriesCallBackLib.OnComplete onComplete)
        {
            onComplete.GetonSuccess(JsonMapper.ToJson(texts.FindAll(t => t.groupName == groupName && (ids == null || ids.Contains(t.id)))));
        }

        /// <summary>
        /// Changes the data of a text; only its owner may.
        /// </summary>
        public void UpdateTextEntry(string groupName, string id, string data, TextdataUpdateEntriesCallBackLib.OnComplete onComplete)
        {
            IxdalorText text = texts.Find(t => t.groupName == groupName && t.id == id);
            if (text == null)
            {
                onComplete.GetonError(Error(404, "text not found: " + groupName + "/" + id));
                return;
            }
            if (text.ownerId != CurrentUserId)
            {
                onComplete.GetonError(Error(403, "not the owner of text " + id));
                return;
            }
            text.data = data;
            text.updated = Now();
            onComplete.GetonSuccess();
        }

        public void SetAppdata(string key, string value)
        {
            if (!appdata.ContainsKey(CurrentUserId))
            {
                appdata[CurrentUserId] = new Dictionary<string, string>();
            }
            appdata[CurrentUserId][key] = value;
        }

        /// <summary>
        /// Deletes the signed-in user's entries under the keys; answers the ids of the users whose
        /// entries were deleted, as a comma list.
        /// </summary>
        public void DeleteAppdata(List<string> keys, AppdataDelEntriesCallBackLib.OnComplete onComplete)
        {
            List<string> userIds = new List<string>();
            Dictionary<string, string> entries;
            if (CurrentUserId != null && appdata.TryGetValue(CurrentUserId, out entries) && keys.FindAll(entries.Remove).Count > 0)
            {
                userIds.Add(CurrentUserId);
            }
            onComplete.GetonSuccess(Utf8(string.Join(",", userIds.ToArray())));
        }
    }
}
