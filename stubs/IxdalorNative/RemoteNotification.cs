// Stand-in for the platform SDK's native side: remote notifications between users.
using System.Collections.Generic;
using LitJson;

namespace IxdalorNative
{
    public partial class Native
    {
        // user ids who turned remote notifications off
        private List<string> notificationsOff = new List<string>();

        public void GetRemoteNotificationEnabled(RemoteNotificationGetEnableCallBackLib.OnComplete onComplete)
        {
            onComplete.GetonSuccess(notificationsOff.Contains(CurrentUserId) ? "false" : "true");
        }

        public void SetRemoteNotificationEnabled(bool enable, RemoteNotificationSetEnableCallBackLib.OnComplete onComplete)
        {
            notificationsOff.Remove(CurrentUserId);
            if (!enable)
            {
                notificationsOff.Add(CurrentUserId);
            }
            onComplete.GetonSuccess("");
        }

        /// <summary>
        /// Sends a notification from the signed-in user; a user who is unknown or has turned
        /// notifications off can't be sent one.
        /// </summary>
        public void SendRemoteNotification(string userId, string message, int badge, Dictionary<string, string> extras, RemoteNotificationSendCallBackLib.OnComplete onComplete)
        {
            if (!users.ContainsKey(userId) || notificationsOff.Contains(userId))
            {
                onComplete.GetonError(Error(400, "can't notify user " + userId));
                return;
            }
            JsonData payload = new JsonData();
            payload["message"] = message;
            payload["badge"] = badge;
            payload["extras"] = JsonMapper.ToObject(JsonMapper.ToJson(extras));
            JsonData response = new JsonData();
            response["senderId"] = CurrentUserId;
            response["payload"] = payload;
            response["published"] = Now();
            onComplete.GetonSuccess(response.ToJson());
        }
    }
}
