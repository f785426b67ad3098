// Stand-in for the app store that Baby2Helper asks (outside code, a billing service: not rebuilt).
// It always answers "not owned"; only a test's own call to GrantForTest changes that.
using System.Collections.Generic;

namespace AppStore
{
    public static class Store
    {
        static readonly HashSet<string> owned = new HashSet<string>();

        /// <summary>Whether the player owns the product; the stand-in owns nothing.</summary>
        public static bool IsOwned(string appIdentifier, string sku) => owned.Contains(appIdentifier + "/" + sku);

        /// <summary>Test use only: make the store answer "owned" (true) or "not owned" again.</summary>
        public static void GrantForTest(string appIdentifier, string sku, bool own)
        {
            if (own) owned.Add(appIdentifier + "/" + sku); else owned.Remove(appIdentifier + "/" + sku);
        }
    }
}
