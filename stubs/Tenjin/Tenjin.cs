// Stand-in for the Tenjin SDK (Tenjin, BaseTenjin): every call is written to the console.
using System;

public static class Tenjin
{
    /// <summary>
    /// apiKey is ignored here; the SDK sends it to identify the app.
    /// </summary>
    public static BaseTenjin getInstance(string apiKey)
    {
        return new BaseTenjin();
    }
}

public class BaseTenjin
{
    public void OptIn()
    {
        log("OptIn");
    }

    public void OptOut()
    {
        log("OptOut");
    }

    public void Connect()
    {
        log("Connect");
    }

    public void Transaction(string productId, string currencyCode, int quantity, double unitPrice, string transactionId, string receipt, string signature)
    {
        log($"Transaction {productId} {currencyCode} {quantity} {unitPrice} {transactionId}");
    }

    static void log(string message)
    {
        Console.WriteLine("[Tenjin] " + message);
    }
}
