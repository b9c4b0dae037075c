// Stand-in for the app store's billing (not rebuilt). It answers unpaid: a purchase fails and
// nothing is restored. Only a test's own call (MarkBought, internal to the tests) marks a product
// as bought.
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
    public static class IAPStore
    {
        internal static readonly HashSet<string> bought = new HashSet<string>();

        public static bool Buy(string productId) => bought.Contains(productId);

        public static IEnumerable<string> Restore() => bought;

        internal static void MarkBought(string productId) => bought.Add(productId);
    }
}
