// Stand-in for Unibill (Outlaw Games) in-app purchasing (Unibiller, UnibillState, PurchasableItem): a plain in-process
// stand-in, no network and no store. Virtual currency balances are really kept, and saved in "unibill.txt" in
// PlayerPrefs.DataFolder when that is set (memory only when it is null), so they survive a restart. A purchase for real
// money answers unpaid (onPurchaseFailed): only a test may set Unibiller.answerPaid to make it answer paid.
using System;
using System.Collections.Generic;
using System.Globalization;
using StandIns;

public enum UnibillState
{
	SUCCESS,
	SUCCESS_WITH_ERRORS,
	CRITICAL_ERROR
}

public class PurchasableItem
{
	internal PurchasableItem(string id)
	{
		Id = id;
		// Prices come from the platform store, which is not reached: none is known.
		localizedPriceString = string.Empty;
	}

	public string Id { get; private set; }
	public string localizedPriceString { get; private set; }
}

public static class Unibiller
{
	static readonly DataFile file = new DataFile("unibill.txt");

	public static event Action<UnibillState> onBillerReady;
	public static event Action<PurchasableItem> onPurchaseComplete;
	public static event Action<PurchasableItem> onPurchaseFailed;
	public static event Action<PurchasableItem> onPurchaseCancelled;
	public static event Action<bool> onTransactionsRestored;

	// Set only by tests: a purchase for money then answers paid (onPurchaseComplete). False by default and after EngineLoop.Reset.
	public static bool answerPaid;

	static readonly Dictionary<string, decimal> balances = new Dictionary<string, decimal>();
	static readonly Dictionary<string, PurchasableItem> items = new Dictionary<string, PurchasableItem>();

	static Unibiller()
	{
		ServiceCallbacks.Resetting += () =>
		{
			onBillerReady = null;
			onPurchaseComplete = null;
			onPurchaseFailed = null;
			onPurchaseCancelled = null;
			onTransactionsRestored = null;
			answerPaid = false;
			Initialised = false;
			items.Clear();
			// The balances are read again from the data folder, as after a restart.
			balances.Clear();
			file.Forget();
		};
	}

	public static bool Initialised { get; private set; }

	public static void Initialise()
	{
		ServiceCallbacks.Later(() =>
		{
			Initialised = true;
			if (onBillerReady != null)
				onBillerReady(UnibillState.SUCCESS);
		});
	}

	public static decimal GetCurrencyBalance(string currencyIdentifier)
	{
		Load();
		decimal balance;
		return balances.TryGetValue(currencyIdentifier, out balance) ? balance : 0m;
	}

	public static void CreditBalance(string currencyIdentifier, decimal amount)
	{
		balances[currencyIdentifier] = GetCurrencyBalance(currencyIdentifier) + amount;
		Save();
	}

	// False, and nothing changes, when the balance is short.
	public static bool DebitBalance(string currencyIdentifier, decimal amount)
	{
		decimal balance = GetCurrencyBalance(currencyIdentifier);
		if (balance < amount)
			return false;
		balances[currencyIdentifier] = balance - amount;
		Save();
		return true;
	}

	public static PurchasableItem GetPurchasableItemById(string planId)
	{
		PurchasableItem item;
		if (!items.TryGetValue(planId, out item))
			items[planId] = item = new PurchasableItem(planId);
		return item;
	}

	public static void initiatePurchase(PurchasableItem purchasable, string developerPayload = "")
	{
		bool paid = answerPaid;
		ServiceCallbacks.Later(() =>
		{
			if (paid)
			{
				if (onPurchaseComplete != null)
					onPurchaseComplete(purchasable);
			}
			else if (onPurchaseFailed != null)
				onPurchaseFailed(purchasable);
		});
	}

	// Nothing was ever paid for, so nothing is restored.
	public static void restoreTransactions()
	{
		ServiceCallbacks.Later(() =>
		{
			if (onTransactionsRestored != null)
				onTransactionsRestored(true);
		});
	}

	// Reads the balances on first use and again whenever PlayerPrefs.DataFolder changes.
	static void Load()
	{
		string[] lines = file.ReadIfNew();
		if (lines == null)
			return;
		balances.Clear();
		foreach (string line in lines)
		{
			int eq = line.LastIndexOf('=');
			if (eq > 0)
				balances[line.Substring(0, eq)] = decimal.Parse(line.Substring(eq + 1), CultureInfo.InvariantCulture);
		}
	}

	static void Save()
	{
		List<string> lines = new List<string>();
		foreach (KeyValuePair<string, decimal> pair in balances)
			lines.Add(pair.Key + "=" + pair.Value.ToString(CultureInfo.InvariantCulture));
		file.Write(lines);
	}
}
