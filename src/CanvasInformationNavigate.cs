/*
 * Runs the partner navigation panel: it shows the chosen partner's face, then each fixed tick
 * either refreshes score counters (SCORE partner) or plays timed voice lines. ReadVoiceListFile
 * picks a CSV resource by scene, stage and partner. EnqueuVoiceData moves rows whose start time
 * has passed into a queue. PlayTextAndVoice takes one entry at a time, plays its clip, types its
 * text out and fades it before the next. State lives in static fields that ResetAllParam clears,
 * and ResetAllParam needs instance from Start. In BOSS mode both static position flags are used to
 * swap this panel with the boss panel.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static ConstantInGame;


[DisallowMultipleComponent]
public class CanvasInformationNavigate : MonoBehaviourEx {
	/// <summary>
	/// Set in Start; ResetAllParam uses it to clear the inherited frame counter.
	/// </summary>
	private static CanvasInformationNavigate instance;
	public GameObject canvasInformationVoiceFace;
	public GameObject canvasInformationVoiceText;
	public GameObject canvasInformationScore;
	public GameObject canvasInformationScoreDestroy;
	public GameObject canvasInformationScoreCoin;
	/// <summary>
	/// Parsed CSV rows: column 0 is the start time in seconds, or a row containing # to skip;
	/// column 1 is the voice clip name; column 2 is the text.
	/// </summary>
	private static List<string[]> voiceDataList = new List<string[]>();
	public static POSITION_TEXTAREA positionTextarea;
	/// <summary>
	/// Only BOSS changes behaviour: it makes each line swap this panel with the boss panel.
	/// </summary>
	public static MODE_PLAY modePlay;

	//セリフの出現モード.
	public enum MODE_PLAY { STAGE, BOSS }

	// 速度.
	private const float SPEED_MOVE_TEXTAREA = 2.5f;

	//出現タイミングのカウンタリング.
	private const int FRAME_PER_CHARACTER = 10;
	/// <summary>
	/// Ticks a fully typed line is held before it can fade or, in BOSS mode, before the panels swap
	/// back.
	/// </summary>
	private const int FRAME_PER_PARAGRAPH = 100;
	/// <summary>
	/// Fade-out length in ticks; it also sets the refresh interval of the score display.
	/// </summary>
	private const int FRAME_DISAPPERR = 30;
	/// <summary>
	/// Pending entries stored as {text, clip resource path}, filled by EnqueuVoiceData.
	/// </summary>
	private static Queue<string[]> queuePlay;
	private static string[] playTextAndVoice;
	/// <summary>
	/// True when no line is active and the next queued entry may start.
	/// </summary>
	private static bool canPlay;
	/// <summary>
	/// Index of the next voiceDataList row to examine.
	/// </summary>
	private static int voiceEventPos;
	/// <summary>
	/// Per-line tick counter that drives the typewriter, the hold and the fade.
	/// </summary>
	private static int countVoicePlay;
	private static int stringDisplayMax;
	private static int stringDisplayCur;

	void Start() {
		instance = this.GetComponent<CanvasInformationNavigate>();
		// The reset runs before the partner switch below because it may convert the partner for
		// late stages, and the face sprite must match the converted partner.
		ResetAllParam();
		SaitamaUtil.RegisterGameObject(this.gameObject);
		switch (SaveDataManager.saveData.typePartner) {
			case SaveData.TYPE_PARTNER.TOURIST:
			canvasInformationVoiceFace.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Menu/PartnerSelect01");
			break;

			case SaveData.TYPE_PARTNER.WALKTHROUGH:
			canvasInformationVoiceFace.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Menu/PartnerSelect02");
			break;

			case SaveData.TYPE_PARTNER.AIRPLAY:
			canvasInformationVoiceFace.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Menu/PartnerSelect03");
			break;

			case SaveData.TYPE_PARTNER.SCORE:
			canvasInformationVoiceFace.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Menu/PartnerSelect04");
			// Score labels are shown only for the SCORE partner; the null check allows a scene
			// that lacks them.
			if (canvasInformationScore != null) {
				canvasInformationScore.SetActive(true);
			}
			break;
		}

	}

	public override void StgFixedUpdate() {
		SaveData.TYPE_PARTNER typePartner = SaveDataManager.saveData.typePartner;

		switch (typePartner) {
			case SaveData.TYPE_PARTNER.SCORE:
			// The SCORE partner never reads or plays voice lines.
			StgFixedUpdateDisplayScore();
			StgFixedUpdateMoveText();
			break;

			default:
			// Enqueueing comes before playing, so a row that becomes due this tick can start in
			// the same tick.
			EnqueuVoiceData();
			PlayTextAndVoice();
			StgFixedUpdateMoveText();
			break;
		}
	}

	/////////////////////////////////
	//各情報の初期化.
	/////////////////////////////////
	public static void ResetAllParam() {
		queuePlay = new Queue<string[]>();
		positionTextarea = POSITION_TEXTAREA.APPEAR;
		playTextAndVoice = null;
		canPlay = true;
		voiceDataList = new List<string[]>();
		voiceEventPos = 0;
		countVoicePlay = 0;
		stringDisplayMax = 0;
		stringDisplayCur = 0;
		// Restarts the clock that CSV start times are compared against.
		instance.stgFrameCount = 0;

		///////////////////////////////////
		//パートナーの種類を強制的に変更.
		///////////////////////////////////
		if (SaveDataManager.saveData.currentStage >= 210) {
			switch (SaveDataManager.saveData.typePartner) {
				case SaveData.TYPE_PARTNER.TOURIST:
				SaveDataManager.saveData.typePartner = SaveData.TYPE_PARTNER.WALKTHROUGH;
				break;

				case SaveData.TYPE_PARTNER.AIRPLAY:
				SaveDataManager.saveData.typePartner = SaveData.TYPE_PARTNER.SCORE;
				break;
			}
		}
	}

	/////////////////////////////////
	//ボイスリストファイルを読み込む.
	/////////////////////////////////
	public static void ReadVoiceListFile() {
		// The path stays empty when the scene is not StageBattle, the partner is SCORE, or the
		// stage has no case; then nothing is loaded.
		string voiceResouceFile = string.Empty;
		string currentScene = SceneManager.GetActiveScene().name;
		SaveData.TYPE_PARTNER typePartner = SaveDataManager.saveData.typePartner;

		if (currentScene == "StageBattle" && typePartner == SaveData.TYPE_PARTNER.TOURIST) {
			int currentStage = SaveDataManager.saveData.currentStage;
			// With int arguments the upper bound is excluded, so this is 1 or 2, formatted as 01
			// or 02; only some stages use it to choose between two scripts.
			string rndStr = UnityEngine.Random.Range(1, 3).ToString("00");
			switch (currentStage) {
				case 110:
				voiceResouceFile = "Csv/Stage1A_Tourist" + rndStr;
				break;

				case 111:
				voiceResouceFile = "Csv/Stage1B_Tourist01";
				break;

				case 120:
				voiceResouceFile = "Csv/Stage2A_Tourist01";
				break;

				case 121:
				voiceResouceFile = "Csv/Stage2B_Tourist01";
				break;

				case 130:
				voiceResouceFile = "Csv/Stage3A_Tourist" + rndStr;
				break;

				case 131:
				voiceResouceFile = "Csv/Stage3B_Tourist01";
				break;

				case 132:
				voiceResouceFile = "Csv/Stage3C_Tourist01";
				break;

				case 140:
				voiceResouceFile = "Csv/Stage4A_Tourist01";
				break;

				case 150:
				voiceResouceFile = "Csv/Stage5A_Tourist01";
				break;

				case 151:
				voiceResouceFile = "Csv/Stage5B_Tourist01";
				break;

				case 152:
				voiceResouceFile = "Csv/Stage5C_Tourist01";
				break;
			}
		}


		if (currentScene == "StageBattle" && typePartner == SaveData.TYPE_PARTNER.WALKTHROUGH) {
			int currentStage = SaveDataManager.saveData.currentStage;
			string rndStr = UnityEngine.Random.Range(1, 3).ToString("00");
			switch (currentStage) {
				case 110:
				voiceResouceFile = "Csv/Stage1A_WalkThrough01";
				break;

				case 111:
				voiceResouceFile = "Csv/Stage1B_WalkThrough01";
				break;

				case 120:
				voiceResouceFile = "Csv/Stage2A_WalkThrough01";
				break;

				case 121:
				voiceResouceFile = "Csv/Stage2B_WalkThrough" + rndStr;
				break;

				case 130:
				voiceResouceFile = "Csv/Stage3A_WalkThrough01";
				break;

				case 132:
				voiceResouceFile = "Csv/Stage3C_WalkThrough01";
				break;

				case 140:
				voiceResouceFile = "Csv/Stage4A_WalkThrough01";
				break;

				case 141:
				voiceResouceFile = "Csv/Stage4B_WalkThrough01";
				break;

				case 150:
				voiceResouceFile = "Csv/Stage5A_WalkThrough01";
				break;

				case 151:
				voiceResouceFile = "Csv/Stage5B_WalkThrough01";
				break;

				case 152:
				voiceResouceFile = "Csv/Stage5C_WalkThrough01";
				break;
			}
		}


		if (currentScene == "StageBattle" && typePartner == SaveData.TYPE_PARTNER.AIRPLAY) {
			int currentStage = SaveDataManager.saveData.currentStage;
			switch (currentStage) {
				case 110:
				voiceResouceFile = "Csv/Stage1A_AirPlay01";
				break;

				case 111:
				voiceResouceFile = "Csv/Stage1B_AirPlay01";
				break;

				case 120:
				voiceResouceFile = "Csv/Stage2A_AirPlay01";
				break;

				case 121:
				voiceResouceFile = "Csv/Stage2B_AirPlay01";
				break;

				case 130:
				voiceResouceFile = "Csv/Stage3A_AirPlay01";
				break;

				case 132:
				voiceResouceFile = "Csv/Stage3C_AirPlay01";
				break;

				case 140:
				voiceResouceFile = "Csv/Stage4A_AirPlay01";
				break;

				case 150:
				voiceResouceFile = "Csv/Stage5A_AirPlay01";
				break;

				case 151:
				voiceResouceFile = "Csv/Stage5B_AirPlay01";
				break;

				case 152:
				voiceResouceFile = "Csv/Stage5C_AirPlay01";
				break;
			}
		}

		if (voiceResouceFile != string.Empty) {
			Debug.Log(voiceResouceFile);
			// SetVoiceFile appends to voiceDataList, so ResetAllParam should run first, or rows
			// from an earlier file remain.
			SetVoiceFile(voiceResouceFile);
		}
	}

	/////////////////////////////////
	//読み込みCSVファイルの文字列配列化.
	/////////////////////////////////
	public static void SetVoiceFile(string voiceResouceFile) {
		// If the resource does not exist, csvFile is null and reading its text throws.
		TextAsset csvFile = Resources.Load(voiceResouceFile) as TextAsset;          // .csv ファイルを取得
		StringReader reader = new StringReader(csvFile.text);                       // TextAsset の文字列を取得する StringReader 定義

		while (reader.Peek() > -1) {                                                // StringReader の文字数が 0( null ) になるまで繰り返す
			string line = reader.ReadLine();                                        // 一行づつ文字列として読み込み
			// Every comma starts a new column and only columns 0 to 2 are read later, so line text
			// cannot contain commas. A row with fewer than three columns fails when it comes due.
			voiceDataList.Add(line.Split(','));                                     // リストに変換した文字列を格納
		}
	}

	/////////////////////////////////
	//ナビ情報を追加.
	/////////////////////////////////
	private void EnqueuVoiceData() {
		// At most one row is handled per tick, and only the row at voiceEventPos is checked. Rows
		// must therefore be in ascending time order: a later row with an earlier time waits for
		// the one before it.
		if (voiceEventPos >= voiceDataList.Count) {
			return;
		}

		// Rows whose first column contains # are skipped as comments, one per tick.
		if (voiceDataList[voiceEventPos][0].Contains("#")) {
			voiceEventPos++;
			return;
		}

		float callTimeStart = float.Parse(voiceDataList[voiceEventPos][0]);
		// stgFrameCount is divided by 60 to get seconds. For example, a row at 2.5 is queued on
		// the first tick past frame 150.
		if (callTimeStart < stgFrameCount / 60f) {
			// Each entry is stored as {text, path}, with the clip path built under Sounds/Navi/.
			queuePlay.Enqueue(new string[] { voiceDataList[voiceEventPos][2], "Sounds/Navi/" + voiceDataList[voiceEventPos][1] });
			voiceEventPos++;
		}
	}


	/////////////////////////////////
	//ナビ情報を更新.
	/////////////////////////////////
	private void PlayTextAndVoice() {

		// 再生できる状態.
		if (canPlay) {
			if (queuePlay == null || queuePlay.Count == 0) {
				return;
			}
			// Starting a line clears canPlay, so no other entry is dequeued until this one has
			// finished its fade.
			playTextAndVoice = queuePlay.Dequeue();

			///////////////////////////////
			//キャラクターの出現更新.
			///////////////////////////////
			canPlay = false;
			PlayVoice(playTextAndVoice[1]);

			// Typing ends when stringDisplayCur reaches this length.
			stringDisplayMax = playTextAndVoice[0].Length;

			// In BOSS mode this panel slides up and the boss panel slides down while a line plays.
			if (modePlay == MODE_PLAY.BOSS) {
				positionTextarea = POSITION_TEXTAREA.APPEAR;
				CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.DISAPPER;
			}
		}


		/////////////////////////////////
		//文字列の表示更新.
		/////////////////////////////////
		if (!canPlay) {
			///////////////////////////
			//削除予告のフレーム.
			///////////////////////////
			if (modePlay == MODE_PLAY.BOSS && countVoicePlay >= FRAME_PER_PARAGRAPH && queuePlay.Count == 0) {
				// Reached only after the last queued line is fully typed and held, because the
				// typewriter keeps the counter below 100 until every character is shown; the
				// panels then swap back.
				positionTextarea = POSITION_TEXTAREA.DISAPPER;
				CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.APPEAR;
			}

			//////////////////////////////
			//Queueに格納された文字を徐々に表示.
			//////////////////////////////
			if (stringDisplayCur != stringDisplayMax && countVoicePlay >= FRAME_PER_CHARACTER) {
				// Each reveal costs 10 ticks: the counter climbs to 10, one more character is
				// shown and the counter drops back. A 12-character line is therefore fully shown
				// after about 120 ticks.
				countVoicePlay -= FRAME_PER_CHARACTER;

				stringDisplayCur += 1;

				this.canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text = playTextAndVoice[0].Substring(0, stringDisplayCur);
			}

			// When nothing is queued the counter stops at 101, so the last line stays on screen
			// until another entry arrives and lets the fade run.
			if (countVoicePlay <= FRAME_PER_PARAGRAPH) {
				countVoicePlay += 1;
			}

			////////////////////////////////
			//文章を一呼吸置いてから次の文章に切り替え.
			////////////////////////////////
			else if(queuePlay.Count >= 1) {
				countVoicePlay += 1;

				//////////////////////////////////
				//フェードアウト.
				//////////////////////////////////
				float cal = 1.0f - (countVoicePlay - FRAME_PER_PARAGRAPH) / (float)FRAME_DISAPPERR;
				// Alpha falls from 1 at count 100 to 0 at count 130. For example, at count 115,
				// cal = 1 - 15/30 = 0.5.
				this.canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().color = new Color(0.13f, 0.13f, 0.13f, cal);

				//////////////////////////////////
				//次のメッセージ.
				//////////////////////////////////
				if (countVoicePlay >= FRAME_PER_PARAGRAPH + FRAME_DISAPPERR) {
					// After 130 ticks the label is cleared and made opaque again, so the next line
					// starts from a blank label.
					canPlay = true;
					countVoicePlay = 0;
					stringDisplayCur = 0;
					canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().text = string.Empty;
					canvasInformationVoiceText.GetComponent<TextMeshProUGUI>().color = new Color(0.13f, 0.13f, 0.13f, 1.0f);
				}
			}
		}
	}

	/////////////////////////////////
	//ボイスの再生.
	/////////////////////////////////
	private void PlayVoice(string path) {
		// Requires an AudioSource on this object; PlayOneShot lets clips overlap instead of
		// cutting off one that is still playing.
		AudioSource audioSource = this.gameObject.GetComponent<AudioSource>();           //　AudioSourceコンポーネントを取得
		AudioClip voice = Resources.Load(path, typeof(AudioClip)) as AudioClip;         //　指定ファイルを取得;
		audioSource.PlayOneShot(voice, 1f); //　オーディオを再生
	}


	/////////////////////////////////
	//撃破数およびゴールドの推移を表示.
	/////////////////////////////////
	private void StgFixedUpdateDisplayScore() {
		// Refreshes only on every 30th tick (frames 0, 30, 60, ...).
		if (stgFrameCount % FRAME_DISAPPERR != 0) {
			return;
		}
		// Five destroy counters and four coin counters, one per line.
		this.canvasInformationScoreDestroy.GetComponent<TextMeshProUGUI>().text = SaveDataManager.saveData.countMultiple1 + "\n" +
																				  SaveDataManager.saveData.countMultiple2 + "\n" +
																				  SaveDataManager.saveData.countMultiple3 + "\n" +
																				  SaveDataManager.saveData.countMultiple4 + "\n" +
																				  SaveDataManager.saveData.countMultiple5;

		this.canvasInformationScoreCoin.GetComponent<TextMeshProUGUI>().text = SaveDataManager.saveData.countCoinSilverGet + "\n" +
																			   SaveDataManager.saveData.countCoinSilverLost + "\n" +
																			   SaveDataManager.saveData.countCoinGoldGet + "\n" +
																			   SaveDataManager.saveData.countCoinGoldLost;
	}


	/////////////////////////////////
	//テキストの位置情報を更新.
	/////////////////////////////////
	private void StgFixedUpdateMoveText() {
		switch (positionTextarea) {
			case POSITION_TEXTAREA.APPEAR:
				// Same slide as the boss panel: 2.5 units per tick between y 0 (shown) and -180
				// (hidden).
				if (this.GetComponent<RectTransform>().anchoredPosition.y < 0) {
					this.transform.localPosition += Vector3.up * SPEED_MOVE_TEXTAREA;
				}
				break;
			case POSITION_TEXTAREA.DISAPPER:
				if (this.GetComponent<RectTransform>().anchoredPosition.y > -180) {
					this.transform.localPosition += Vector3.down * SPEED_MOVE_TEXTAREA;
				}
				break;
			default:
				break;
		}
	}

	public enum POSITION_TEXTAREA { APPEAR, DISAPPER };
}
