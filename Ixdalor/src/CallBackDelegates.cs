/*
 * Declares the callback signatures of each platform library, one namespace per library, so that
 * repeated names such as OnSuccess and OnError stay separate types. Most namespaces pair a success
 * delegate that carries the fetched data with an error delegate taking an IxdalorError.
 * Dialog-style namespaces instead declare dismiss, cancel or invite delegates. List-returning
 * successes usually also pass an IxdalorResult with paging.
 */
using System.Collections.Generic;

// The delegates each callback library hands its results to, with the arguments its OnComplete
// passes them; every library declares its own set in its own namespace.

namespace AddLoginCallBackLib
{
    /// <summary>
    /// Of the login delegates, only this one carries data, the user ID. The required and cancel
    /// outcomes take no arguments.
    /// </summary>
    public delegate void onLoginComplete(string userId);
    public delegate void onLoginRequired();
    public delegate void onCancel();
    /// <summary>
    /// IxdalorDispatcher.HandleOnError builds IxdalorError values from the native JSON. When that
    /// text does not parse, it makes an internal error with code 500 that holds the raw text.
    /// </summary>
    public delegate void onError(IxdalorError error);
}

namespace AppdataDelEntriesCallBackLib
{
    /// <summary>
    /// The user IDs come as a bare list, with no IxdalorResult paging, unlike
    /// BlacklistCallBackLib.OnSuccess.
    /// </summary>
    public delegate void OnSuccess(List<string> userIds);
    public delegate void OnError(IxdalorError error);
}

namespace AuthCallBackLib
{
    public delegate void OnSuccess(string accessToken);
    public delegate void OnError(IxdalorError error);
}

namespace BalanceButtonCallBackLib
{
    public delegate void OnSuccess(string balance);
    public delegate void OnError(IxdalorError error);
}

namespace BalanceDialogCompleteCallBackLib
{
    /// <summary>
    /// This has the same name and signature as DialogCompleteCallBackLib.onDismiss, but the two are
    /// distinct types. A method group converts to either, yet an instance of one cannot be assigned
    /// to the other.
    /// </summary>
    public delegate void onDismiss();
}

namespace BankInventryCallBackLib
{
    public delegate void OnSuccess(IxdalorItemData item);
    public delegate void OnError(IxdalorError error);
}

namespace BankTranCmpCallBackLib
{
    public delegate void OnSuccess(IxdalorTransaction transaction);
    public delegate void OnError(IxdalorError error);
}

namespace BankTranDlgCmpCallBackLib
{
    /// <summary>
    /// The success and error signatures match BankTranCmpCallBackLib; the dialog variant adds
    /// OnCancel for a closed dialog.
    /// </summary>
    public delegate void OnSuccess(IxdalorTransaction transaction);
    public delegate void OnError(IxdalorError error);
    public delegate void OnCancel();
}

namespace BlacklistCallBackLib
{
    /// <summary>
    /// The result gives start, count and total. For example, start 0, count 20 and total 45 means
    /// 25 entries remain after this page.
    /// </summary>
    public delegate void OnSuccess(List<string> userIds, IxdalorResult result);
    public delegate void OnError(IxdalorError error);
}

namespace DialogCompleteCallBackLib
{
    public delegate void onDismiss();
}

namespace LeaderboardDeleteCurrentUserScoreCallBackLib
{
    public delegate void OnSuccess();
    public delegate void OnError(IxdalorError error);
}

namespace LeaderboardGetFriendsScoresListCallBackLib
{
    public delegate void OnSuccess(List<IxdalorLeaderboardTopScore> scores, IxdalorResult result);
    public delegate void OnError(IxdalorError error);
}

namespace LeaderboardGetScoreCallBackLib
{
    public delegate void OnSuccess(IxdalorLeaderboardTopScore score);
    public delegate void OnError(IxdalorError error);
}

namespace LeaderboardGetTopScoresListCallBackLib
{
    public delegate void OnSuccess(List<IxdalorLeaderboardTopScore> scores, IxdalorResult result);
    public delegate void OnError(IxdalorError error);
}

namespace LeaderboardUpdateCurrentUserScoreCallBackLib
{
    public delegate void OnSuccess(IxdalorLeaderboardTopScore score);
    public delegate void OnError(IxdalorError error);
}

namespace LogoutCallBackLib
{
    public delegate void OnSuccess();
    public delegate void OnCancel();
}

namespace MarketCodeCallBackLib
{
    /// <summary>
    /// This library declares no error delegate, so a market code is its only outcome.
    /// </summary>
    public delegate void OnGetMarketCode(int marketCode);
}

namespace OnGetAllLeaderboardsCallBackLib
{
    public delegate void OnSuccess(List<IxdalorLeaderboardResponse> leaderboards, IxdalorResult result);
    public delegate void OnError(IxdalorError error);
}

namespace OnGetLeaderboardCallBackLib
{
    public delegate void OnSuccess(IxdalorLeaderboardResponse leaderboard);
    public delegate void OnError(IxdalorError error);
}

namespace OnGetLeaderboardsCallBackLib
{
    public delegate void OnSuccess(List<IxdalorLeaderboardResponse> leaderboards, IxdalorResult result);
    public delegate void OnError(IxdalorError error);
}

namespace OpenFriendRequestSenderCallBackLib
{
    /// <summary>
    /// Unlike the other onDismiss delegates, this one carries the selected user IDs.
    /// </summary>
    public delegate void onDismiss(List<string> userIds);
}

namespace PeopleUserCallBackLib
{
    public delegate void OnSuccess(IxdalorUser user);
    public delegate void OnError(IxdalorError error);
}

namespace PeopleUsersCallBackLib
{
    public delegate void OnSuccess(List<IxdalorUser> users, IxdalorResult result);
    public delegate void OnError(IxdalorError error);
}

namespace PlayerInviterCallBackLib
{
    /// <summary>
    /// Sending invites and dismissing are separate outcomes, and only sending carries the IDs.
    /// </summary>
    public delegate void onInviteSent(List<string> userIds);
    public delegate void onDismiss();
}

namespace ProfanityCallBackLib
{
    public delegate void OnSuccess(bool hasProfanity);
    public delegate void OnError(IxdalorError error);
}

namespace RemoteNotificationGetEnableCallBackLib
{
    public delegate void OnSuccess(bool isEnable);
    public delegate void OnError(IxdalorError error);
}

namespace RemoteNotificationSendCallBackLib
{
    public delegate void OnSuccess(IxdalorRemoteNotificationResponse response);
    public delegate void OnError(IxdalorError error);
}

namespace RemoteNotificationSetEnableCallBackLib
{
    public delegate void OnSuccess();
    public delegate void OnError(IxdalorError error);
}

namespace TextdataCreateEntriesCallBackLib
{
    public delegate void OnSuccess(IxdalorText text);
    public delegate void OnError(IxdalorError error);
}

namespace TextdataGetEntriesCallBackLib
{
    /// <summary>
    /// Texts come as a bare list, with no IxdalorResult paging.
    /// </summary>
    public delegate void OnSuccess(List<IxdalorText> texts);
    public delegate void OnError(IxdalorError error);
}

namespace TextdataUpdateEntriesCallBackLib
{
    /// <summary>
    /// Success carries nothing, so the caller keeps any data it needs from before the call.
    /// </summary>
    public delegate void OnSuccess();
    public delegate void OnError(IxdalorError error);
}
