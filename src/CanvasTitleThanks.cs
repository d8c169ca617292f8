/*
 * Runs a title-screen credits panel with four menu entries, each paired with a description page,
 * plus buttons that play music tracks. Tapping an entry goes through TapMenu. It hands the entry
 * to SetActiveMenu, which moves the red scroll sprite onto it and puts the green one back on the
 * previous entry. It hands the matching page to SetActiveDescription, which hides the previous
 * page and shows the new one, and then the scroll returns to the top. StgFixedUpdate keeps the
 * highlighted entry gently pulsing in size.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class CanvasTitleThanks : MonoBehaviourEx
{
    public ScrollRect scrollDescription;

    public GameObject menuShootingCave;
    public GameObject menuShootingRaizing;
    public GameObject menuMusic;
    public GameObject menuImage;

    public GameObject descriptionShootingCave;
    public GameObject descriptionShootingRaizing;
    public GameObject descriptionMusic;
    public GameObject descriptionImage;


    /// <summary>
    /// Null until the first TapMenu, so no entry is highlighted or pulsed before then.
    /// </summary>
    GameObject menuActive;
    GameObject descriptionActive;

    void Start()
    {
        SaitamaUtil.RegisterGameObject(this.gameObject);

        // The cave page is tracked as the shown page from the start, so the first tap on another
        // entry hides it.
        descriptionActive = descriptionShootingCave;

        // 1.0 is the top end of a ScrollRect's normalized vertical range.
        scrollDescription.verticalNormalizedPosition = 1.0f;
    }

    // Update is called once per frame
    public override void StgFixedUpdate()
    {
        if(menuActive == null)
        {
            return;
        }

        // Cosine with a period of 60 stgFrameCount steps, giving a scale between 0.99 and 1.01;
        // for example stgFrameCount 15 gives cos(π/2) = 0 and a scale of exactly 1.0.
        menuActive.transform.localScale = Vector3.one* (1.0f + Mathf.Cos(stgFrameCount * Mathf.PI / 30.0f) * 0.01f);
    }

    /// <summary>
    /// A string that matches no case changes nothing on screen, but it still plays the decision
    /// sound and resets the scroll.
    /// </summary>
    public void TapMenu(string menu)
    {
        switch(menu)
        {
            case "menuShootingCave":
                SetActiveMenu(menuShootingCave);
                SetActiveDescription(descriptionShootingCave);
                break;
            case "menuShootingRaizing":
                SetActiveMenu(menuShootingRaizing);
                SetActiveDescription(descriptionShootingRaizing);
                break;
            case "menuMusic":
                SetActiveMenu(menuMusic);
                SetActiveDescription(descriptionMusic);
                break;
            case "menuImage":
                SetActiveMenu(menuImage);
                SetActiveDescription(descriptionImage);
                break;
        }

        GameManagerSe.SoundDecision10();
        scrollDescription.verticalNormalizedPosition = 1.0f;
    }

    /// <summary>
    /// Names are matched exactly, case included; an unknown name plays nothing.
    /// </summary>
    public void TapMusic(string music)
    {
        switch (music)
        {
            case "stage1A":
                GameManagerAudio.PlayStage1A();
                break;
            case "stage2A":
                GameManagerAudio.PlayStage2A();
                break;
            case "stage3A":
                GameManagerAudio.PlayStage3A();
                break;
            case "stage4A":
                GameManagerAudio.PlayStage4A();
                break;
            case "stage5A":
                GameManagerAudio.PlayStage5A();
                break;
            case "stage5B":
                GameManagerAudio.PlayStage5B();
                break;

            case "stage1B":
                GameManagerAudio.PlayStage1B();
                break;
            case "stage3B":
                GameManagerAudio.PlayStage3B();
                break;
            case "stage4B":
                GameManagerAudio.PlayStage4B();
                break;
            case "stage4C":
                GameManagerAudio.PlayStage4C();
                break;
            case "stage5D":
                GameManagerAudio.PlayStage5D();
                break;

            case "stage6A":
                GameManagerAudio.PlayStage6A();
                break;
            case "stage6B":
                GameManagerAudio.PlayStage6B();
                break;
            case "stage6C":
                GameManagerAudio.PlayStage6C();
                break;


            case "stageTitle":
                GameManagerAudio.PlayTitle();
                break;
        }
    }

    void SetActiveDescription(GameObject obj)
    {
        if (descriptionActive != null)
        {
            descriptionActive.SetActive(false);
        }
        descriptionActive = obj;
        descriptionActive.SetActive(true);
    }

    void SetActiveMenu(GameObject obj)
    {
        if (menuActive != null)
        {
            // The previous entry is returned to green before the new one turns red, so only one
            // entry is red at a time.
            menuActive.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100");
        }
        menuActive = obj;
        menuActive.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100");
    }
}
