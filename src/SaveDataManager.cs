/*
 * Keeps the settings record in the static saveData, stored as JSON under KEY_SAVE_DATA01 in
 * PlayerPrefs. In the Title scene, Start first writes a default record if that key is empty. Then
 * Start in every scene reloads saveData from PlayerPrefs. WriteSaveData serializes whatever
 * saveData holds, so saveData has to be loaded or created first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SaveDataManager : MonoBehaviour {
	public static SaveData saveData;

	//Constant
	const string KEY_SAVE_DATA01 = "KEY_SAVE_DATA01"; //セーブデータのキー
	const string KEY_SAVE_DATA02 = "KEY_SAVE_DATA02"; //セーブデータのキー
	const string PATH_SAVE_DATA01 = "/SaveData/Data01.txt";
	const string PATH_SAVE_DATA02 = "/SaveData/Data02.txt";

	// Use this for initialization
	void Start () {
		if (SceneManager.GetActiveScene ().name == "Title") {
			//最初はデータを空で作成しておく必要がある（失敗するため）
			var rawSaveData1 = PlayerPrefs.GetString (KEY_SAVE_DATA01); //KEY_SAVE_DATA01 のデータを取得します。
			// PlayerPrefs.GetString returns an empty string for a missing key, which is what marks
			// a first run.
			if (rawSaveData1 == string.Empty) {
				// The defaults are written before ReadSaveData, so the read below finds a stored
				// record.
				CreateInitialSaveData ();
			}
		}
		// This runs in every scene, replacing saveData with the stored copy and discarding any
		// unsaved changes.
		ReadSaveData (); //オブジェクト生成時にプレイヤーのデータを読み込む処理
	}

	//セーブデータを新規作成する
	static void CreateInitialSaveData()
	{
		saveData = new SaveData();
		saveData.configAutoShot = true;
		saveData.configBombQuick = true;
		saveData.configBombDouble = true;
		WriteSaveData(); //デフォルトの値でセーブ
	}

	//セーブデータを読み込む
	static void ReadSaveData()
	{
		//セーブデータを読み込みます。
		var rawSaveData1 = PlayerPrefs.GetString(KEY_SAVE_DATA01);
		//文字列をjsonでパースしメンバーに入れます
		saveData = JsonUtility.FromJson<SaveData>( rawSaveData1 );
	}

	//セーブデータを書き込む
	public static void WriteSaveData()
	{
		// Overwrites the whole stored record with the current in-memory values.
		var json = JsonUtility.ToJson (saveData);
		PlayerPrefs.SetString (KEY_SAVE_DATA01, json);
	}
}
