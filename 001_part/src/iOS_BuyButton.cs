/*
 * Starts one of six fixed purchases chosen by Num, but only while no purchase is in progress. It
 * then records Num in AppStore.BuyID and marks buying.
 */
using UnityEngine;

public partial class iOS_BuyButton : MonoBehaviour
{
	void OnClick()
	{
        if (AppStore.buying == false)
        {
            // A Num outside 0 to 5 matches no case, yet BuyID and buying are still set below.
            switch (Num)
            {
                case 0:
                    AppStore.BuySomething("DKsoul_vip24", "AppStore", "30R", "864000");
                    break;
                case 1:
                    AppStore.BuySomething("DKsoul_1", "AppStore", "6R", "6000");
                    break;
                case 2:
                    AppStore.BuySomething("DKsoul_2", "AppStore", "18R", "20000");
                    break;
                case 3:
                    AppStore.BuySomething("DKsoul_3", "AppStore", "68R", "85000");
                    break;
                case 4:
                    AppStore.BuySomething("DKsoul_4", "AppStore", "288R", "375000");
                    break;
                case 5:
                    AppStore.BuySomething("DKsoul_5", "AppStore", "648R", "998000");
                    break;
            }
            AppStore.BuyID = Num;
            // Setting buying here ignores further clicks until an AppStore result handler clears
            // it.
            AppStore.buying = true;
        }
	}
}
