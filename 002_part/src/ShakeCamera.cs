/*
 * Reacts to static flags set elsewhere. While Zhendong is true the object jitters randomly for
 * about one second, then rests at local (0,0,-10) except in scene 9. While Power_on is true
 * Power_di is shown for about one second, then hidden. The timers are static and shared by all
 * instances.
 */
using UnityEngine;

public class ShakeCamera : MonoBehaviour
{
    public static bool Zhendong = false;
    private Vector3 deltaPos;
    public UnityEngine.GameObject Power_di;
    public static bool Power_on = false;
    public static float Power_on_timer = 0;
    public static float Zhendong_timer = 0;

    void LateUpdate()
    {
        if (Zhendong == true)
        {
            transform.localPosition -= deltaPos;
            // The previous offset is removed before a new one is added, so the jitter stays
            // centred with each offset within 1/12 unit of the base.
            deltaPos = UnityEngine.Random.insideUnitSphere / 12;
            transform.localPosition += deltaPos;
            if ((Zhendong_timer = Zhendong_timer + Time.deltaTime) >= 1)
            {
                Zhendong_timer = 0;
                Zhendong = false;
            }
        }
        if (Zhendong == false)
        {
            deltaPos = Vector3.zero;
            if (Game.Scene_Num != 9)
            {
                transform.localPosition = new Vector3(0, 0, -10);
            }
        }
        if (Power_on == true)
        {
            Power_di.SetActive(true);
            if ((Power_on_timer = Power_on_timer + Time.deltaTime) >= 1)
            {
                Power_on_timer = 0;
                Power_on = false;
            }
        }
        if (Power_on == false)
        {
            Power_di.SetActive(false);
        }
    }
}
