// Stand-in for the platform SDK's native side: the ad icon list, which reports to its view by the
// messages the native side sends it.
namespace IxdalorNative
{
    public partial class Native
    {
        /// <summary>
        /// Shows the icon list: it is created, then its ads arrive.
        /// </summary>
        public void ShowAdIconList(IxdalorAdIconListView view)
        {
            view.OnCreated("Created");
            view.OnReceiveAd("ReceiveAd");
        }

        /// <summary>
        /// The user taps an icon: the ad's information opens and the user leaves the app for it.
        /// </summary>
        public void TapAdIcon(IxdalorAdIconListView view)
        {
            view.OnPresentScreen("PresentScreen");
            view.OnLeaveApplication("LeaveApplication");
        }

        /// <summary>
        /// The user closes the ad's information.
        /// </summary>
        public void CloseAdScreen(IxdalorAdIconListView view)
        {
            view.OnDismissScreen("DismissScreen");
        }
    }
}
