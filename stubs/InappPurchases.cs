// Stand-in for the store's billing, which is not here: nothing is ever paid, so every bundle flag
// stays false unless a test's own line sets it.
public class InappPurchases
{
	public static bool inapp_bundle1;
	public static bool inapp_bundle2;
	public static bool inapp_bundle3;
}
