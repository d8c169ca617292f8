/*
 * Shows a video ad through Unity's Monetization API once play time passes a threshold, either on
 * the title screen or in place of a direct scene load. isLoaded blocks a second request while one
 * is pending. Each path clears it on timeout, when no content comes back, or when the ad finishes.
 * Coroutines run on the instance stored in Start, so the static entry points need Start to have
 * run. After an ad finishes, the relevant play-time total is reset to 0 and saved.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Monetization;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManagerLoadAds : MonoBehaviour
{
    static GameManagerLoadAds instance;
    static bool testMode = false;

    static string gameId = "YOUR_UNITY_ADS_GAME_ID";
    static string placementId = "video";
    static string sceneNext;

    static bool isLoaded = false;

    void Start()
    {
        Monetization.Initialize(gameId, testMode);
        isLoaded = false;
        instance = GetComponent<GameManagerLoadAds>();
    }

    public static void ShowAdTitle()
    {
        if (isLoaded)
        {
            return;
        }

        // The threshold is 36000 ticks of playTimeTitle, which the auto-save adds 300 at a time.
        if (SaveDataManager.saveData.playTimeTitle >= 36000)
        {
            Debug.Log("load ads");
            isLoaded = true;
            instance.StartCoroutine(ShowAdWhenReady());
        }
    }

    static IEnumerator ShowAdWhenReady()
    {
        int countRetry = 0;
        // Polls once per second. After the fifth try it clears isLoaded and leaves the loop, then
        // goes on to request the placement content.
        while (!Monetization.IsReady(placementId))
        {
            yield return new WaitForSeconds(1);
            countRetry++;

            if (countRetry >= 5)
            {
                isLoaded = false;
                break;
            }
        }

        ShowAdPlacementContent ad = null;
        ad = Monetization.GetPlacementContent(placementId) as ShowAdPlacementContent;

        if (ad != null)
        {
            // The cast picks the callback delegate overload of Show.
            ad.Show((ShowAdFinishCallback)AdFinished);

        }
        else
        {
            isLoaded = false;
        }
    }

    //広告を終えたら自分でリセットする。
    static void AdFinished(ShowResult result)
    {
        isLoaded = false;
        // The title total is zeroed on any ShowResult, so another ad needs the full 36000 ticks
        // again.
        SaveDataManager.saveData.playTimeTitle = 0;
        SaitamaUtilSaveDataManage.UpdateSaveDataTitleAutoSave();
    }

    public static void ShowAdLoadScene(string scene)
    {
        if (isLoaded)
        {
            return;
        }

        sceneNext = scene;

        // At or below 18000 battle ticks, no ad is shown and the scene loads straight away.
        if (SaveDataManager.saveData.playTimeBattle <= 18000)
        {
            isLoaded = false;
            SceneManager.LoadScene(sceneNext);
            return;
        }

        isLoaded = true;

        instance.StartCoroutine(ShowAdWhenReadyLoadScene());

    }

    static IEnumerator ShowAdWhenReadyLoadScene()
    {
        int countRetry = 0;

        // Polls every 0.25 s. On the fifth retry, if the ad is still not ready, LoadScene is called
        // once and the wait ends.
        while (!Monetization.IsReady(placementId))
        {
            yield return new WaitForSeconds(0.25f);
            countRetry++;

            if (countRetry >= 5)
            {
                isLoaded = false;
                SceneManager.LoadScene(sceneNext);
                yield break;
            }
        }

        ShowAdPlacementContent ad = null;
        ad = Monetization.GetPlacementContent(placementId) as ShowAdPlacementContent;

        if (ad != null)
        {
            ad.Show((ShowAdFinishCallback)AdFinishedLoadScene);

        }
        else
        {
            isLoaded = false;
            SceneManager.LoadScene(sceneNext);
        }
    }

    static void AdFinishedLoadScene(ShowResult result)
    {
        isLoaded = false;
        // The battle total is reset and saved through the stage routine, whatever the ShowResult
        // was.
        SaveDataManager.saveData.playTimeBattle = 0;
        SaitamaUtilSaveDataManage.UpdateSaveDataStageAutoSave();
        // The next scene loads here, in the timeout path, or when no ad content is returned.
        SceneManager.LoadScene(sceneNext);
    }


}
