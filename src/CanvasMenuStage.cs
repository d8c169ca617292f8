/*
 * Runs the stage-select screen. Start writes a high-score and rank line for every stage with a
 * nonzero saved best. TriggerCardSelect turns a button name into a stage code in the save data. It
 * then either sends the camera to the partner screen or, for the 2xx codes, sets up the battle
 * itself and leaves the menu. A stage code is the two-digit stage number times ten plus a variant
 * index, so Button15C becomes 152.
 */
using UnityEngine;

public class CanvasMenuStage : MonoBehaviour {

	public GameObject menuManager;
	public GameObject InformationScore11;
	public GameObject InformationScore12;
	public GameObject InformationScore13;
	public GameObject InformationScore14;
	public GameObject InformationScore15;
	public GameObject InformationScore21;
	public GameObject InformationScore22;
	public GameObject InformationScore23;
	public GameObject InformationScore24;
	public GameObject InformationScore25;
	public GameObject InformationScore26;


	void Start () {
		SaveData saveData = SaveDataManager.saveData;

		// A zero best score counts as not played, and the label keeps whatever text the scene gave
		// it.
		if (saveData.maxScore11 != 0) {
			// Each block calls SetStageSpecificParamRankBourder with the stage's base code (110
			// for stage 11, 260 for stage 26) just before ranking that stage's score. Keep each
			// pair together and in this order when adding a stage.
			SaitamaUtilStageResult.SetStageSpecificParamRankBourder (110);
			string tempRank = SaitamaUtilStageResult.GetStageSelectRankText (saveData.maxScore11);
			// Grouped digits are right-aligned in 15 characters, followed by the rank text in
			// parentheses.
			InformationScore11.GetComponent<TMPro.TextMeshProUGUI> ().text = 
				"HiScore:" + saveData.maxScore11.ToString("0,0,0,0").PadLeft(15, ' ') + " (Rank:" + tempRank + ")";
		}
		if (saveData.maxScore12 != 0) {
			SaitamaUtilStageResult.SetStageSpecificParamRankBourder (120);
			string tempRank = SaitamaUtilStageResult.GetStageSelectRankText (saveData.maxScore12);
			InformationScore12.GetComponent<TMPro.TextMeshProUGUI> ().text = 
				"HiScore:" + saveData.maxScore12.ToString("0,0,0,0").PadLeft(15, ' ') + " (Rank:" + tempRank + ")";
		}
		if (saveData.maxScore13 != 0) {
			SaitamaUtilStageResult.SetStageSpecificParamRankBourder (130);
			string tempRank = SaitamaUtilStageResult.GetStageSelectRankText (saveData.maxScore13);
			InformationScore13.GetComponent<TMPro.TextMeshProUGUI> ().text = 
				"HiScore:" + saveData.maxScore13.ToString("0,0,0,0").PadLeft(15, ' ') + " (Rank:" + tempRank + ")";
		}
		if (saveData.maxScore14 != 0) {
			SaitamaUtilStageResult.SetStageSpecificParamRankBourder (140);
			string tempRank = SaitamaUtilStageResult.GetStageSelectRankText (saveData.maxScore14);
			InformationScore14.GetComponent<TMPro.TextMeshProUGUI> ().text = 
				"HiScore:" + saveData.maxScore14.ToString ("0,0,0,0").PadLeft (15, ' ') + " (Rank:" + tempRank + ")";
		}
		if (saveData.maxScore15 != 0) {
			SaitamaUtilStageResult.SetStageSpecificParamRankBourder (150);
			string tempRank = SaitamaUtilStageResult.GetStageSelectRankText (saveData.maxScore15);
			InformationScore15.GetComponent<TMPro.TextMeshProUGUI> ().text = 
				"HiScore:" + saveData.maxScore15.ToString ("0,0,0,0").PadLeft (15, ' ') + " (Rank:" + tempRank + ")";
		}
		// The second group's labels follow the same pattern, with codes 210 to 260.
		if (saveData.maxScore21 != 0) {
			SaitamaUtilStageResult.SetStageSpecificParamRankBourder (210);
			string tempRank = SaitamaUtilStageResult.GetStageSelectRankText (saveData.maxScore21);
			InformationScore21.GetComponent<TMPro.TextMeshProUGUI> ().text = 
				"HiScore:" + saveData.maxScore21.ToString ("0,0,0,0").PadLeft (15, ' ') + " (Rank:" + tempRank + ")";
		}
		if (saveData.maxScore22 != 0) {
			SaitamaUtilStageResult.SetStageSpecificParamRankBourder (220);
			string tempRank = SaitamaUtilStageResult.GetStageSelectRankText (saveData.maxScore22);
			InformationScore22.GetComponent<TMPro.TextMeshProUGUI> ().text = 
				"HiScore:" + saveData.maxScore22.ToString ("0,0,0,0").PadLeft (15, ' ') + " (Rank:" + tempRank + ")";
		}
		if (saveData.maxScore23 != 0) {
			SaitamaUtilStageResult.SetStageSpecificParamRankBourder (230);
			string tempRank = SaitamaUtilStageResult.GetStageSelectRankText (saveData.maxScore23);
			InformationScore23.GetComponent<TMPro.TextMeshProUGUI> ().text = 
				"HiScore:" + saveData.maxScore23.ToString ("0,0,0,0").PadLeft (15, ' ') + " (Rank:" + tempRank + ")";
		}
		if (saveData.maxScore24 != 0) {
			SaitamaUtilStageResult.SetStageSpecificParamRankBourder (240);
			string tempRank = SaitamaUtilStageResult.GetStageSelectRankText (saveData.maxScore24);
			InformationScore24.GetComponent<TMPro.TextMeshProUGUI> ().text = 
				"HiScore:" + saveData.maxScore24.ToString ("0,0,0,0").PadLeft (15, ' ') + " (Rank:" + tempRank + ")";
		}
		if (saveData.maxScore25 != 0) {
			SaitamaUtilStageResult.SetStageSpecificParamRankBourder (250);
			string tempRank = SaitamaUtilStageResult.GetStageSelectRankText (saveData.maxScore25);
			InformationScore25.GetComponent<TMPro.TextMeshProUGUI> ().text = 
				"HiScore:" + saveData.maxScore25.ToString ("0,0,0,0").PadLeft (15, ' ') + " (Rank:" + tempRank + ")";
		}
		if (saveData.maxScore26 != 0) {
			SaitamaUtilStageResult.SetStageSpecificParamRankBourder (260);
			string tempRank = SaitamaUtilStageResult.GetStageSelectRankText (saveData.maxScore26);
			InformationScore26.GetComponent<TMPro.TextMeshProUGUI> ().text = 
				"HiScore:" + saveData.maxScore26.ToString ("0,0,0,0").PadLeft (15, ' ') + " (Rank:" + tempRank + ")";
		}

    }
	    
	public void TriggerCardSelect(string card) {
        // A name matching no case leaves currentStage at its previous value, and the sound and
        // routing below still run with it.
        switch (card) {
		// A variants are base codes ending in 0; B, C and D add 1, 2 and 3.
		case "Button11A":
			SaveDataManager.saveData.currentStage = 110;
			break;
		case "Button11B":
			SaveDataManager.saveData.currentStage = 111;
			break;
		case "Button12A":
			SaveDataManager.saveData.currentStage = 120;
			break;
		case "Button12B":
			SaveDataManager.saveData.currentStage = 121;
			break;
		case "Button13A":
			SaveDataManager.saveData.currentStage = 130;
			break;
		case "Button13B":
			SaveDataManager.saveData.currentStage = 131;
			break;
		case "Button14A":
			SaveDataManager.saveData.currentStage = 140;
			break;
		case "Button14B":
			SaveDataManager.saveData.currentStage = 141;
			break;
		case "Button15A":
			SaveDataManager.saveData.currentStage = 150;
			break;
		case "Button15B":
			SaveDataManager.saveData.currentStage = 151;
			break;
		case "Button15C":
			SaveDataManager.saveData.currentStage = 152;
			break;
		case "Button15D":
			SaveDataManager.saveData.currentStage = 153;
			break;
		case "Button21A":
			SaveDataManager.saveData.currentStage = 210;
			break;
		case "Button21B":
			SaveDataManager.saveData.currentStage = 211;
			break;
		case "Button22A":
			SaveDataManager.saveData.currentStage = 220;
			break;
		case "Button22B":
			SaveDataManager.saveData.currentStage = 221;
			break;
		case "Button23A":
			SaveDataManager.saveData.currentStage = 230;
			break;
		case "Button23B":
			SaveDataManager.saveData.currentStage = 231;
			break;
		case "Button24A":
			SaveDataManager.saveData.currentStage = 240;
			break;
		case "Button24B":
			SaveDataManager.saveData.currentStage = 241;
			break;
		case "Button24C":
			SaveDataManager.saveData.currentStage = 242;
			break;
		case "Button25A":
			SaveDataManager.saveData.currentStage = 250;
			break;
		case "Button25B":
			SaveDataManager.saveData.currentStage = 251;
			break;
		case "Button25C":
			SaveDataManager.saveData.currentStage = 252;
			break;
		case "Button25D":
			SaveDataManager.saveData.currentStage = 253;
			break;
		case "Button26A":
			SaveDataManager.saveData.currentStage = 260;
			break;
		case "Button26B":
			SaveDataManager.saveData.currentStage = 261;
			break;
		}
        GameManagerSe.SoundDecision10();
        // 153 is the highest first-group code, so every 1xx code goes to the partner screen and
        // every 2xx code takes the else branch; for example, 210 skips partner choice.
        if (SaveDataManager.saveData.currentStage <= 153) {//ボスがいないステージは、パートナー選択して進む
			// Only the camera moves here; CanvasMenuPartner later copies currentStage into
			// startStage and loads the next scene.
			menuManager.GetComponent<CanvasMenuManager>().moveType = CanvasMenuManager.MOVE_TYPE.GO_PARTNER;
		}
		else {//ボスがいるステージは、パートナー選択画面を経由しないで、スコアパートナーで固定して進む。
			// This branch does on its own what CanvasMenuPartner.GoNextScene does after a partner
			// is chosen, with the partner fixed to SCORE.
			SaveDataManager.saveData.startStage = SaveDataManager.saveData.currentStage;
			SaveDataManager.saveData.typePartner = SaveData.TYPE_PARTNER.SCORE;
			SaitamaUtilSaveDataManage.ResetLifeBombMisc ();
			SaitamaUtilSaveDataManage.ResetAllTemporaryData ();
			SaveDataManager.saveData.typeBattleMode = SaveData.TYPE_BATTLE_MODE.STAGE;
			// Read fresh from the save data on each tap, unlike the partner screen's Start
			// snapshot.
			int countPlay = SaveDataManager.saveData.countPlay;

			// Counts 0 to 9 are raised by one and routed through TutorialPlay; from 10 on, play
			// goes straight to StageBattle and the count is no longer raised.
			if (countPlay <= 9) {
				SaveDataManager.saveData.countPlay++;
				SaveDataManager.saveData.scenePrev = "StageSelect";
				SaveDataManager.saveData.sceneCur  = "TutorialPlay";
				// Written before the scene hand-off, so the new stage, mode and count are
				// persisted.
				SaveDataManager.WriteSaveData();
				GameManagerLoadAds.ShowAdLoadScene("TutorialPlay");
			}
			else {
				SaveDataManager.saveData.scenePrev = "StageSelect";
				SaveDataManager.saveData.sceneCur  = "StageBattle";
				SaveDataManager.WriteSaveData();
				GameManagerLoadAds.ShowAdLoadScene("StageBattle");
			}
		}
	}
}
