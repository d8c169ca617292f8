/*
 * Drives the boss HUD panel. Other code calls the static methods to write a label and fill amounts
 * into the life and time bars. Each fixed tick the panel slides toward a shown or hidden height
 * chosen by the shared static positionTextarea. The navigation panel flips that flag so the two
 * panels trade places while a boss line plays. Start must run before any static method is called,
 * because they all go through instance.
 */
using TMPro;
using UnityEngine;
using UnityEngine.Profiling;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static ConstantInGame;

[DisallowMultipleComponent]
public class CanvasInformationBoss : MonoBehaviourEx {
	/// <summary>
	/// Set in Start; every static updater dereferences it, so a call made before Start has run
	/// throws.
	/// </summary>
	public static CanvasInformationBoss instance;
	/// <summary>
	/// Static so the navigation panel can swap this panel in and out; StgFixedUpdateMoveText reads
	/// it every tick.
	/// </summary>
	public static POSITION_TEXTAREA positionTextarea;

	// 速度.
	private const float SPEED_MOVE_TEXTAREA = 2.5f;

	/// <summary>
	/// Each bar has three separate Image fill targets, set independently through the numbered
	/// Amount methods; the plain UpdateBoss…Bar methods touch only the 01 image.
	/// </summary>
	public GameObject canvasBossLifeRemain01;
	public GameObject canvasBossLifeRemain02;
	public GameObject canvasBossLifeRemain03;
	public GameObject canvasBossLifeText;

	public GameObject canvasBossTimeRemain01;
	public GameObject canvasBossTimeRemain02;
	public GameObject canvasBossTimeRemain03;
	public GameObject canvasBossTimeText;

	private const float CANVAS_SCROLL_SPEED = 0.03f;
	private const int CANVAS_SCROLL_COUNT_MAX = 60;

	void Start() {
		instance = this.GetComponent<CanvasInformationBoss>();
		// The panel starts hidden and slides down to y -180 until something sets APPEAR.
		positionTextarea = POSITION_TEXTAREA.DISAPPER;
		SaitamaUtil.RegisterGameObject(this.gameObject);
	}

	public override void StgFixedUpdate() {
		StgFixedUpdateMoveText();
	}

	/// <summary>
	/// Sets the label and only the 01 fill; the 02 and 03 images keep their values.
	/// </summary>
	public static void UpdateBossLifeBar(string infoText, float infoFillAmount) {
		instance.canvasBossLifeText.GetComponent<TextMeshProUGUI>().text = infoText;
		instance.canvasBossLifeRemain01.GetComponent<Image>().fillAmount = infoFillAmount;
	}

	public static void UpdateBossTimeBar(string infoText, float infoFillAmount) {
		instance.canvasBossTimeText.GetComponent<TextMeshProUGUI>().text = infoText;
		instance.canvasBossTimeRemain01.GetComponent<Image>().fillAmount = infoFillAmount;
	}

	public static void UpdateBossLifeBarAmount03(float infoFillAmount) {
		instance.canvasBossLifeRemain03.GetComponent<Image>().fillAmount = infoFillAmount;
	}

	public static void UpdateBossLifeBarAmount02(float infoFillAmount) {
		instance.canvasBossLifeRemain02.GetComponent<Image>().fillAmount = infoFillAmount;
	}

	public static void UpdateBossLifeBarAmount01(float infoFillAmount) {
		instance.canvasBossLifeRemain01.GetComponent<Image>().fillAmount = infoFillAmount;
	}

	public static void UpdateBossLifeBarText(string infoText) {
		instance.canvasBossLifeText.GetComponent<TextMeshProUGUI>().text = infoText;
	}

	public static void UpdateBossTimeBarAmount03(float infoFillAmount) {
		instance.canvasBossTimeRemain03.GetComponent<Image>().fillAmount = infoFillAmount;
	}

	public static void UpdateBossTimeBarAmount02(float infoFillAmount) {
		instance.canvasBossTimeRemain02.GetComponent<Image>().fillAmount = infoFillAmount;
	}

	public static void UpdateBossTimeBarAmount01(float infoFillAmount) {
		instance.canvasBossTimeRemain01.GetComponent<Image>().fillAmount = infoFillAmount;
	}

	public static void UpdateBossTimeBarText(string infoText) {
		instance.canvasBossTimeText.GetComponent<TextMeshProUGUI>().text = infoText;
	}


	/////////////////////////////////
	//テキストの位置情報を更新.
	/////////////////////////////////
	private void StgFixedUpdateMoveText() {
		// The panel moves 2.5 units per tick until it passes its limit, so it can stop up to 2.5
		// beyond 0 or -180. A full 180-unit trip takes about 72 ticks.
		switch (positionTextarea) {
			case POSITION_TEXTAREA.APPEAR:
				if (this.GetComponent<RectTransform>().anchoredPosition.y < 0) {
					this.transform.localPosition += Vector3.up * SPEED_MOVE_TEXTAREA;
				}
			break;
			case POSITION_TEXTAREA.DISAPPER:
				if(this.GetComponent<RectTransform>().anchoredPosition.y > -180) {
					this.transform.localPosition += Vector3.down * SPEED_MOVE_TEXTAREA;
				}
			break;
			default:
			break;
		}
	}

	public enum POSITION_TEXTAREA { APPEAR, DISAPPER };
}
