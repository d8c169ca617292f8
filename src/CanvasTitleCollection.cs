/*
 * Shows the enemy collection page: 32 scroll buttons, each paired with one description object.
 * TapMenu maps a key string to its pair and turns the previous scroll green and the new one red.
 * It then hides the previous description, shows the new one, plays the decision sound and scrolls
 * the description view to the top. menuActive and descriptionActive keep the current pair between
 * taps. StgFixedUpdate pulses menuActive's scale using the base class's stgFrameCount.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class CanvasTitleCollection : MonoBehaviourEx
{
    /// <summary>
    /// Scroll view holding the descriptions. Its position is set back to the top on each tap.
    /// </summary>
    public ScrollRect scrollDescription;

    public GameObject menu11CarBlue;
    public GameObject menu11CarRed;
    public GameObject menu11Vanilla;
    public GameObject menu11Saiboku;
    public GameObject menu11Omiya;
    public GameObject menu11Urawa;
    public GameObject menu11King;
    public GameObject menu12CarBlue;
    public GameObject menu12CarRed;
    public GameObject menu12Vanilla;
    public GameObject menu12Saiboku;
    public GameObject menu12Malaria;
    public GameObject menu12Jumangoku;
    public GameObject menu12Musashino;
    public GameObject menu13Malaria;
    public GameObject menu13GokaboA;
    public GameObject menu13GokaboB;
    public GameObject menu13Atsubei;
    public GameObject menu13Yamada;
    public GameObject menu13GokaboC;
    public GameObject menu13Kencho;
    public GameObject menu13KenchoMini;
    public GameObject menu14KobatonM;
    public GameObject menu14KobatonF;
    public GameObject menu14Vanilla;
    public GameObject menu14CarBlue;
    public GameObject menu14Urawa;
    public GameObject menu14Arakawa;
    public GameObject menu14Moukoneeyo;
    public GameObject menu14HomoFly;
    public GameObject menu14HomoWalk;
    public GameObject menu14HomoBig;

    public GameObject description11CarBlue;
    public GameObject description11CarRed;
    public GameObject description11Vanilla;
    public GameObject description11Saiboku;
    public GameObject description11Omiya;
    public GameObject description11Urawa;
    public GameObject description11King;
    public GameObject description12CarBlue;
    public GameObject description12CarRed;
    public GameObject description12Vanilla;
    public GameObject description12Saiboku;
    public GameObject description12Malaria;
    public GameObject description12Jumangoku;
    public GameObject description12Musashino;
    public GameObject description13Malaria;
    public GameObject description13GokaboA;
    public GameObject description13GokaboB;
    public GameObject description13Atsubei;
    public GameObject description13Yamada;
    public GameObject description13GokaboC;
    public GameObject description13Kencho;
    public GameObject description13KenchoMini;
    public GameObject description14KobatonM;
    public GameObject description14KobatonF;
    public GameObject description14Vanilla;
    public GameObject description14CarBlue;
    public GameObject description14Urawa;
    public GameObject description14Arakawa;
    public GameObject description14Moukoneeyo;
    public GameObject description14HomoFly;
    public GameObject description14HomoWalk;
    public GameObject description14HomoBig;

    /// <summary>
    /// The currently highlighted scroll and the visible description. menuActive stays null until
    /// the first tap, which keeps StgFixedUpdate from scaling anything. descriptionActive is set in
    /// Start.
    /// </summary>
    GameObject menuActive;
    GameObject descriptionActive;
 
    private void Start()
    {
        SaitamaUtil.RegisterGameObject(this.gameObject);
        // Marks description11CarBlue as current, so the first tap deactivates it before showing
        // the tapped description. A first tap on 11CarBlue turns the same object off and then on
        // again.
        descriptionActive = description11CarBlue;
    }

    public override void StgFixedUpdate()
    {
        // No scroll has been tapped yet.
        if (menuActive == null) return;
        // 1.0 + cos(stgFrameCount * PI / 30) * 0.01 swings between 0.99 and 1.01 over 60 ticks.
        // The phase comes from the shared frame count and is not reset on a tap, so a newly
        // highlighted scroll joins the pulse at whatever point it has reached.
        menuActive.transform.localScale = Vector3.one * (1.0f + Mathf.Cos(stgFrameCount * Mathf.PI / 30.0f) * 0.01f);
    }

    /// <summary>
    /// Each key is a field name without its menu prefix: 11CarBlue selects menu11CarBlue and
    /// description11CarBlue. An unrecognized key leaves both selections unchanged but still plays
    /// the sound and resets the scroll view.
    /// </summary>
    public void TapMenu(string menu)
    {
        // Each case calls SetActiveMenu and then SetActiveDescription. The two touch separate
        // objects, so their order does not change the result.
        switch (menu) {
            case "11CarBlue":
                SetActiveMenu(menu11CarBlue);
                SetActiveDescription(description11CarBlue);
                break;
            case "11CarRed":
                SetActiveMenu(menu11CarRed);
                SetActiveDescription(description11CarRed);
                break;
            case "11Vanilla":
                SetActiveMenu(menu11Vanilla);
                SetActiveDescription(description11Vanilla);
                break;
            case "11Saiboku":
                SetActiveMenu(menu11Saiboku);
                SetActiveDescription(description11Saiboku);
                break;
            case "11Omiya":
                SetActiveMenu(menu11Omiya);
                SetActiveDescription(description11Omiya);
                break;
            case "11Urawa":
                SetActiveMenu(menu11Urawa);
                SetActiveDescription(description11Urawa);
                break;
            case "11King":
                SetActiveMenu(menu11King);
                SetActiveDescription(description11King);
                break;
            case "12CarBlue":
                SetActiveMenu(menu12CarBlue);
                SetActiveDescription(description12CarBlue);
                break;
            case "12CarRed":
                SetActiveMenu(menu12CarRed);
                SetActiveDescription(description12CarRed);
                break;
            case "12Vanilla":
                SetActiveMenu(menu12Vanilla);
                SetActiveDescription(description12Vanilla);
                break;
            case "12Saiboku":
                SetActiveMenu(menu12Saiboku);
                SetActiveDescription(description12Saiboku);
                break;
            case "12Malaria":
                SetActiveMenu(menu12Malaria);
                SetActiveDescription(description12Malaria);
                break;
            case "12Jumangoku":
                SetActiveMenu(menu12Jumangoku);
                SetActiveDescription(description12Jumangoku);
                break;
            case "12Musashino":
                SetActiveMenu(menu12Musashino);
                SetActiveDescription(description12Musashino);
                break;
            case "13Malaria":
                SetActiveMenu(menu13Malaria);
                SetActiveDescription(description13Malaria);
                break;
            case "13GokaboA":
                SetActiveMenu(menu13GokaboA);
                SetActiveDescription(description13GokaboA);
                break;
            case "13GokaboB":
                SetActiveMenu(menu13GokaboB);
                SetActiveDescription(description13GokaboB);
                break;
            case "13Atsubei":
                SetActiveMenu(menu13Atsubei);
                SetActiveDescription(description13Atsubei);
                break;
            case "13Yamada":
                SetActiveMenu(menu13Yamada);
                SetActiveDescription(description13Yamada);
                break;
            case "13GokaboC":
                SetActiveMenu(menu13GokaboC);
                SetActiveDescription(description13GokaboC);
                break;
            case "13Kencho":
                SetActiveMenu(menu13Kencho);
                SetActiveDescription(description13Kencho);
                break;
            case "13KenchoMini":
                SetActiveMenu(menu13KenchoMini);
                SetActiveDescription(description13KenchoMini);
                break;
            case "14KobatonM":
                SetActiveMenu(menu14KobatonM);
                SetActiveDescription(description14KobatonM);
                break;
            case "14KobatonF":
                SetActiveMenu(menu14KobatonF);
                SetActiveDescription(description14KobatonF);
                break;
            case "14Vanilla":
                SetActiveMenu(menu14Vanilla);
                SetActiveDescription(description14Vanilla);
                break;
            case "14CarBlue":
                SetActiveMenu(menu14CarBlue);
                SetActiveDescription(description14CarBlue);
                break;
            case "14Urawa":
                SetActiveMenu(menu14Urawa);
                SetActiveDescription(description14Urawa);
                break;
            case "14Arakawa":
                SetActiveMenu(menu14Arakawa);
                SetActiveDescription(description14Arakawa);
                break;
            case "14Moukoneeyo":
                SetActiveMenu(menu14Moukoneeyo);
                SetActiveDescription(description14Moukoneeyo);
                break;
            case "14HomoFly":
                SetActiveMenu(menu14HomoFly);
                SetActiveDescription(description14HomoFly);
                break;
            case "14HomoWalk":
                SetActiveMenu(menu14HomoWalk);
                SetActiveDescription(description14HomoWalk);
                break;
            case "14HomoBig":
                SetActiveMenu(menu14HomoBig);
                SetActiveDescription(description14HomoBig);
                break;
            default:
                break;
        }

        // Runs for every tap, including unknown keys and a repeat tap on the current scroll.
        GameManagerSe.SoundDecision10();

        // In Unity's ScrollRect, 1 is the top of the vertical range. The newly shown
        // description therefore opens scrolled to its beginning.
        scrollDescription.verticalNormalizedPosition = 1.0f;
    }

    // Descriptionのアクティブ非アクティブ
    private void SetActiveDescription(GameObject obj)
    {
        // Only one description is active at a time, because the old one is turned off before the
        // new one replaces it. Tapping the current key turns the same object off and back on. obj
        // is used without a check, so it must be non-null.
        if (descriptionActive != null) descriptionActive.SetActive(false);
        descriptionActive = obj;
        descriptionActive.SetActive(true);
    }

    // Menuのアクティブ非アクティブ
    private void SetActiveMenu(GameObject obj)
    {
        // The previous scroll goes back to green and the new one turns red. When both are the same
        // object, both lines hit it and it ends red.
        if (menuActive != null) menuActive.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoGreen800x100");
        menuActive = obj;
        menuActive.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/Makimono/MakimonoRed800x100");
    }
}
