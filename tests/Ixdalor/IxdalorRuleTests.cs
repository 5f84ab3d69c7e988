/*
 * These tests call the callback objects' GetonSuccess, GetonError, GetonInvite and GetonDismiss
 * directly with raw strings, the way the native side would deliver them. They check which
 * registered callback fires and what values it gets: parsed JSON, a comma list, a brace-delimited
 * text form, or an IxdalorError with code 500 when parsing fails. Collection("Engine") places them
 * in one xUnit collection with the other tests that log through Debug, so they never run in
 * parallel with those.
 */
using System.Collections.Generic;
using System.Text;
using Xunit;

// Rules and error paths of the callback libraries (what they make of the native side's strings).
// Some log through the engine stand-in's Debug, so they share its collection.
[Collection("Engine")]
public class IxdalorRuleTests
{
    /// <summary>
    /// Encodes the text as UTF-8 and widens each byte to one char. For example, "é" (bytes C3 A9)
    /// becomes the two chars U+00C3 U+00A9. The callback under test must turn this back into
    /// "José".
    /// </summary>
    static string Utf8Bytes(string text)
    {
        StringBuilder sb = new StringBuilder();
        foreach (byte b in Encoding.UTF8.GetBytes(text))
        {
            sb.Append((char)b);
        }
        return sb.ToString();
    }

    [Fact]
    public void NativeErrorJsonBecomesIxdalorError()
    {
        IxdalorError error = null;
        AuthCallBackLib.OnComplete auth = new AuthCallBackLib.OnComplete();
        auth.SetErrorCallBack(e => error = e);
        // A JSON error with code and description maps field by field onto IxdalorError.
        auth.GetonError("{\"code\":401,\"description\":\"token expired\"}");
        Assert.Equal(401, error.code);
        Assert.Equal("token expired", error.description);
    }

    [Fact]
    public void NativeErrorThatIsNoJsonBecomesInternalError()
    {
        IxdalorError error = null;
        ProfanityCallBackLib.OnComplete check = new ProfanityCallBackLib.OnComplete();
        check.SetErrorCallBack(e => error = e);
        // Text that is not JSON still reaches the error callback, as code 500 with the raw text as
        // its description.
        check.GetonError("network unreachable");
        Assert.Equal(500, error.code);
        Assert.Equal("network unreachable", error.description);
    }

    [Fact]
    public void UserIdListIsDecodedFromUtf8AndShortReplyIsEmpty()
    {
        List<List<string>> got = new List<List<string>>();
        AppdataDelEntriesCallBackLib.OnComplete delete = new AppdataDelEntriesCallBackLib.OnComplete();
        delete.SetSuccessCallBack(userIds => got.Add(userIds));
        delete.GetonSuccess(Utf8Bytes("José,Zoë"));
        // A two-character reply produces an empty list rather than an error or a one-item list.
        delete.GetonSuccess("ab");
        Assert.Equal(new[] { "José", "Zoë" }, got[0]);
        Assert.Empty(got[1]);
    }

    [Fact]
    public void BlacklistTextFormIsParsed_EmptyValueReadsZero()
    {
        List<string> ids = null;
        IxdalorResult paging = null;
        BlacklistCallBackLib.OnComplete blacklist = new BlacklistCallBackLib.OnComplete();
        blacklist.SetSuccessCallBack((userIds, result) => { ids = userIds; paging = result; });
        // Ids sit between double braces, and each paging value follows "::". The empty count reads
        // as 0.
        blacklist.GetonSuccess("{{a1,b22}}{start::3}{count::}{total::12}");
        Assert.Equal(new[] { "a1", "b22" }, ids);
        Assert.Equal(new[] { 3, 0, 12 }, new[] { paging.start, paging.count, paging.total });
    }

    [Fact]
    public void TransactionSerializeErrorMarkerAndBadJsonStillReportSuccess()
    {
        List<IxdalorTransaction> got = new List<IxdalorTransaction>();
        BankTranDlgCmpCallBackLib.OnComplete dialog = new BankTranDlgCmpCallBackLib.OnComplete();
        dialog.SetSuccessCallBack(transaction => got.Add(transaction));
        // Neither reply fails. The marker string is kept as the comment, and the unparseable JSON
        // gives a transaction with a null comment.
        dialog.GetonSuccess("json serialize error:");
        dialog.GetonSuccess("{not json");
        Assert.Equal("json serialize error:", got[0].comment);
        Assert.Null(got[1].comment);
    }

    [Fact]
    public void UnparseableItemGoesToErrorNotSuccess()
    {
        bool success = false;
        IxdalorError error = null;
        BankInventryCallBackLib.OnComplete inventory = new BankInventryCallBackLib.OnComplete();
        inventory.SetSuccessCallBack(item => success = true);
        inventory.SetErrorCallBack(e => error = e);
        // Unlike the transaction dialog, the inventory callback sends unparseable JSON to the
        // error callback with code 500 and never calls success.
        inventory.GetonSuccess("{\"id\":");
        Assert.False(success);
        Assert.Equal(500, error.code);
    }

    [Fact]
    public void UserListWithoutPagingIsAnError()
    {
        bool success = false;
        IxdalorError error = null;
        PeopleUsersCallBackLib.OnComplete people = new PeopleUsersCallBackLib.OnComplete();
        people.SetSuccessCallBack((users, result) => success = true);
        people.SetErrorCallBack(e => error = e);
        // The reply has entries, startIndex and itemsPerPage but no total, and that alone sends it
        // to error 500.
        people.GetonSuccess("{\"entry\":[{\"id\":\"1\"}],\"startIndex\":1,\"itemsPerPage\":1}");
        Assert.False(success);
        Assert.Equal(500, error.code);
    }

    [Fact]
    public void EmptyInviteListIsNotReported_DismissStillIs()
    {
        List<string> seen = new List<string>();
        PlayerInviterCallBackLib.OnComplete invite = new PlayerInviterCallBackLib.OnComplete();
        invite.SetInviteCallBack(userIds => seen.Add("invited " + userIds.Count));
        invite.SetDismissCallBack(() => seen.Add("dismissed"));
        // An empty invite string fires no callback at all, while the dismiss that follows still
        // does.
        invite.GetonInvite("");
        invite.GetonDismiss();
        Assert.Equal(new[] { "dismissed" }, seen);
    }
}
