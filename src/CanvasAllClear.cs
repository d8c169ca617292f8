/*
 * Shows the all-clear tally: a loop label, the life and bomb bonus lines, and a total of saved
 * scores plus those bonuses. Start then updates and writes the save, either preparing loop two or
 * recording the loop-two best. Later fixed steps play the clear sound and then move on to the next
 * scene.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CanvasAllClear : MonoBehaviourEx
{
    public GameObject textLoogNum;
    public GameObject textLifeRemain;
    public GameObject textLifeMax;
    public GameObject textBombRemain;
    public GameObject textBombMax;
    public GameObject textTotalScore;

    private void Start()
    {
        SaitamaUtil.RegisterGameObject(this.gameObject);

        // Stages up to 153 count as loop one; anything higher is labelled loop two.
        if (SaveDataManager.saveData.currentStage <= 153)
        {
            textLoogNum.GetComponent<TextMeshProUGUI>().text = "Loop1";
        }
        else
        {
            textLoogNum.GetComponent<TextMeshProUGUI>().text = "Loop2";
        }
        textLifeRemain.GetComponent<TextMeshProUGUI>().text = "Life Remain  " + SaveDataManager.saveData.playerLife.ToString() + " x 20,000";
        textLifeMax.GetComponent<TextMeshProUGUI>().text = "Life Max     " + SaveDataManager.saveData.playerLifeBonus.ToString() + " x 10,000";
        textBombRemain.GetComponent<TextMeshProUGUI>().text = "Bomb Remain  " + SaveDataManager.saveData.playerBomb.ToString() + " x  6,000";
        textBombMax.GetComponent<TextMeshProUGUI>().text = "Bomb Max     " + SaveDataManager.saveData.playerBombBonus.ToString() + " x  3,000";

        // Example: 3 lives, 5 max, 2 bombs, 4 max gives 60,000 + 50,000 + 12,000 + 12,000 added to
        // the total.
        int totalScore = SaveDataManager.saveData.scoreCurrent + SaveDataManager.saveData.scorePrev
            + SaveDataManager.saveData.playerLife * 20000 + SaveDataManager.saveData.playerLifeBonus * 10000
            + SaveDataManager.saveData.playerBomb * 6000 + SaveDataManager.saveData.playerBombBonus * 3000;

        // The "#,0" format groups digits, so 1234567 shows as 1,234,567 under a comma-grouping
        // culture.
        textTotalScore.GetComponent<TextMeshProUGUI>().text =  totalScore.ToString("#,0");

        // Ending loop one moves the save to stage 210 with fresh life, bomb and temporary data,
        // and carries totalScore in scorePrev so loop two's total builds on it.
        if (SaveDataManager.saveData.currentStage <= 153)
        {
            SaveDataManager.saveData.currentStage = 210;
            SaitamaUtilSaveDataManage.ResetLifeBombMisc();
            SaitamaUtilSaveDataManage.ResetAllTemporaryData();
            SaveDataManager.saveData.maxScoreLoop01 = System.Math.Max(SaveDataManager.saveData.maxScoreLoop01, totalScore);
            SaveDataManager.saveData.scorePrev = totalScore;
            SaveDataManager.saveData.typeBattleMode = SaveData.TYPE_BATTLE_MODE.ARCADE;
            SaveDataManager.saveData.sceneCur = "StageBattle";
            SaveDataManager.WriteSaveData();
        }
        else
        {
            // Loop two only raises the stored best; nothing else in the save changes here.
            SaveDataManager.saveData.maxScoreLoop02 = System.Math.Max(SaveDataManager.saveData.maxScoreLoop02, totalScore);
            SaveDataManager.WriteSaveData();
        }
    }

    public override void StgFixedUpdate()
    {
        // Plays the clear sound once, on the fifth fixed step.
        if (stgFrameCount == 5) GameManagerAudio.PlayClear();
        
        // Leaves after 900 fixed steps or on any step where the left mouse button is held;
        // currentStage was already rewritten by Start.
        if (stgFrameCount == 900 || Input.GetMouseButton(0))
        {
            // Stage 210 set at the end of loop one falls below 260, so loop two continues into
            // battle; loop two's all-clear (260 or 261) returns to Title.
            if (SaveDataManager.saveData.currentStage < 260)
            {
                GameManagerLoadAds.ShowAdLoadScene("StageBattle");
            }
            else
            {
                GameManagerLoadAds.ShowAdLoadScene("Title");
            }
        }
    }
}
