/*
 * Drives a start screen in two roles chosen by Num. With Num 0 the object jitters in short bursts,
 * counts the static loading_timer up to 20 seconds, then loads the "playing" scene asynchronously
 * while a label counts from 1 to 100 percent. With Num 1 a click sets loading_timer to 20, so the
 * Num 0 instance starts loading on its next LateUpdate.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Scene_Start : MonoBehaviour
{
    /// <summary>
    /// 0 is the shaking, loading controller and 1 the skip button; other values do nothing in any
    /// method.
    /// </summary>
    public int Num;
    private Vector3 deltaPos;
    private bool Zhendong = false;
    private float timer = 0;
    private int temp = 0;
    private bool on = false;
    public UILabel label_toNext;

    void Start()
    {
        switch (Num)
        {
            case 0:
                // Integer Random.Range excludes the upper bound, so the first pause before shaking
                // lasts 0 to 4 whole seconds.
                temp = UnityEngine.Random.Range(0, 5);
                // The timer is static and outlives scene loads, so it is reset here.
                Scene_Start.loading_timer = 0;
                Application.runInBackground = true;//游戏窗口失去焦点后继续运行
                Screen.sleepTimeout = SleepTimeout.NeverSleep;//屏幕常亮
                break;
        }
    }

    void LateUpdate()
    {
        switch (Num)
        {
            case 0:
                if (Zhendong == true)
                {
                    transform.localPosition -= deltaPos;
                    deltaPos = UnityEngine.Random.insideUnitSphere / 12;
                    transform.localPosition += deltaPos;
                    // After about one second of shaking, the same timer is reused for the pause.
                    // The next block runs in the same frame, so the pause already includes this
                    // frame's deltaTime.
                    if ((timer += Time.deltaTime) >= 1)
                    {
                        timer = 0;
                        Zhendong = false;
                    }
                }
                if (Zhendong == false)
                {
                    deltaPos = Vector3.zero;
                    transform.position = new Vector3(0, 0, -10f);
                    if ((timer += Time.deltaTime) >= temp)
                    {
                        timer = 0;
                        temp = UnityEngine.Random.Range(0, 3);
                        Zhendong = true;
                    }
                }
                // Loading starts once 20 seconds have passed or a Num 1 click has set the timer to
                // 20. The on flag keeps it from starting twice.
                if ((Scene_Start.loading_timer = Scene_Start.loading_timer + Time.deltaTime) >= 20 && on == false)
                {
                    Scene_Start.loading_timer = 0;
                    on = true;
                    StartCoroutine(Loading("playing"));
                }
                break;
            case 1:
                break;
        }
    }

    public static float loading_timer = 0;
    IEnumerator Loading(string Name)
    {
        switch (Num)
        {
            case 0:
                int displayProgress = 0;
                int toProgress = 0;
                AsyncOperation op = SceneManager.LoadSceneAsync(Name);//异步读取场景
                op.allowSceneActivation = false;//阻止当加载完成自动切换
                // While allowSceneActivation is false, Unity holds progress at 0.9, so this loop
                // ends at 90 percent. The label catches up one step per frame: progress 0.45 shows
                // 1 through 45.
                while (op.progress < 0.9f)
                {
                    toProgress = (int)(op.progress * 100);
                    while (displayProgress < toProgress)
                    {
                        ++displayProgress;
                        SetLoadingPercentage(displayProgress);
                        yield return new WaitForEndOfFrame();
                    }
                    yield return null;
                }
                // Past 90 percent the label is run on to 100 before the scene is allowed to
                // activate.
                toProgress = 100;
                while (displayProgress < toProgress)
                {
                    ++displayProgress;
                    SetLoadingPercentage(displayProgress);
                    yield return new WaitForEndOfFrame();
                }
                op.allowSceneActivation = true;
                break;
        }
    }

    void SetLoadingPercentage(int m)
    {
        switch (Num)
        {
            case 0:
                label_toNext.text = "[ 读取中..." + m.ToString("0") + "% ]";
                break;
        }
    }

    void OnClick()
    {
        switch (Num)
        {
            case 1:
                Scene_Start.loading_timer = 20;
                break;
        }
    }
}
