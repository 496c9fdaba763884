using UnityEngine;

/// <summary>
/// Inspector fields of the generic buy button.
/// </summary>
public partial class BuyBtn
{
	public GameObject WaitingOb;
	public GameObject mTipWindow;
	public string IapID;
	public string ObjName;
	public string FunName;
	public string ValName;
}
