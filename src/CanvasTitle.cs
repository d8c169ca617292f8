/*
 * Runs the title screen in two parts. First a timed intro plays sounds, slides the title pictures
 * into place and starts the title music. Then a mode menu of six scroll images takes two taps per
 * choice. StgFixedUpdate drives both the intro, timed by the base class's stgFrameCount, and the
 * pulse of the scroll that gameMode marks as selected. TapModeSelect moves gameMode between NULL
 * and the modes; a repeat tap either saves the battle mode and loads StageSelect or hands the move
 * to CanvasTitleManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class CanvasTitle : MonoBehaviourEx
{
    /// <summary>
    /// NULL means no scroll is highlighted, so StgFixedUpdate pulses none of them.
    /// </summary>
    public enum GAME_MODE
    {
        NULL,
        STAGE,
        ARCADE,
        TUTORIAL,
        COLLECTION,
        THANKS,
        PRIVACY,
        ADS
    }

    public GameObject saveData;
    public GameObject canvasTitleManager;
    public GameObject gameManagerAudio;
    public GameObject ImageDaremoinai;
    public GameObject ImageZuzaaa;
    public GameObject ImageMapWhite;
    public GameObject ImageMapRemark;
    public GameObject ImageTitle;
    public GameObject TextMode;
    public GameObject TextDescription;
    public GameObject TextReTap;
    public GameObject ImageMakimonoStage;
    public GameObject ImageMakimonoArcade;
    public GameObject ImageMakimonoTutorial;
    public GameObject ImageMakimonoCollection;
    public GameObject ImageMakimonoThanks;
    public GameObject ImageMakimonoPrivacy;

    /// <summary>
    /// Start-time positions of the intro pictures. MovePictures offsets from these every frame
    /// instead of from the current position, so the slide cannot build up drift and always ends at
    /// the same place.
    /// </summary>
    private Vector3 posInitImageDaremoinai;
    private Vector3 posInitImageZuzaaa;
    private Vector3 posInitImageMapWhite;
    private Vector3 posInitImageMapRemark;
    private Vector3 posInitImageTitle;
    private Vector3 posInitTextMode;

    /// <summary>
    /// Phase of the selected scroll's pulse. It is set to 30 on each new highlight and advanced
    /// once per call in StgFixedUpdate.
    /// </summary>
    private int counterScale;

    // ゲームモード
    private GAME_MODE gameMode;

    private void Start()
    {
        // Cached from the layout as placed in the scene, so the distances in MovePictures are
        // measured from there.
        posInitImageDaremoinai = ImageDaremoinai.transform.localPosition;
        posInitImageZuzaaa = ImageZuzaaa.transform.localPosition;
        posInitImageMapWhite = ImageMapWhite.transform.localPosition;
        posInitImageMapRemark = ImageMapRemark.transform.localPosition;
        posInitImageTitle = ImageTitle.transform.localPosition;
        posInitTextMode = TextMode.transform.localPosition;

        // The retap prompt stays empty until the first tap reaches TapModeSelect.
        TextReTap.GetComponent<TextMeshProUGUI>().text = string.Empty;

        SaitamaUtil.RegisterGameObject(this.gameObject);
    }

    public override void StgFixedUpdate()
    {
        // Intro timeline in stgFrameCount ticks: a sound at 1, the slide from 31 through 90, a
        // second sound at 91 and the title music at 150. Each one-off event is an equality test,
        // so it runs only on the tick whose count matches.
        if (stgFrameCount == 1)
        {
            GameManagerSe.soundDaremoinai();
        }

        // Ticks 31 to 90 are 60 ticks, which MovePictures maps to time 1/60 through 1.0. The
        // pictures therefore reach their final positions at tick 90 and are not touched
        // afterwards.
        if (stgFrameCount > 30 && stgFrameCount <= 90)
        {
            MovePictures();
        }

        if (stgFrameCount == 91)
        {
            GameManagerSe.soundBossDestroy();
        }

        if (stgFrameCount == 150)
        {
            GameManagerAudio.PlayTitle();
        }

        // ゲームモードによって場合分け
        switch (gameMode)
        {
            // Every scroll uses the same pulse: 1.02 + cos(counterScale * PI / 30) * 0.02 ranges
            // from 1.00 to 1.04 with a 60-tick period. counterScale 30 gives cos(PI) = -1, so a
            // new highlight starts at 1.00, the same scale ResetMakimonoColorSize leaves it at.
            // This switch runs on every call, whatever the intro has reached.
            case GAME_MODE.STAGE:
                counterScale += 1;
                ImageMakimonoStage.transform.localScale = Vector3.one * (1.02f + Mathf.Cos(counterScale * Mathf.PI / 30.0f) * 0.02f);
                break;

            case GAME_MODE.ARCADE:
                counterScale += 1;
                ImageMakimonoArcade.transform.localScale = Vector3.one * (1.02f + Mathf.Cos(counterScale * Mathf.PI / 30.0f) * 0.02f);
                break;

            case GAME_MODE.TUTORIAL:
                counterScale += 1;
                ImageMakimonoTutorial.transform.localScale = Vector3.one * (1.02f + Mathf.Cos(counterScale * Mathf.PI / 30.0f) * 0.02f);
                break;

            case GAME_MODE.COLLECTION:
                counterScale += 1;
                ImageMakimonoCollection.transform.localScale = Vector3.one * (1.02f + Mathf.Cos(counterScale * Mathf.PI / 30.0f) * 0.02f);
                break;

            case GAME_MODE.THANKS:
                counterScale += 1;
                ImageMakimonoThanks.transform.localScale = Vector3.one * (1.02f + Mathf.Cos(counterScale * Mathf.PI / 30.0f) * 0.02f);
                break;

            case GAME_MODE.PRIVACY:
                counterScale += 1;
                ImageMakimonoPrivacy.transform.localScale = Vector3.one * (1.02f + Mathf.Cos(counterScale * Mathf.PI / 30.0f) * 0.02f);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Every tap sets the retap prompt, even one with an unrecognized mode, and each known mode
    /// also rewrites the description before testing for a confirm. The first tap on a mode
    /// highlights it. A tap on the mode already held in gameMode confirms it.
    /// </summary>
    public void TapModeSelect(string mode)
    {
        TextReTap.GetComponent<TextMeshProUGUI>().text = "もう1度タップで確定！";

        // 選択された文字列によって場合分け
        switch (mode)
        {
            case "Stage":
                TextDescription.GetComponent<TextMeshProUGUI>().text = "ステージ別モード。5ステージ2周+\n真ボス構成。2周目はアーケード\nゲーム相当の難度設定にしています。";
                // Confirming Stage writes scenePrev, sceneCur and typeBattleMode and saves them
                // with WriteSaveData before LoadScene runs, so the stored values are written
                // before the scene changes.
                if (gameMode == GAME_MODE.STAGE)
                {
                    // 決定音
                    GameManagerSe.SoundDecision10();

                    // 遷移元のシーン名変更
                    SaveDataManager.saveData.scenePrev = "Title";

                    // 遷移先のシーン名変更
                    SaveDataManager.saveData.sceneCur = "StageSelect";

                    // バトルモード設定(難度)
                    SaveDataManager.saveData.typeBattleMode = SaveData.TYPE_BATTLE_MODE.STAGE;

                    // ゲームデータ書き込み
                    SaveDataManager.WriteSaveData();

                    // 指定シーンへ移動
                    SceneManager.LoadScene("StageSelect");
                }

                else
                {
                    // gameMode is set, then every scroll is reset to green at scale 1, and only
                    // then is this scroll turned red. Doing the reset after the red sprite would
                    // turn it green again.
                    gameMode = GAME_MODE.STAGE;
                    ResetMakimonoColorSize();
                    ImageMakimonoStage.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100");

                    // Restarts the pulse at its 1.00 low point, so the newly red scroll does not
                    // jump in size.
                    counterScale = 30;
                }
                break;

            case "Arcade":
                TextDescription.GetComponent<TextMeshProUGUI>().text = "アーケードゲームとほぼ同じルールで\n全11ステージの通しプレー";

                // Arcade confirms the same way as Stage. Only typeBattleMode differs, and both go
                // to StageSelect.
                if (gameMode == GAME_MODE.ARCADE)
                {
                    // 決定音
                    GameManagerSe.SoundDecision10();

                    // 遷移元のシーン名変更
                    SaveDataManager.saveData.scenePrev = "Title";

                    // 遷移先のシーン名変更
                    SaveDataManager.saveData.sceneCur = "StageSelect";

                    // バトルモード設定(難度)
                    SaveDataManager.saveData.typeBattleMode = SaveData.TYPE_BATTLE_MODE.ARCADE;

                    // ゲームデータ書き込み
                    SaveDataManager.WriteSaveData();

                    // ステージセレクト画面へ移動
                    SceneManager.LoadScene("StageSelect");
                }

                else
                {
                    gameMode = GAME_MODE.ARCADE;
                    ResetMakimonoColorSize();
                    ImageMakimonoArcade.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100");

                    counterScale = 30;
                }
                break;

            case "Tutorial":
                TextDescription.GetComponent<TextMeshProUGUI>().text = "「切り返し」「名古屋撃ち」などの\n基本テクニックの説明\n(シューティング未経験者向け)";

                // These in-scene modes confirm through CanvasTitleManager.SetMoveType instead of
                // loading a scene.
                if (gameMode == GAME_MODE.TUTORIAL)
                {
                    // チュートリアル移動
                    canvasTitleManager.GetComponent<CanvasTitleManager>().SetMoveType(CanvasTitleManager.MOVE_TYPE.TUTORIAL);

                    // 決定音
                    GameManagerSe.SoundDecision10();

                    // Clears the selection after the hand-off, so StgFixedUpdate stops pulsing.
                    // Back on the title, the next tap on any mode only highlights it again.
                    gameMode = GAME_MODE.NULL;
                    ResetMakimonoColorSize();
                }

                else
                {
                    gameMode = GAME_MODE.TUTORIAL;
                    ResetMakimonoColorSize();
                    ImageMakimonoTutorial.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100");

                    counterScale = 30;
                }
                break;

            case "Collection":
                TextDescription.GetComponent<TextMeshProUGUI>().text = "埼弾に登場する\n敵キャラクター一覧です";

                if (gameMode == GAME_MODE.COLLECTION)
                {
                    // コレクション移動
                    canvasTitleManager.GetComponent<CanvasTitleManager>().SetMoveType(CanvasTitleManager.MOVE_TYPE.COLLECTION);

                    // 決定音
                    GameManagerSe.SoundDecision10();

                    gameMode = GAME_MODE.NULL;
                    ResetMakimonoColorSize();
                }

                else
                {
                    gameMode = GAME_MODE.COLLECTION;
                    ResetMakimonoColorSize();
                    ImageMakimonoCollection.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100");

                    counterScale = 30;
                }
                break;

            case "Thanks":
                TextDescription.GetComponent<TextMeshProUGUI>().text = "埼弾の元ネタ紹介です\n元ネタとなる作品も\n遊んで頂けると幸いです";
                if (gameMode == GAME_MODE.THANKS)
                {
                    // 元ネタ紹介移動
                    canvasTitleManager.GetComponent<CanvasTitleManager>().SetMoveType(CanvasTitleManager.MOVE_TYPE.THANKS);

                    // 決定音
                    GameManagerSe.SoundDecision10();

                    gameMode = GAME_MODE.NULL;
                    ResetMakimonoColorSize();
                }

                else
                {
                    gameMode = GAME_MODE.THANKS;
                    ResetMakimonoColorSize();
                    ImageMakimonoThanks.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100");

                    counterScale = 30;
                }
                break;

            case "Privacy":
                TextDescription.GetComponent<TextMeshProUGUI>().text = "プライバシーポリシー";
                if (gameMode == GAME_MODE.PRIVACY)
                {
                    // プライバシーポリシー移動
                    canvasTitleManager.GetComponent<CanvasTitleManager>().SetMoveType(CanvasTitleManager.MOVE_TYPE.PRIVACY);

                    // 決定音
                    GameManagerSe.SoundDecision10();

                    gameMode = GAME_MODE.NULL;
                    ResetMakimonoColorSize();
                }

                else
                {
                    gameMode = GAME_MODE.PRIVACY;
                    ResetMakimonoColorSize();
                    ImageMakimonoPrivacy.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100");

                    counterScale = 30;
                }
                break;

            // An unknown mode string gets only the retap prompt set above.
            default:
                break;
        }
    }

    /// <summary>
    /// Returns all six scrolls to the green sprite at normal scale. It runs on every new highlight
    /// and after each in-scene confirm, so at most one scroll is red and pulsing at a time.
    /// </summary>
    private void ResetMakimonoColorSize()
    {
        ImageMakimonoStage.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100");
        // The Image component's transform is the GameObject's Transform, so this clears any pulse
        // scale left by StgFixedUpdate.
        ImageMakimonoStage.GetComponent<Image>().transform.localScale = Vector3.one;

        ImageMakimonoArcade.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100");
        ImageMakimonoArcade.GetComponent<Image>().transform.localScale = Vector3.one;

        ImageMakimonoTutorial.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100");
        ImageMakimonoTutorial.GetComponent<Image>().transform.localScale = Vector3.one;

        ImageMakimonoCollection.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100");
        ImageMakimonoCollection.GetComponent<Image>().transform.localScale = Vector3.one;

        ImageMakimonoThanks.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100");
        ImageMakimonoThanks.GetComponent<Image>().transform.localScale = Vector3.one;

        ImageMakimonoPrivacy.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100");
        ImageMakimonoPrivacy.GetComponent<Image>().transform.localScale = Vector3.one;
    }

    private void MovePictures()
    {
        // Normalized progress through the slide: tick 31 gives 1/60, tick 60 gives 0.5 and tick 90
        // gives 1.0. Mathf.Min holds it at 1.0 if the method is called later.
        float time = Mathf.Min((stgFrameCount - 30) / 60.0f, 1.0f);

        // Each item moves along one axis by a fixed distance scaled by time. At time 0.5
        // ImageDaremoinai is 480 left of its start, and at 1.0 it is 960 left. ImageMapRemark and
        // TextMode rise while ImageTitle drops.
        ImageDaremoinai.transform.localPosition = posInitImageDaremoinai + Vector3.left * time * 960f;
        ImageZuzaaa.transform.localPosition = posInitImageZuzaaa + Vector3.left * time * 1600f;
        ImageMapWhite.transform.localPosition = posInitImageMapWhite + Vector3.left * time * 700f;
        ImageMapRemark.transform.localPosition = posInitImageMapRemark + Vector3.up * time * 1200f;
        ImageTitle.transform.localPosition = posInitImageTitle + Vector3.down * time * 260f;
        TextMode.transform.localPosition = posInitTextMode + Vector3.up * time * 1200f;
    }
}
