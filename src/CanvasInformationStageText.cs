/*
 * Shows a stage title image chosen from the current stage number. The image stays still for three
 * seconds, slides right for the next two, and then its object is destroyed. Stages with no case
 * keep the image's existing sprite.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;


[DisallowMultipleComponent]
public class CanvasInformationStageText : MonoBehaviour {
	// 時間は秒単位.
	private float timeFromStart = 0.0f;

	void Start() {
		// Variants of a stage share one title; for example, stages 150 to 153 all use StageText15.
		switch (SaveDataManager.saveData.currentStage) {
			case 110:
			case 111:
			this.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Images/StageText/StageText11");
			break;

			case 120:
			case 121:
			this.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Images/StageText/StageText12");
			break;

			case 130:
			case 131:
			this.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Images/StageText/StageText13");
			break;

			case 140:
			case 141:
			this.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Images/StageText/StageText14");
			break;

			case 150:
			case 151:
			case 152:
			case 153:
			this.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Images/StageText/StageText15");
			break;

			case 210:
			case 211:
			this.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Images/StageText/StageText21");
			break;

			case 220:
			case 221:
			this.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Images/StageText/StageText22");
			break;

			case 230:
			case 231:
			this.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Images/StageText/StageText23");
			break;

			case 240:
			case 241:
			case 242:
			this.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Images/StageText/StageText24");
			break;

			case 250:
			case 251:
			case 252:
			case 253:
			this.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Images/StageText/StageText25");
			break;

			case 260:
			case 261:
			this.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Images/StageText/StageText26");
			break;
		}
	}

	private void FixedUpdate() {
		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so this sums seconds since
		// the object began ticking.
		this.timeFromStart += Time.deltaTime;
		if (timeFromStart > 3 && timeFromStart <= 5) {
			RectTransform rect = this.GetComponent<UnityEngine.UI.Image>().rectTransform;
			// Moves 0.05 world units per tick, so the total distance depends on the fixed step
			// rate rather than on a set speed.
			rect.position = rect.position + Vector3.right * 0.05f;
		}

		else if (timeFromStart > 5) {
			// Destroying the whole object ends the title; nothing else hides it.
			Destroy(this.gameObject);
		}
	}
}
