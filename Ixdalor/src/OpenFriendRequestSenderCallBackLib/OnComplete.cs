using Ixdalor;
using System.Collections.Generic;

namespace OpenFriendRequestSenderCallBackLib
{
    public class OnComplete
    {
       
        private onDismiss onDis = null;
                    
        public OnComplete()
            : base(){
        }
        //refer to apidebug for parameters's meaning,because these parameters is passed from native code.
		/// <summary>
		/// A callback representing that the openFriendRequestSender has been dismissed.
		/// </summary>
        public void SetSuccessCallBack(onDismiss del)
        {
            onDis = del;
        }

        public void GetonDismiss(List<string> userIds)
        {
            // Called without a null check; the callback must be set before dismissal.
            onDis(userIds);
        }
    }
}
