/*
 * Lets the player pick one of two shot types with two taps. The first tap on a card highlights it:
 * it swaps both card sprites, rewrites the description and starts a pulsing scale on that card. A
 * second tap on the same card stores the choice in SaveDataManager.saveData and sets the
 * CanvasMenuManager move for the next screen. FixedUpdate reads typeShot so that only the
 * highlighted card pulses. Both cards share counterScale, which is reset on every new highlight.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// 装備確認キャンバス
/// </summary>
public class CanvasMenuWeapon : MonoBehaviour
{
    // ゲームデータ
    public GameObject saveData;

    // メニュー管理
    public GameObject menuManager;

    // リンナーキャンバス
    public GameObject canvasMenuWeaponLinner;

    // 一人8ショットキャンバス
    public GameObject canvasMenuWeaponWide;

    // 説明キャンバス
    public GameObject canvasMenuWeaponDescription;

    // ショットタイプ
    enum TYPE_SHOT
    {
        /// <summary>
        /// NULL is the starting value, so before the first tap FixedUpdate pulses neither card and
        /// no tap can confirm a choice.
        /// </summary>
        LINNER,
        WIDE,
        NULL
    }

    // ショットタイプ
    private TYPE_SHOT typeShot = TYPE_SHOT.NULL;

    // 装備選択カウンター
    private int counterScale = 30;

    /// <summary>
    /// 毎フレーム行う処理
    /// </summary>
    private void FixedUpdate()
    {
        // Scale = 1.05 + cos(counterScale * PI / 30) * 0.05, which swings between 1.00 and 1.10
        // over 60 ticks. Starting from counterScale 30 gives cos(PI) = -1, so a newly highlighted
        // card begins at its normal size of 1.00 and reaches 1.10 when the counter hits 60, with
        // no jump. When typeShot is NULL, neither case runs.
        switch (typeShot)
        {
            case TYPE_SHOT.LINNER:
                counterScale += 1;
                canvasMenuWeaponLinner.transform.localScale = Vector3.one * (1.05f + Mathf.Cos(counterScale * Mathf.PI / 30.0f) * 0.05f);
                break;

            case TYPE_SHOT.WIDE:
                counterScale += 1;
                canvasMenuWeaponWide.transform.localScale = Vector3.one * (1.05f + Mathf.Cos(counterScale * Mathf.PI / 30.0f) * 0.05f);
                break;
        }
    }

    /// <summary>
    /// 装備ボタン
    /// </summary>
    /// <param name="card"></param>
    public void TriggerCardSelect(string card)
    {
        // The confirm branches are tested before the highlight branches. In the other order a
        // second tap would only highlight the card again, and the choice could never be saved. A
        // card string other than LINNER or WIDE matches no branch and changes nothing.
        if (card == "LINNER" && typeShot == TYPE_SHOT.LINNER)
        {
            // 装備確定
            SaveDataManager.saveData.typeShot = SaveData.TYPE_SHOT.LINNER;
            // The next move is set only after saveData.typeShot has been written.
            SetGoNextParam();
            GameManagerSe.SoundDecision10();
        }

        else if (card == "WIDE" && typeShot == TYPE_SHOT.WIDE)
        {
            // 装備確定
            SaveDataManager.saveData.typeShot = SaveData.TYPE_SHOT.WIDE;
            SetGoNextParam();
            GameManagerSe.SoundDecision10();
        }

        else if (card == "LINNER")
        {
            // 埼玉ネギICBMのスプライトをアクティブにする
            canvasMenuWeaponLinner.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Menu/WeaponLinnerActive");

            // 一人8ショットのスプライトを非アクティブにする
            canvasMenuWeaponWide.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Menu/WeaponWide");

            // ショットタイプ変更
            typeShot = TYPE_SHOT.LINNER;

            // 一人8ショットをノーマルの大きさに戻す
            canvasMenuWeaponWide.transform.localScale = Vector3.one;

            // カウンター初期化
            counterScale = 30;

            // 説明文の表示変更
            canvasMenuWeaponDescription.GetComponent<TextMeshProUGUI>().text = "さいたま国北部で収穫される\n甘みの強いネギ\n\nもう1回タップで装備確定";
        }

        else if (card == "WIDE")
        {
            // 一人8ショットのスプライトをアクティブにする
            canvasMenuWeaponWide.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Menu/WeaponWideActive");

            // 埼玉ネギICBMのスプライトを非アクティブにする
            canvasMenuWeaponLinner.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Menu/WeaponLinner");

            // ショットタイプ変更
            typeShot = TYPE_SHOT.WIDE;

            // 埼玉ネギICBをノーマルの大きさに戻す
            canvasMenuWeaponLinner.transform.localScale = Vector3.one;

            // カウンター初期化
            counterScale = 30;

            // 説明文の表示変更
            canvasMenuWeaponDescription.GetComponent<TextMeshProUGUI>().text = "さいたま国南部が発祥とされる米菓子\n\nもう1回タップで装備確定";
        }
    }

    /// <summary>
    /// データ確定後の遷移条件の記入
    /// </summary>
    private void SetGoNextParam()
    {
        // Picks the CanvasMenuManager move from the battle mode already stored in the save data.
        // Any mode other than STAGE or ARCADE leaves moveType as it was.
        switch (SaveDataManager.saveData.typeBattleMode)
        {
            case SaveData.TYPE_BATTLE_MODE.STAGE:
                menuManager.GetComponent<CanvasMenuManager>().moveType = CanvasMenuManager.MOVE_TYPE.GO_STAGE;
                break;

            case SaveData.TYPE_BATTLE_MODE.ARCADE:
                menuManager.GetComponent<CanvasMenuManager>().moveType = CanvasMenuManager.MOVE_TYPE.GO_ARCADE;
                break;
        }

    }
}
