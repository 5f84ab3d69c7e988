// Stand-in for the platform SDK's native side: billing. It answers unpaid: the balance is 0 and
// every purchase is cancelled. Only a test may authorize one, through TestOnlyAuthorize.
using System.Collections.Generic;
using LitJson;

namespace IxdalorNative
{
    public partial class Native
    {
        /// <summary>
        /// The market code the developer portal set for this app.
        /// </summary>
        public int MarketCode;

        // item id -> item registered for this app
        private Dictionary<string, IxdalorItemData> items = new Dictionary<string, IxdalorItemData>();
        // transaction id -> transaction
        private Dictionary<string, IxdalorTransaction> transactions = new Dictionary<string, IxdalorTransaction>();

        public void AddItem(IxdalorItemData item)
        {
            items[item.id] = item;
        }

        public void GetBalance(BalanceButtonCallBackLib.OnComplete onComplete)
        {
            onComplete.GetonSuccess("0");
        }

        /// <summary>
        /// Shows the balance dialog; the user closes it.
        /// </summary>
        public void OpenBalanceDialog(BalanceDialogCompleteCallBackLib.OnComplete onComplete)
        {
            onComplete.GetonSuccess();
        }

        /// <summary>
        /// Shows a platform dialog (e.g. payment history); the user closes it.
        /// </summary>
        public void OpenDialog(DialogCompleteCallBackLib.OnComplete onComplete)
        {
            onComplete.GetonSuccess();
        }

        public void GetInventoryItem(string itemId, BankInventryCallBackLib.OnComplete onComplete)
        {
            if (!items.ContainsKey(itemId))
            {
                onComplete.GetonError(Error(404, "item not found: " + itemId));
                return;
            }
            onComplete.GetonSuccess(JsonMapper.ToJson(items[itemId]));
        }

        /// <summary>
        /// The purchase dialog: the user leaves it unpaid, whatever the order.
        /// </summary>
        public void DebitDialog(List<IxdalorBillingItem> billingItems, string comment, BankTranDlgCmpCallBackLib.OnComplete onComplete)
        {
            if (Order(billingItems, onComplete) != null)
            {
                onComplete.GetonCancel("");
            }
        }

        /// <summary>
        /// For tests only: the purchase dialog as a paying user leaves it, the transaction authorized.
        /// </summary>
        public void TestOnlyAuthorize(List<IxdalorBillingItem> billingItems, string comment, BankTranDlgCmpCallBackLib.OnComplete onComplete)
        {
            List<IxdalorBillingItem> bought = Order(billingItems, onComplete);
            if (bought == null)
            {
                return;
            }
            IxdalorTransaction transaction = new IxdalorTransaction()
            {
                id = NewId(),
                items = bought,
                comment = comment,
                state = "authorized",
            };
            transactions[transaction.id] = transaction;
            onComplete.GetonSuccess(JsonMapper.ToJson(transaction));
        }

        // The ordered items as registered, or null after answering an unknown item with an error.
        private List<IxdalorBillingItem> Order(List<IxdalorBillingItem> billingItems, BankTranDlgCmpCallBackLib.OnComplete onComplete)
        {
            List<IxdalorBillingItem> bought = new List<IxdalorBillingItem>();
            foreach (IxdalorBillingItem billingItem in billingItems)
            {
                if (!items.ContainsKey(billingItem.item.id))
                {
                    onComplete.GetonError(Error(404, "item not found: " + billingItem.item.id));
                    return null;
                }
                bought.Add(new IxdalorBillingItem() { item = items[billingItem.item.id], quantity = billingItem.quantity });
            }
            return bought;
        }

        /// <summary>
        /// Closes an authorized transaction once the game has given the items.
        /// </summary>
        public void CloseTransaction(string transactionId, BankTranCmpCallBackLib.OnComplete onComplete)
        {
            IxdalorTransaction transaction;
            if (!transactions.TryGetValue(transactionId, out transaction) || transaction.state != "authorized")
            {
                onComplete.GetonError(Error(404, "no open transaction: " + transactionId));
                return;
            }
            transaction.state = "closed";
            onComplete.GetonSuccess(JsonMapper.ToJson(transaction));
        }

        public void CheckMarketCode(MarketCodeCallBackLib.OnComplete onComplete)
        {
            onComplete.GetMarketCode(MarketCode);
        }
    }
}
