// Stand-in for the platform SDK's native side: sign-in, added login and logout.
using System;

namespace IxdalorNative
{
    public partial class Native
    {
        // The account this device signs in with.
        private string deviceUserId;

        /// <summary>
        /// Signs the device's user in (registering one on first use) and hands over a new access
        /// token.
        /// </summary>
        public void Authorize(AuthCallBackLib.OnComplete onComplete)
        {
            if (deviceUserId == null)
            {
                deviceUserId = AddUser("player");
            }
            CurrentUserId = deviceUserId;
            AccessToken = Guid.NewGuid().ToString("N");
            onComplete.GetonSuccess(Utf8(AccessToken));
        }

        /// <summary>
        /// Adds a login to the signed-in account; a signed-out device is told a login is needed.
        /// </summary>
        public void AddLogin(AddLoginCallBackLib.OnComplete onComplete)
        {
            if (CurrentUserId == null)
            {
                onComplete.GetonReqed("");
                return;
            }
            onComplete.GetonComp(CurrentUserId);
        }

        /// <summary>
        /// Signs out; with no one signed in there is nothing to do and the logout is cancelled.
        /// </summary>
        public void Logout(LogoutCallBackLib.OnComplete onComplete)
        {
            if (CurrentUserId == null)
            {
                onComplete.GetonCancel("");
                return;
            }
            CurrentUserId = null;
            AccessToken = null;
            onComplete.GetonSuccess("");
        }
    }
}
