/*
 * Keeps this object's AudioSource mute state in step with Game.Set_sound, once at start and then
 * about once per second. 1 mutes, 0 unmutes and other values change nothing.
 */
using UnityEngine;

public class Set_Sound : MonoBehaviour
{
    private float ReTurnCD = 1;

    void Start()
    {
        if (GetComponent<AudioSource>() != null)
        {
            switch (Game.Set_sound)
            {
                case 0:
                    GetComponent<AudioSource>().mute = false;
                    break;
                case 1:
                    GetComponent<AudioSource>().mute = true;
                    break;
            }
        }
    }

    void Update()
    {
        if (GetComponent<AudioSource>() != null)
        {
            // deltaTime and the threshold both scale with timeScale, so the check runs about once
            // per real second. At timeScale 0 both are 0, and it runs every frame.
            if ((ReTurnCD += Time.deltaTime) >= 1 * Time.timeScale)
            {
                ReTurnCD = 0;
                switch (Game.Set_sound)
                {
                    case 0:
                        GetComponent<AudioSource>().mute = false;
                        break;
                    case 1:
                        GetComponent<AudioSource>().mute = true;
                        break;
                }
            }
        }
    }
}
