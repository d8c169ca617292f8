/*
 * Handles the HUD buttons at the top of the game screen. Exit, Stop and Config pause the game
 * through FrameManager.isStop, choose a CanvasGameStop mode and open that canvas. Auto flips the
 * saved auto-shot setting, writes it out and refreshes the auto-shot display both here and in the
 * pause menu. The static instance lets UpdateConfigShotImage work from a static call.
 */
using UnityEngine;
using UnityEngine.UI;

using TMPro;

public class CanvasInformation : MonoBehaviour
{
    // ゲーム画面上部のキャンバス

    private static CanvasInformation instance;

    public GameObject canvasButtonExit;         // 退出ボタン
    public GameObject canvasButtonStop;         // 一時停止ボタン
    public GameObject canvasButtonAutoShot;     // オートショットボタン
    public GameObject canvasButtonAutoShotText; // オートショットの押す効果テキスト表示

    private const float CANVAS_SCROLL_SPEED = 0.03f;
    private const int CANVAS_SCROLL_COUNT_MAX = 60;

    /// <summary>
    /// Shows the saved auto-shot state on the button sprite when the scene starts, red for on and
    /// green for off.
    /// </summary>
    private void Start()
    {
        instance = GetComponent<CanvasInformation>();

        bool autoShotSetting = SaveDataManager.saveData.configAutoShot;
        if( autoShotSetting )
        {
            canvasButtonAutoShot.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x300");
        }
        else
        {
            canvasButtonAutoShot.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x300");
        }
    }

    public void TapButton( string button )
    {
        // Canvasのボタンを押したときに呼び出される

        switch( button )
        {
            case "Exit":
                FrameManager.isStop = true;             // ゲームを一時停止する
                // displayMode must be set before CanvasAppear, because CanvasAppear switches on it
                // to choose which parts to show.
                CanvasGameStop.displayMode = CanvasGameStop.DISPLAY_MODE.EXIT_APPEAR;
                CanvasGameStop.CanvasAppear();          // ゲーム終了設定Canvasへ移行する。
                GameManagerSe.SoundDecision10();        // 押したときのSEを鳴らす
                break;

            case "Stop":
                FrameManager.isStop = true;
                CanvasGameStop.displayMode = CanvasGameStop.DISPLAY_MODE.STOP_APPEAR;
                CanvasGameStop.CanvasAppear();          // 一時停止Canvasへ移行する。
                GameManagerSe.SoundDecision10();        // 押したときのSEを鳴らす
                break;

            case "Config":
                FrameManager.isStop = true;             // ゲームを一時停止する
                CanvasGameStop.displayMode = CanvasGameStop.DISPLAY_MODE.CONFIG_APPEAR;
                CanvasGameStop.CanvasAppear();          // 設定変更Canvasへ移行する。
                GameManagerSe.SoundDecision10();        // 押したときのSEを鳴らす
                break;

            case "Auto":
                // configAutoの値を読み取り、真偽値を反転する
                bool autoShotSetting = SaveDataManager.saveData.configAutoShot;
                // This toggle writes the save data at once and then refreshes both auto-shot
                // displays from the new value.
                SaveDataManager.saveData.configAutoShot = !autoShotSetting;

                SaveDataManager.WriteSaveData();        // セーブデータを書き込む
                GameManagerSe.SoundDecision10();        // SEを鳴らす
                UpdateConfigShotImage();
                CanvasGameStop.UpdateConfigShotImage();
                break;
        }
    }

    /// <summary>
    /// Sets both the sprite and the On/Off label from saveData; it needs instance, so Start must
    /// have run.
    /// </summary>
    public static void UpdateConfigShotImage()
    {
        // ショット自動ボタンステータスを更新
        if( SaveDataManager.saveData.configAutoShot )
        {
            // オートショットをオンにしている
            instance.canvasButtonAutoShot.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x300");
            instance.canvasButtonAutoShotText.GetComponent<TextMeshProUGUI>().text = "AutoShot\nOn";
        }
        else
        {
            instance.canvasButtonAutoShot.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x300");
            instance.canvasButtonAutoShotText.GetComponent<TextMeshProUGUI>().text = "AutoShot\nOff";
        }
    }
}
