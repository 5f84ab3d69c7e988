/*
 * Turns reply text into callbacks: success text is parsed by LitJson into IxdalorItemData for
 * onSuccess, and error text goes through IxdalorDispatcher.HandleOnError, whose result reaches
 * onError. Both setters should run before either Geton method is called.
 */
using System;
using Ixdalor;
using LitJson;

namespace BankInventryCallBackLib
{
    public class OnComplete
    {
        private OnSuccess onSuccess;
        private OnError onError = null;

        public OnComplete()
            : base()
        {
        }

        public void SetSuccessCallBack(OnSuccess del)
        {
            onSuccess = del;
        }
        public void SetErrorCallBack(OnError del)
        {
            onError = del;
        }
        /// <summary>
        /// onSuccess is invoked without a null check, so SetSuccessCallBack must have been called
        /// first.
        /// </summary>
        public void GetonSuccess(string key)
        {
            IxdalorItemData output;
            try
            {
                // A parse failure is sent to onError instead, and onSuccess is skipped.
                output = JsonMapper.ToObject<IxdalorItemData>(key);
            }
            catch (Exception err)
            {
                if (null != onError)
                {
                    onError(IxdalorError.CreateInternalError(err));
                }
                return;
            }
            onSuccess(output);
        }

        /// <summary>
        /// With no error callback set, the error text is dropped and HandleOnError is never called.
        /// </summary>
        public void GetonError(string strError)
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
