/*
 * Runs the arcade menu's two loop cards. Start fills each card's high-score label from the save
 * data. A first tap on a card swaps in its highlighted sprite and makes FixedUpdate pulse it. A
 * second tap on the same card writes the stage code and battle settings, saves, and hands off to
 * the battle scene. selectedCard and counterScale are the state shared between taps and the pulse
 * loop.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class CanvasMenuArcade : MonoBehaviour {
	public GameObject saveData;

	public GameObject stageCard01;
	public GameObject stageCard02;

	public GameObject informationScore01;
	public GameObject informationScore02;

	private enum SELECTED_CARD {
		NULL = 0,
		LOOP1,
		LOOP2,
	}

	private SELECTED_CARD selectedCard;

	private int counterScale = 0;

	void Start() {
		int tempScore01 = SaveDataManager.saveData.maxScoreLoop01;
		int tempScore02 = SaveDataManager.saveData.maxScoreLoop02;

		// The "0,0,0,0" format groups digits with the culture's separator (1234567 becomes
		// "1,234,567" in English cultures), and PadLeft right-aligns the number in 15 characters.
		informationScore01.GetComponent<TextMeshProUGUI> ().text = "HiScore:" + tempScore01.ToString("0,0,0,0").PadLeft(15, ' ');
		informationScore02.GetComponent<TextMeshProUGUI> ().text = "HiScore:" + tempScore02.ToString("0,0,0,0").PadLeft(15, ' ');

		int progress = SaveDataManager.saveData.progressArcade;
	}

	void FixedUpdate() {
		counterScale++;

		switch (selectedCard) {
		case SELECTED_CARD.LOOP1:
			// Scale swings between 1.00 and 1.04 with a 60-tick period. A selection sets
			// counterScale to 30, so the first tick gives cos(31π/30) ≈ -0.99 and the card starts
			// near its reset scale of 1 with no jump.
			stageCard01.transform.localScale = Vector3.one * (1.02f + Mathf.Cos(counterScale * Mathf.PI / 30) * 0.02f);
			break;
		case SELECTED_CARD.LOOP2:
			stageCard02.transform.localScale = Vector3.one * (1.02f + Mathf.Cos(counterScale * Mathf.PI / 30) * 0.02f);
			break;
		}
	}

	public void TriggerCardSelect(string card) {
		switch (card) {
		case "Loop01":
			// A second tap on the already selected card starts loop 1 at stage code 110; any other
			// tap resets both cards and selects this one.
			if (selectedCard == SELECTED_CARD.LOOP1) {
				SaveDataManager.saveData.currentStage = 110;
				this.GoNextScene ();
			} else {
				this.ResetAllCard ();
				stageCard01.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Menu/StageImageArcade02");
				selectedCard = SELECTED_CARD.LOOP1;
				counterScale = 30;
			}
			break;
		case "Loop02":
			if (selectedCard == SELECTED_CARD.LOOP2) {
				SaveDataManager.saveData.currentStage = 210;
				this.GoNextScene ();
			} else {
				this.ResetAllCard ();
				stageCard02.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Menu/StageImageArcade04");
				selectedCard = SELECTED_CARD.LOOP2;
				counterScale = 30;
			}
			break;
		default:
			// Unknown card names leave the selection and visuals untouched.
			return;
		}
	}

	private void ResetAllCard() {
		stageCard01.transform.localScale = Vector3.one;
		stageCard02.transform.localScale = Vector3.one;
		stageCard01.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Menu/StageImageArcade01");
		stageCard02.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Menu/StageImageArcade03");
	}

	private void GoNextScene() {
		// currentStage was set just before this call, in TriggerCardSelect.
		SaveDataManager.saveData.startStage = SaveDataManager.saveData.currentStage;
		SaitamaUtilSaveDataManage.ResetLifeBombMisc ();
		SaitamaUtilSaveDataManage.ResetAllTemporaryData ();
		SaveDataManager.saveData.typeBattleMode = SaveData.TYPE_BATTLE_MODE.ARCADE;
		SaveDataManager.saveData.typePartner = SaveData.TYPE_PARTNER.SCORE;
		SaveDataManager.saveData.scenePrev = "StageSelect";
		SaveDataManager.saveData.sceneCur = "StageBattle";
		if (SaveDataManager.saveData.currentStage == 210) {//このステージは接続必須（ストーリーから引き継ぐ特殊武器のカウントが無くなるため。）
			SaveDataManager.saveData.scorePrev = SaveDataManager.saveData.maxScoreLoop01;
		}
		// Settings are written before the scene is handed to ShowAdLoadScene, so they are
		// persisted before the scene changes.
		SaveDataManager.WriteSaveData();		
		GameManagerLoadAds.ShowAdLoadScene("StageBattle");
	}
}
