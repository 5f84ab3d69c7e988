using System;
using UnityEngine;

namespace Ixdalor.Ad {
    /// <summary>
    /// Event data for a failed ad load; Code takes any integer through the enum cast, named member
    /// or not.
    /// </summary>
    public class Error : EventArgs
    {
        public Error()
        {
        }
        public ErrorCode Code { get; set; }
    }
	
}
/// <summary>
/// Ixdalor ad iconlist view.
/// </summary>
public class IxdalorAdIconListView : MonoBehaviour {
	
	/// <summary>
	/// Raised when the ad iconlist was created.
	/// </summary>
	/// <param name='message'>
	/// When there are some event, message was sent. "Created"
	/// </param>
	/// 
	public event EventHandler Created;
	/// <summary>
	/// The message string is not read; subscribers always get EventArgs.Empty.
	/// </summary>
	public void OnCreated(string message)
	{
		// Without subscribers the event is null, so raising it unchecked would throw.
		if(Created != null){
			Created(this, EventArgs.Empty);
		}
	}
	
	/// <summary>
	/// Telling that ad iconlist was received from server.
	/// </summary>
	/// <param name='message'>
	/// When there are some event, message was sent. "ReceiveAd"
	/// </param>
	public event EventHandler ReceiveAd;
	public void OnReceiveAd(string message){
		if (ReceiveAd != null) {
			ReceiveAd(this, EventArgs.Empty);
		}
	}
	
	/// <summary>
	/// When the creation of iconlist failed.
	/// </summary>
	/// <param name='message'>
	/// The error code sent with the event.
	/// </param>
	public event EventHandler<Ixdalor.Ad.Error> FailedToReceiveAd;
	/// <summary>
	/// Terminal event: the view destroys its GameObject whether or not the message parses or anyone
	/// listens.
	/// </summary>
	public void OnFailedToReceiveAd(string message)
	{
		int errorCode;
		// A non-integer or null message raises nothing.
		if(int.TryParse(message, out errorCode) && FailedToReceiveAd != null) {
			FailedToReceiveAd(this, new Ixdalor.Ad.Error() { Code = (Ixdalor.Ad.ErrorCode)errorCode });
		}
		
		// Runs after the handlers, so they still see a live sender.
		Destroy(gameObject);
	}
	
	/// <summary>
	/// An end of dealing with ad iconlist.
	/// </summary>
	/// <param name='message'>
	/// When there are some event, message was sent. "DismissScreen"
	/// </param>
	public event EventHandler DismissScreen;
	public void OnDismissScreen(string message)
	{
		if(DismissScreen != null) {
			DismissScreen(this, EventArgs.Empty);
		}
	}
	
	/// <summary>
	/// When User going out of application.
	/// </summary>
	/// <param name='message'>
	/// When there are some event, message was sent. "LeaveApplication"
	/// </param>
	public event EventHandler LeaveApplication;
	public void OnLeaveApplication(string message)
	{
		if(LeaveApplication != null) {
			LeaveApplication(this, EventArgs.Empty);
		}
	}
	
    /// <summary>
    /// When user open view of serving information of ad.
    /// </summary>
    /// <param name='message'>
	/// When there are some event, message was sent. "PresentScreen"
	/// </param>
	public event EventHandler PresentScreen;
	public void OnPresentScreen(string message)
	{
		if(PresentScreen != null) {
			PresentScreen(this, EventArgs.Empty);
		}
	}
}
