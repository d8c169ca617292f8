/*
 * Plays a warning overlay once triggered. ActivateWarningCall sets the shared flag and queues one
 * of three warning voice clips with a two-second delay, and Update then runs a sequence counted in
 * frames. Each frame the text slides left. Up to frame 149 the background fades in and the two
 * lines fill; after frame 300 they fade and empty again; after frame 500 the flag is cleared and
 * the object destroys itself. Start must run first, because it finds the parts by name and stores
 * the AudioSource in a static field.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 警告演出Canvasのクラス
/// </summary>
public class CanvasWarningCall : MonoBehaviour
{
    /// <summary>
    /// 背景色用オブジェクト
    /// </summary>
    GameObject objectBackground;

    /// <summary>
    /// アッパーライン用オブジェクト
    /// </summary>
    GameObject objectUppper;

    /// <summary>
    /// ロアーライン用オブジェクト
    /// </summary>
    GameObject objectLower;

    /// <summary>
    /// テキスト用オブジェクト
    /// </summary>
    GameObject objectText;

    /// <summary>
    /// テキスト現在位置
    /// </summary>
    float backTextCurrentPos = 1500.0f;

    /// <summary>
    /// 背景色専用の定数
    /// </summary>
    private const float backColorR = (226.0f / 256.0f);
    private const float backColorG = (192.0f / 256.0f);
    private const float backColorB = (52.0f / 256.0f);
    /// <summary>
    /// The alpha target is 192/256 = 0.75, the level CreateBackColor fades up to.
    /// </summary>
    private const float backColorA = (192.0f / 256.0f);
        
    /// <summary>
    /// 背景アップデート切り替え
    /// </summary>
    private static bool activateFlag = false;

    /// <summary>
    /// 背景テキスト位置定数
    /// </summary>
    private const float backTextPosY = -1500.0f;

    /// <summary>
    /// 現在のフレーム
    /// </summary>
    float frameCounter = 0.0f;

    /// <summary>
    /// 現在のフレームカラーA
    /// </summary>
    float backColorCurentA = 0.0f;

    /// <summary>
    /// ラインアニメーション現在の量
    /// </summary>
    float backLineCurrentAmount = 0.0f;

    /// <summary>
    /// カンバステキストの音声
    /// </summary>
    private static AudioSource audioSource;

    /// <summary>
    /// 擬似ランダム用のインスタンス
    /// </summary>
    private static readonly System.Random rnd = new System.Random();

    /// <summary>
    /// 初期化処理
    /// </summary>
    void Start()
    {
        objectBackground = GameObject.Find("CanvasWarningBackColor");
        objectUppper = GameObject.Find("CanvasWarningUpperLine");
        objectLower = GameObject.Find("CanvasWarningLowerLine");
        objectText = GameObject.Find("CanvasWarningText");
        audioSource = GetComponent<AudioSource>();

        // The flag is static and outlives this object, so it is cleared here before any
        // ActivateWarningCall.
        activateFlag = false;
    }

    /// <summary>
    /// 本クラスを、アクディベイトしたいときは、このメソッドを呼び出す。
    /// </summary>
    public static void ActivateWarningCall()
    {
        activateFlag = true;
        // Next(0, 3) yields 0, 1 or 2, formatted as 00, 01 or 02 to complete the clip name.
        int randomNum = rnd.Next(0, 3);
        audioSource.clip = Resources.Load("Sounds/Warning/WarningSaitama" + randomNum.ToString("00"), typeof(AudioClip)) as AudioClip;
        audioSource.PlayDelayed(2.0f);
    }

    /// <summary>
    /// アクディベイトした時だけ実行される
    /// </summary>
    void Update()
    {
        // Counting is per rendered frame, so the length of the sequence in seconds follows the
        // frame rate.
        if (!activateFlag) { return; }

        // フレーム進める
        frameCounter++;

        CreateBackText();

        // 150フレームまで背景色とラインを作成
        if (frameCounter < 150.0f)
        {
            CreateBackColor();
            CreateBackLine();
        }

        // 300フレーム経過したら背景色とラインを削除
        if (frameCounter > 300.0f)
        {
            DeleteBackColor();
            DeleteBackLine();
        }

        // 残らないように自動消滅
        if (frameCounter > 500.0f)
        {
            // Frames 150 to 300 hold the full overlay. After frame 500 the shared flag is cleared
            // and then the object is destroyed.
            activateFlag = false;
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// 背景色の透明度を上げていく
    /// </summary>
    private void CreateBackColor()
    {
        if (backColorCurentA <= backColorA)
        {
            // Alpha climbs 0.01 per frame while at or below 0.75, ending near 0.76 after about 76
            // frames, inside the 149-frame build-up.
            backColorCurentA += (1.0f / 100.0f);
        }
        objectBackground.GetComponent<Image>().color = new Color(backColorR, backColorG, backColorB, backColorCurentA);
    }

    /// <summary>
    /// 背景のラインを描き進めていく
    /// </summary>
    private void CreateBackLine()
    {
        if (backLineCurrentAmount < 1.0f)
        {
            // The fill rises 0.01 per frame and is full after 100 frames; both lines share one
            // amount, so they move together.
            backLineCurrentAmount += (1.0f / 100.0f);
            objectUppper.GetComponent<Image>().fillAmount = backLineCurrentAmount;
            objectLower.GetComponent<Image>().fillAmount = backLineCurrentAmount;
        }
    }

    /// <summary>
    /// テキスト位置を左へ動かしていき、ある程度動いたら固定する
    /// </summary>
    private void CreateBackText()
    {
        // テキストの位置を変更、ある程度動いたら固定する
        if (backTextCurrentPos >= backTextPosY) { backTextCurrentPos -= 8.0f; }
        // The text moves 8 units per frame while at or above -1500. From 1500 it takes 375 frames
        // to reach -1500, and one more step leaves it at -1508, where it stays.
        objectText.GetComponent<Image>().rectTransform.localPosition = new Vector3(backTextCurrentPos, 400.0f, 0.0f);
    }

    /// <summary>
    /// 背景色の透明度を下げていく
    /// </summary>
    private void DeleteBackColor()
    {
        // 透明度を下げていく
        if (backColorCurentA >= 0.0f) { backColorCurentA -= (1.0f / 100.0f); }
        // Alpha steps down 0.01 per frame from frame 301, so about 76 frames bring it to zero,
        // well before frame 500.
        objectBackground.GetComponent<Image>().color = new Color(backColorR, backColorG, backColorB, backColorCurentA);
    }

    /// <summary>
    /// 背景のラインを減少させていく
    /// </summary>
    private void DeleteBackLine()
    {
        if (backLineCurrentAmount > 0.0f)
        {
            backLineCurrentAmount -= (1.0f / 100.0f);
            objectUppper.GetComponent<Image>().fillAmount = backLineCurrentAmount;
            objectLower.GetComponent<Image>().fillAmount = backLineCurrentAmount;
        }
    }
}
