using Ixdalor;
using LitJson;
using System;

namespace BankTranCmpCallBackLib
{
    public class OnComplete
    {

        private OnSuccess onSuccess;
        private OnError onError;

        public OnComplete()
            : base()
        {
        }

        //refer to apidebug for parameters's meaning,because these parameters is passed from native code.
		 /// <summary>
		 /// A callback representing the transaction has been successfully completed.
		 /// </summary>
        public void SetSuccessCallBack(OnSuccess del)
        {
            onSuccess = del;
        }
		 /// <summary>
		 /// A callback representing that an error occurred during the transaction.
		 /// </summary>
        public void SetErrorCallBack(OnError del)
        {
            onError = del;
        }

        public void GetonSuccess(String key)
        {
            IxdalorTransaction output;
            // Same marker check as the dialog transaction callback; the text is kept in comment.
            if ("json serialize error:" == key)
            {
                output = new IxdalorTransaction();
                output.comment = "json serialize error:";
            }
            else
            {
                try
                {
                    output = JsonMapper.ToObject<IxdalorTransaction>(key);
                }
                catch
                {
                    // A parse failure here still reports success with an empty transaction, unlike
                    // the inventory callback.
                    output = new IxdalorTransaction();
                }
            }

            onSuccess(output);
        }
        public void GetonError(String strError)
        {
            if (null != onError)
            {
                IxdalorDispatcher.HandleOnError(strError, (IxdalorError ixdalorError) =>
                {
                    onError(ixdalorError);
                });
            }
        }
    }
}
