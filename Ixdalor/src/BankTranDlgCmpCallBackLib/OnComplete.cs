using Ixdalor;
using LitJson;
using System;

namespace BankTranDlgCmpCallBackLib
{
    public class OnComplete
    {

        private OnSuccess onSuccess;
        private OnError onError;
        private OnCancel onCancel;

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
		/// <summary>
		 /// A callback representing the user cancelled the transaction.
		 /// </summary>       
        public void SetCancelCallBack(OnCancel del)
        {
            onCancel = del;
        }


        public void GetonSuccess(String key)
        {
            IxdalorTransaction output;
            // This exact text marks a native serialization failure; it is passed on as success
            // with the text in comment so game code can detect it.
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
                    // Unparseable JSON still reports success, with an empty transaction.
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

        public void GetonCancel(String key)
        {
            // Called without a null check; a cancel callback must be set first.
            onCancel();
        }
    }
}
