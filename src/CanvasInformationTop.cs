/*
 * Draws the player's life hearts and bomb icons from the save data, choosing a full or empty
 * sprite for each slot and setting a bonus label. Start draws them once. Other code calls the
 * static Change methods after life or bombs change, and these need instance from Start.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class CanvasInformationTop : MonoBehaviour {
	public static CanvasInformationTop instance;

	public GameObject canvasInformationHeart01;
	public GameObject canvasInformationHeart02;
	public GameObject canvasInformationHeart03;
	public GameObject canvasInformationHeart04;
	public GameObject canvasInformationHeart05;
	public GameObject canvasInformationHeartBonus;

	public GameObject canvasInformationBomb01;
	public GameObject canvasInformationBomb02;
	public GameObject canvasInformationBomb03;
	public GameObject canvasInformationBombBonus;

	void Start() {
		instance = this.GetComponent<CanvasInformationTop>();
		ChangeHeartIcon();
		ChangeBombIcon();
	}

	/////////////////////////
	//ライフアイコン更新.
	/////////////////////////
	public static void ChangeHeartIcon() {
		// Example: life 2 with lifeMax 4 gives hearts 1–2 full, hearts 3–4 empty, and heart 5 left
		// as it was.
		int life = SaveDataManager.saveData.playerLife;
		int lifeMax = SaveDataManager.saveData.playerLifeMax;
		int lifeBonus = SaveDataManager.saveData.playerLifeBonus;

		if (life >= 1) {
			instance.canvasInformationHeart01.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Canvas/IconLife01");
		}
		else {
			instance.canvasInformationHeart01.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Canvas/IconLife02");
		}

		if (life >= 2) {
			instance.canvasInformationHeart02.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Canvas/IconLife01");
		}
		else {
			instance.canvasInformationHeart02.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Canvas/IconLife02");
		}

		if (life >= 3) {
			instance.canvasInformationHeart03.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Canvas/IconLife01");
		}
		else {
			instance.canvasInformationHeart03.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Canvas/IconLife02");
		}

		// This method only switches slots 4 and 5 on, never off, and leaves them untouched when
		// lifeMax is too low.
		if (lifeMax >= 4 && life >= 4) {
			instance.canvasInformationHeart04.SetActive(true);
			instance.canvasInformationHeart04.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Canvas/IconLife01");
		}
		else if (lifeMax >= 4) {
			instance.canvasInformationHeart04.SetActive(true);
			instance.canvasInformationHeart04.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Canvas/IconLife02");
		}

		// Slot 5 needs lifeMax of exactly 5 and is full only when life is exactly 5.
		if (lifeMax == 5 && life == 5) {
			instance.canvasInformationHeart05.SetActive(true);
			instance.canvasInformationHeart05.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Canvas/IconLife01");
		}
		else if (lifeMax == 5) {
			instance.canvasInformationHeart05.SetActive(true);
			instance.canvasInformationHeart05.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Canvas/IconLife02");
		}

		// A zero bonus clears the label; any other value shows as Max +N, so a bonus of 2 shows
		// Max +2.
		if (lifeBonus == 0) {
			instance.canvasInformationHeartBonus.GetComponent<TextMeshProUGUI>().text = string.Empty;
		}
		else {
			instance.canvasInformationHeartBonus.GetComponent<TextMeshProUGUI>().text = "Max +" + lifeBonus;
		}
	}


	/////////////////////////
	//ボムアイコン更新.
	/////////////////////////
	public static void ChangeBombIcon() {
		int bomb = SaveDataManager.saveData.playerBomb;
		int bombBonus = SaveDataManager.saveData.playerBombBonus;

		if (bomb >= 1) {
			instance.canvasInformationBomb01.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Canvas/IconBomb01");
		}
		else {
			instance.canvasInformationBomb01.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Canvas/IconBomb02");
		}

		if (bomb >= 2) {
			instance.canvasInformationBomb02.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Canvas/IconBomb01");
		}
		else {
			instance.canvasInformationBomb02.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Canvas/IconBomb02");
		}

		// The third icon is full only when bomb equals 3 exactly, whereas the first two use
		// at-least tests.
		if (bomb == 3) {
			instance.canvasInformationBomb03.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Canvas/IconBomb01");
		}
		else {
			instance.canvasInformationBomb03.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Canvas/IconBomb02");
		}

		// Same label rule as the heart bonus: zero clears the text, anything else shows as Max +N.
		if (bombBonus == 0) {
			instance.canvasInformationBombBonus.GetComponent<TextMeshProUGUI>().text = string.Empty;
			
		}
		else {
			instance.canvasInformationBombBonus.GetComponent<TextMeshProUGUI>().text = "Max +" + bombBonus;
		}
	}
}
