// Stand-in for the OUYA store's OuyaSDK (a billing service that can't be had here). It answers
// unpaid: every purchase request gets the listener's failure result, unless a test's own call to
// AnswerNextPurchasePaid makes the next one succeed.
using System;

public class OuyaSDK
{
	public class Product
	{
	}

	public class Purchasable
	{
		public string productId;
	}

	public interface IRequestPurchaseListener
	{
		void RequestPurchaseOnSuccess(Product product);
		void RequestPurchaseOnFailure(int errorCode, string errorMessage);
		void RequestPurchaseOnCancel();
	}

	static IRequestPurchaseListener listener;
	static bool answerPaid;

	public static void registerRequestPurchaseListener(IRequestPurchaseListener purchaseListener)
	{
		listener = purchaseListener;
	}

	public static void AnswerNextPurchasePaid()
	{
		answerPaid = true;
	}

	public static void requestPurchase(Purchasable purchasable)
	{
		Console.WriteLine("Store purchase requested: " + purchasable.productId);
		if (answerPaid)
		{
			answerPaid = false;
			listener.RequestPurchaseOnSuccess(new Product());
		}
		else
		{
			listener.RequestPurchaseOnFailure(1, "not paid");
		}
	}
}
