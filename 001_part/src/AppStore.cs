/*
 * Handles purchase results: every handler first destroys the active object named
 * paymoneywaittingmask(Clone), if there is one. Four of the five then record the result by raising
 * a flag (BuySuccess, ReStore, GoOnFail_on or CheckNet_on) and clear the static buying field,
 * which gates new purchases.
 */
using System;
using UnityEngine;

public partial class AppStore : MonoBehaviour
{
	/// <summary>
	/// Unlike the other handlers, this one leaves buying and all result flags untouched.
	/// </summary>
	private void GoOn()
    {
        GameObject obj = null;
        // Find returns null when no active object has this name, so the destroy step is then
        // skipped.
        obj = GameObject.Find("paymoneywaittingmask(Clone)");
        if (obj != null)
        {
            UnityEngine.Object.Destroy(obj);
        }
    }

    private void GoOnSuccess()
    {
        GameObject obj = null;
        obj = GameObject.Find("paymoneywaittingmask(Clone)");
        if (obj != null)
        {
            UnityEngine.Object.Destroy(obj);
        }
        BuySuccess = true;
        buying = false;
    }

    private void GoOnFail()
    {
        GameObject obj = null;
        obj = GameObject.Find("paymoneywaittingmask(Clone)");
        if (obj != null)
        {
            UnityEngine.Object.Destroy(obj);
        }
        buying = false;
        GoOnFail_on = true;
    }

    private void GoOnRestore()
    {
        GameObject obj = null;
        obj = GameObject.Find("paymoneywaittingmask(Clone)");
        if (obj != null)
        {
            UnityEngine.Object.Destroy(obj);
        }
        ReStore = true;
        buying = false;
    }

    private void CheckNet()
    {
        GameObject obj = null;
        obj = GameObject.Find("paymoneywaittingmask(Clone)");
        if (obj != null)
        {
            UnityEngine.Object.Destroy(obj);
        }
        buying = false;
        CheckNet_on = true;
    }
}
