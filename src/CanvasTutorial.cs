using UnityEngine.SceneManagement;
using UnityEngine;

public class CanvasTutorial : MonoBehaviour
{
    //　データにアクセスするのに必要
    public GameObject saveData;

    /// <summary>
    /// Play counts above 12 load no tutorial.
    /// </summary>
    private void Start()
    {
        //　タイトルから出発した場合
        if (SaveDataManager.saveData.scenePrev == "Title")
        {
            //　どのチュートリアルを始めればいいのかチェック
            int num = SaveDataManager.saveData.tutorialNum;

            // The stored step is formatted as two digits, so step 3 loads "GameManagerTutorial03";
            // a missing prefab makes Resources.Load return null.
            Instantiate(Resources.Load(
                "Prefabs/Tutorial/GameManagerTutorial" + num.ToString("00")));
        }
        //　本番から出発してきた場合
        else
        {
            // 現在の本番回数を取得
            int num = SaveDataManager.saveData.countPlay;

            //　12回目までチュートリアルを出す
            if (num <= 12) Instantiate(Resources.Load(
                "Prefabs/Tutorial/GameManagerTutorial" + num.ToString("00")));
        }
    }

    /// <summary>
    /// チュートリアルスキップを押したとき色々決める
    /// </summary>
    public void SkipTutorial()
    {
        // Any value other than "StageSelect" or "Title" leaves the save data unchanged and stays
        // on this screen.
        string prev = SaveDataManager.saveData.scenePrev;

        //　本番から出発した場合は本番にもどるように
        if (prev == "StageSelect")
        {
            // "TutorialPlay"は続きから遊ぶでは遊ばないようにするため
            SaveDataManager.saveData.scenePrev = "TutorialPlay";
            // Progress is written before the scene load so the changed scene values survive even
            // if the app closes during loading.
            SaveDataManager.saveData.sceneCur = "StageBattle";
            SaveDataManager.WriteSaveData();
            SceneManager.LoadScene("StageBattle");
        }
        //　タイトルから出発した場合
        else if (prev == "Title")
        {
            // "TutorialPlay"は続きから遊ぶでは遊ばないようにするため
            SaveDataManager.saveData.scenePrev = "TutorialPlay";
            SaveDataManager.saveData.sceneCur = "Title";
            SaveDataManager.WriteSaveData();
            SceneManager.LoadScene("Title");
        }
    }
}
