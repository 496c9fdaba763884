/*
 * Reads the saved music setting into Game.Set_music at start. About once per second it then mutes
 * this object's AudioSource when the setting is 1 and unmutes it when 0; other values leave mute
 * as it is.
 */
using UnityEngine;

public class Set_Music : MonoBehaviour {
    private float ReTurnCD = 1;

    void Start()
    {
        //读取音效
        Game.Set_music = PlayerPrefs.GetInt("Set_music", 0);
    }

    void Update()
    {
        if (GetComponent<AudioSource>() != null)
        {
            if ((ReTurnCD += Time.deltaTime) >= 1 * Time.timeScale)
            {
                ReTurnCD = 0;
                switch (Game.Set_music)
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
