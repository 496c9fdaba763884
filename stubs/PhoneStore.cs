// Stand-in for the phone's app store (the in-app billing service behind AppStore.BuySomething): it
// takes a purchase and answers on a later frame, as the native store does, by calling a method by
// name on the object named objName: GoOnFail (unpaid) unless a test has set NextPaid, then GoOnSuccess.
using UnityEngine;

public static class PhoneStore
{
	// Set only by a test: the next purchase is answered paid. Each purchase clears it.
	public static bool NextPaid { get; set; }

	public static void BuySomething(string iapId, string objName, string funName, string valName)
	{
		PhoneStoreAnswer answer = new GameObject("PhoneStore").AddComponent<PhoneStoreAnswer>();
		answer.objName = objName;
		answer.method = NextPaid ? "GoOnSuccess" : "GoOnFail";
		NextPaid = false;
	}
}

// The pending answer: delivered in its first Update, which comes on a frame after the purchase.
public class PhoneStoreAnswer : MonoBehaviour
{
	internal string objName, method;

	void Update()
	{
		GameObject target = Host.Find(objName);
		if (target != null)
			Host.SendMessage(target, method);
		Destroy(gameObject);
	}
}
