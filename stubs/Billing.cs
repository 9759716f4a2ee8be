// Stand-in for the app store's in-app billing service, which cannot be reached here: no payment is
// made, so every purchase fails as unpaid. Only a test's own call may set paysForTests.
using System;

namespace UnityEngine.Purchasing
{
    public static class BillingService
    {
        public static bool paysForTests;

        public static void Purchase(string productId, Action<string> purchased, Action<string, string> failed)
        {
            Console.WriteLine("Billing: purchase of " + productId + " asked");
            if (paysForTests)
                purchased(productId);
            else
                failed(productId, "unpaid");
        }
    }
}
