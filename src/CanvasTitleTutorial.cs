/*
 * Drives the tutorial selection list on the title side. StartTutorial works as a two-tap choice:
 * the first tap on a number highlights its button with the red scroll sprite, and a second tap on
 * the same number saves the choice and loads the TutorialPlay scene. ResetMakimonoColorSize
 * returns the previously highlighted button to green at normal size. StgFixedUpdate pulses
 * whichever button is highlighted.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//-----------------------------
//管理シーン：TitleTutorial
//スクリプトの名目的な親オブジェクト：CanvasTutorialTitle
//-----------------------------
public class CanvasTitleTutorial : MonoBehaviourEx
{

    /// <summary>
    /// Holds the number last tapped; 0 means nothing has been selected yet.
    /// </summary>
    int currentActiveTutorial;
    GameObject buttonActive;
    /// <summary>
    /// Phase of the pulse, advanced on each StgFixedUpdate while a button is highlighted.
    /// </summary>
    int counterScale;


    //ヒエラルキーから引き込むオブジェクト
    public GameObject buttonTutorial01;
    public GameObject buttonTutorial02;
    public GameObject buttonTutorial03;
    public GameObject buttonTutorial04;
    public GameObject buttonTutorial05;
    public GameObject buttonTutorial06;
    public GameObject buttonTutorial07;
    public GameObject buttonTutorial08;
    public GameObject buttonTutorial09;
    public GameObject buttonTutorial10;
    public GameObject buttonTutorial11;
    public GameObject buttonTutorial12;

    // Start is called before the first frame update
    void Start()
    {
        SaitamaUtil.RegisterGameObject(this.gameObject);
        currentActiveTutorial = 0;
    }

    //いずれかのチュートリアルボタンが押され時か、そのチュートリアルを起動する
    public void StartTutorial(int tutorialNum)
    {
        // A repeated number launches the tutorial; because the field starts at 0, a call with 0
        // launches without any earlier selection.
        if (tutorialNum != currentActiveTutorial)
        {
            currentActiveTutorial = tutorialNum;
            GameObject obj;
            switch (tutorialNum)
            {
                case 1:
                    obj = buttonTutorial01;
                    break;
                case 2:
                    obj = buttonTutorial02;
                    break;
                case 3:
                    obj = buttonTutorial03;
                    break;
                case 4:
                    obj = buttonTutorial04;
                    break;
                case 5:
                    obj = buttonTutorial05;
                    break;
                case 6:
                    obj = buttonTutorial06;
                    break;
                case 7:
                    obj = buttonTutorial07;
                    break;
                case 8:
                    obj = buttonTutorial08;
                    break;
                case 9:
                    obj = buttonTutorial09;
                    break;
                case 10:
                    obj = buttonTutorial10;
                    break;
                case 11:
                    obj = buttonTutorial11;
                    break;
                // Any number outside 1 to 11 falls through to here and highlights button 12.
                default:
                    obj = buttonTutorial12;
                    break;
            }
            // Must run before buttonActive is replaced, or the old button would stay red and keep
            // whatever scale the pulse left it at.
            ResetMakimonoColorSize();
            obj.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100");
            buttonActive = obj;
            // 30 puts the pulse at cos(π); after the ++ to 31 the scale starts near its low of
            // 1.0, so there is no jump from the reset size.
            counterScale = 30;
        }else
        {
            GameManagerSe.SoundDecision10();

            // The scene names and tutorial number are stored and written out before the scene
            // load.
            SaveDataManager.saveData.scenePrev = "Title";
            SaveDataManager.saveData.sceneCur = "TutorialPlay";
            SaveDataManager.saveData.tutorialNum = tutorialNum;
            SaveDataManager.WriteSaveData();

            SceneManager.LoadScene("TutorialPlay");
        }

    }

    // Update is called once per frame
    public override void StgFixedUpdate()
    {
        if (buttonActive == null)
        {
            return;
        }

        counterScale++;
        // The scale swings between 1.00 and 1.04 over each 60 counts.
        buttonActive.transform.localScale = Vector3.one * (1.02f + Mathf.Cos(counterScale * Mathf.PI / 30.0f) * 0.02f);
    }

    void ResetMakimonoColorSize()
    {
        if(buttonActive == null)
        {
            return;
        }

        buttonActive.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100");
        // Undoes the scale the pulse left behind, not just the sprite.
        buttonActive.GetComponent<Image>().transform.localScale = Vector3.one;
    }
}
