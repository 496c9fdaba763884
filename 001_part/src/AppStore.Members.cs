/// <summary>
/// The store's shared state and the purchase entry point. The phone's store answers later by
/// calling GoOnSuccess, GoOnFail, GoOnRestore or CheckNet by name on the object named objName.
/// </summary>
public partial class AppStore
{
	public static bool buying = false;
	public static int BuyID = 0;
	public static bool BuySuccess = false;
	public static bool ReStore = false;
	public static bool GoOnFail_on = false;
	public static bool CheckNet_on = false;

	public static void BuySomething (string iapId, string objName, string funName, string valName)
	{
		PhoneStore.BuySomething (iapId, objName, funName, valName);
	}
}
