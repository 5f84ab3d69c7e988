using Ixdalor;

namespace DialogCompleteCallBackLib
{
    public class OnComplete
    {

        private onDismiss onDis = null;


        public OnComplete()
            : base()
        {
        }
        //refer to apidebug for parameters's meaning,because these parameters is passed from native code.
		 /// <summary>
		 /// A callback representing that the dialog has been dismissed.
		 /// </summary>
        public void SetSuccessCallBack(onDismiss del)
        {
            onDis = del;
        }

        public void GetonSuccess()
        {
            // Throws if no callback was set, since onDis starts as null.
            onDis();
        }
    }
}
