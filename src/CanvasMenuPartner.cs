/*
 * Runs the partner-choice screen. Start reads the play count once and covers partners 2 to 4 with
 * lock panels showing the plays still needed. A first tap on an unlocked card highlights it and
 * makes FixedUpdate pulse it. A second tap on the same card stores that partner in the save data
 * and leaves for play. The stage code comes from the save data, set earlier by CanvasMenuStage.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasMenuPartner : MonoBehaviour {

	private enum TYPE_PARTNER {
		TOURIST = 0,
		WALKTHROUGH,
		AIRPLAY,
		SCORE,
		NULL,
	}

	public GameObject saveData;
	public GameObject canvasMenuManager;

	public GameObject canvasPartner01;
	public GameObject canvasPartner02;
	public GameObject canvasPartner03;
	public GameObject canvasPartner04;

	public GameObject canvasPartnerBackImage01;
	public GameObject canvasPartnerBackImage02;
	public GameObject canvasPartnerBackImage03;
	public GameObject canvasPartnerBackImage04;

	public GameObject canvasUnlock02;
	public GameObject canvasUnlock03;
	public GameObject canvasUnlock04;

	public GameObject canvasUnlockText02;
	public GameObject canvasUnlockText03;
	public GameObject canvasUnlockText04;

	/// <summary>
	/// Partner 2 unlocks after 5 plays; partners 3 and 4 share the 10-play threshold.
	/// </summary>
	private const int UNLOCK_COUNT_PARTNER01 =  5;
	private const int UNLOCK_COUNT_PARTNER02 = 10;


	/// <summary>
	/// Snapshot taken in Start; plays counted later in GoNextScene update only the saved value.
	/// </summary>
	private int countPlay;
	private int counterScale = 0;
	private TYPE_PARTNER typePartner = TYPE_PARTNER.NULL;

	// Use this for initialization
	void Start() {
		this.countPlay = SaveDataManager.saveData.countPlay;
		// With countPlay 3, partner 2 shows 2 plays left and partners 3 and 4 show 7; at 10 or
		// more, no lock panel is activated here.
		if (this.countPlay < UNLOCK_COUNT_PARTNER01) {
			this.canvasUnlock02.SetActive(true);
			this.canvasUnlockText02.GetComponent<TMPro.TextMeshProUGUI>().text = "あと" + (UNLOCK_COUNT_PARTNER01 - this.countPlay) + "回のプレーで解放";
		}
		if (this.countPlay < UNLOCK_COUNT_PARTNER02) {
			this.canvasUnlock03.SetActive(true);
			this.canvasUnlockText03.GetComponent<TMPro.TextMeshProUGUI>().text = "あと" + (UNLOCK_COUNT_PARTNER02 - this.countPlay) + "回のプレーで解放";
			this.canvasUnlock04.SetActive(true);
			this.canvasUnlockText04.GetComponent<TMPro.TextMeshProUGUI>().text = "あと" + (UNLOCK_COUNT_PARTNER02 - this.countPlay) + "回のプレーで解放";
		}
	}
	
	void FixedUpdate () {
		// Scale runs from 1.00 to 1.04 over 60 ticks, starting near 1 because a selection sets
		// counterScale to 30.
		counterScale++;

		switch (typePartner) {
		case TYPE_PARTNER.TOURIST:
			canvasPartner01.transform.localScale = Vector3.one * (1.02f + Mathf.Cos (counterScale * Mathf.PI / 30) * 0.02f);
			break;
		case TYPE_PARTNER.WALKTHROUGH:
			canvasPartner02.transform.localScale = Vector3.one * (1.02f + Mathf.Cos (counterScale * Mathf.PI / 30) * 0.02f);
			break;
		case TYPE_PARTNER.AIRPLAY:
			canvasPartner03.transform.localScale = Vector3.one * (1.02f + Mathf.Cos (counterScale * Mathf.PI / 30) * 0.02f);
			break;
		case TYPE_PARTNER.SCORE:
			canvasPartner04.transform.localScale = Vector3.one * (1.02f + Mathf.Cos (counterScale * Mathf.PI / 30) * 0.02f);
			break;
		}
	}

	public void TriggerCardSelect(string card) {
		// Every tap first clears all highlights and scales, so only the branch taken below decides
		// what stays highlighted. An unrecognised name stops after this reset, and because
		// typePartner keeps its value, the previously selected card resumes pulsing on the next
		// tick.
		this.ResetAllCard ();
		// The confirm branches come first and need typePartner to match already. Only a first tap
		// that passed its lock check can set it, so locks need no recheck here.
		if (card == "TOURIST" && (typePartner == TYPE_PARTNER.TOURIST)) {
			canvasPartnerBackImage01.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Menu/PartnerBackImageSelected");
			SaveDataManager.saveData.typePartner = SaveData.TYPE_PARTNER.TOURIST;
            GameManagerSe.SoundDecision10();
            this.GoNextScene ();
		} else if (card == "WALKTHROUGH" && (typePartner == TYPE_PARTNER.WALKTHROUGH)) {
			canvasPartnerBackImage02.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Menu/PartnerBackImageSelected");
			SaveDataManager.saveData.typePartner = SaveData.TYPE_PARTNER.WALKTHROUGH;
            GameManagerSe.SoundDecision10();
            this.GoNextScene ();
		} else if (card == "AIRPLAY" && (typePartner == TYPE_PARTNER.AIRPLAY)) {
			canvasPartnerBackImage03.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Menu/PartnerBackImageSelected");
			SaveDataManager.saveData.typePartner = SaveData.TYPE_PARTNER.AIRPLAY;
            GameManagerSe.SoundDecision10();
            this.GoNextScene ();
		} else if (card == "SCORE" && (typePartner == TYPE_PARTNER.SCORE)) {
			canvasPartnerBackImage04.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Menu/PartnerBackImageSelected");
			SaveDataManager.saveData.typePartner = SaveData.TYPE_PARTNER.SCORE;
            GameManagerSe.SoundDecision10();
            this.GoNextScene ();
            } else if (card == "TOURIST") {
            canvasPartnerBackImage01.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Menu/PartnerBackImageSelected");
            this.typePartner = TYPE_PARTNER.TOURIST;
            counterScale = 30;
        } else if (card == "WALKTHROUGH") {
			// A tap on a locked card clears the selection and returns, leaving every card in its
			// reset look.
			if (this.countPlay < UNLOCK_COUNT_PARTNER01) {
				this.typePartner = TYPE_PARTNER.NULL;
				return;
			}
			canvasPartnerBackImage02.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Menu/PartnerBackImageSelected");
			this.typePartner = TYPE_PARTNER.WALKTHROUGH;
			counterScale = 30;
		} else if (card == "AIRPLAY") {
			if (this.countPlay < UNLOCK_COUNT_PARTNER02) {
				this.typePartner = TYPE_PARTNER.NULL;
				return;
			}
			canvasPartnerBackImage03.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Menu/PartnerBackImageSelected");
			this.typePartner = TYPE_PARTNER.AIRPLAY;
			counterScale = 30;
		} else if (card == "SCORE") {
			if (this.countPlay < UNLOCK_COUNT_PARTNER02) {
				this.typePartner = TYPE_PARTNER.NULL;
				return;
			}
			canvasPartnerBackImage04.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("Images/Menu/PartnerBackImageSelected");
			this.typePartner = TYPE_PARTNER.SCORE;
			counterScale = 30;
		}
    }

	private void GoNextScene() {
		// currentStage was set on the stage screen before the camera moved here.
		SaveDataManager.saveData.startStage = SaveDataManager.saveData.currentStage;
		SaitamaUtilSaveDataManage.ResetLifeBombMisc ();
		SaitamaUtilSaveDataManage.ResetAllTemporaryData ();
		SaveDataManager.saveData.typeBattleMode = SaveData.TYPE_BATTLE_MODE.STAGE;

		// Uses the Start snapshot. While it is 9 or less, the saved count is raised by one and
		// play goes through TutorialPlay, so starts count toward the unlocks until the saved count
		// reaches 10. From then on, play goes to StageBattle and the count stops growing.
		if (this.countPlay <= 9) {
			SaveDataManager.saveData.countPlay++;
			SaveDataManager.saveData.scenePrev = "StageSelect";
			SaveDataManager.saveData.sceneCur  = "TutorialPlay";
			// Saving precedes the scene hand-off, so the updated count and settings are persisted.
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

	private void ResetAllCard() {
		canvasPartner01.transform.localScale = Vector3.one;
		canvasPartner02.transform.localScale = Vector3.one;
		canvasPartner03.transform.localScale = Vector3.one;
		canvasPartner04.transform.localScale = Vector3.one;

		canvasPartnerBackImage01.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Menu/PartnerBackImageNormal");
		canvasPartnerBackImage02.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Menu/PartnerBackImageNormal");
		canvasPartnerBackImage03.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Menu/PartnerBackImageNormal");
		canvasPartnerBackImage04.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Menu/PartnerBackImageNormal");

	}
}
