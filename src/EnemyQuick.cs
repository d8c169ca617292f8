/*
 * Shows a "Quick Destroy" banner that slides across the top of the screen and hides itself after
 * 240 ticks. Start stores the instance in a static field and deactivates the object, so it begins
 * hidden. The static textDisplay has to be set before the object is activated, because OnEnable
 * reads it to choose the label and also resets the tick count.
 */
using System;
using UnityEngine;

using TMPro;

public class EnemyQuick : MonoBehaviourEx
{
    public enum TEXT_DISPLAY
    {
        QUICK01,
        QUICK02,
        QUICK03
    }

    public static EnemyQuick instance;
    public static TEXT_DISPLAY textDisplay;

    void Start()
    {
        SaitamaUtil.RegisterGameObject(this.gameObject);
        instance = this.GetComponent<EnemyQuick>();
        textDisplay = TEXT_DISPLAY.QUICK01;
        // Deactivating right after registering keeps the banner hidden until it is enabled again.
        this.gameObject.SetActive(false);
    }

    public override void StgFixedUpdate()
    {
        // x = ((120 - n) / 120)^3 * 6 at y = 3.8. At tick 0, x = 6; at tick 60, x = 0.75; at tick
        // 120, x = 0; at tick 240 the base is -1, so x = -6. The banner slows to a stop in the
        // middle and then speeds off to the left.
        this.transform.position = Vector3.up * 3.8f + Vector3.right * (float)(Math.Pow((120 - this.stgFrameCount) / 120d, 3)) * 6f;

        if(this.stgFrameCount == 30)
        {

            GameManagerSe.SoundRicochets1();
        }

        if (this.stgFrameCount == 240) this.gameObject.SetActive(false);

    }

    protected void OnEnable()
    {
        this.stgFrameCount = 0;

        switch(textDisplay)
        {
            case TEXT_DISPLAY.QUICK01:
                // The label has to sit on the second child of this object, which must carry a
                // TextMeshProUGUI component.
                this.transform.GetChild(1).gameObject.GetComponent<TextMeshProUGUI>().text = "Quick Destroy";
                break;
            case TEXT_DISPLAY.QUICK02:
                this.transform.GetChild(1).gameObject.GetComponent<TextMeshProUGUI>().text = "Quick Destroy x 2";
                break;
            case TEXT_DISPLAY.QUICK03:
                this.transform.GetChild(1).gameObject.GetComponent<TextMeshProUGUI>().text = "Quick Destroy x 3";
                break;
        }
    }
}
