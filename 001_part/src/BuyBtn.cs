/*
 * On click, spawns WaitingOb, moves mTipWindow out to x 3000, then starts a purchase.
 */
using UnityEngine;

public partial class BuyBtn : MonoBehaviour
{
    private void OnClick()
    {
        Instantiate(WaitingOb);
        mTipWindow.transform.position = new Vector3(3000, 0, 0);
        AppStore.BuySomething(IapID, ObjName, FunName, ValName);
    }
}
