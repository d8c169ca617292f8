/*
 * Plays background music through two child AudioSources and keeps each track looping by handing
 * playback from one source to the other. Each Play method loads the same clip into both sources,
 * starts the first one and sets the loop window. Every frame, UpdateLoop checks whichever source
 * is playing. Once it passes the loop point, UpdateLoop stops that source and starts the other one
 * at an earlier position. The sources, the loop values and the stop flag are static, so the static
 * play methods need no instance reference, but they depend on Start having run first.
 * StopBgmgradually raises a flag that Update turns into a five-second fade, after which both
 * sources stop.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManagerAudio : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start from the first and second child of this object, so the child order in the
    /// scene decides which source is which. A child without an AudioSource leaves the field null.
    /// </summary>
    static AudioSource audioSource01;
    static AudioSource audioSource02;
    /// <summary>
    /// Once playback passes loopPoint seconds, it jumps back by loopBackTime seconds. The default
    /// of 600 applies until a stage method sets its own pair; the title and tutorial set it back.
    /// </summary>
    static float loopPoint = 600;
    static float loopBackTime = 600;

    /// <summary>
    /// Set by StopBgmgradually and cleared by Update when the fade completes. While it is set,
    /// Update lowers the volume on every frame.
    /// </summary>
    static bool stopFlag = false;

    /// <summary>
    /// Seconds elapsed in the current fade. Unlike the rest of the state this field belongs to the
    /// instance, and it returns to 0 when a fade finishes.
    /// </summary>
    float timerStop = 0;

    /// <summary>
    /// Resources paths, relative to a Resources folder and written without a file extension, as
    /// Resources.Load expects.
    /// </summary>
    const string PATH_TITLE = "Sounds/Bgm/OnigiriWashoi";
    const string PATH_TUTORIAL = "Sounds/Bgm/maoudamashii_village10";
    const string PATH_CLEAR = "Sounds/Bgm/am_white";


    const string PATH_STAGE1A = "Sounds/Bgm/ouka_201short";
    const string PATH_STAGE1B = "Sounds/Bgm/SaitamaBgm01";
    const string PATH_STAGE2A = "Sounds/Bgm/kikai";
    const string PATH_STAGE3A = "Sounds/Bgm/the_escapers_fly_into_the_sky";
    const string PATH_STAGE3B = "Sounds/Bgm/kowareta_jinrui2";
    const string PATH_STAGE4A = "Sounds/Bgm/selfish-g";
    const string PATH_STAGE4B = "Sounds/Bgm/batof";
    const string PATH_STAGE4C = "Sounds/Bgm/fukushu_gyakujuji";
    const string PATH_STAGE5A = "Sounds/Bgm/ouka_kuro";
    const string PATH_STAGE5B = "Sounds/Bgm/dance_in_the_sky";
    const string PATH_STAGE5D = "Sounds/Bgm/kowareta_jinrui3";
    const string PATH_STAGE6A = "Sounds/Bgm/ouka_beni";
    const string PATH_STAGE6B = "Sounds/Bgm/ouka_haku";
    const string PATH_STAGE6C = "Sounds/Bgm/SaitamaBgm02";

    /// <summary>
    /// Length of the fade in seconds. It matches the 0.1-per-second volume drop from 0.5 used in
    /// Update.
    /// </summary>
    const float TIME_BGP_STOP = 5.0f;
    // Use this for initialization
    void Start () 
    {
        audioSource01 = transform.GetChild(0).GetComponent<AudioSource>();
        audioSource02 = transform.GetChild(1).GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () {
        // The loop handoff still runs during a fade. Update then sets both sources to the same
        // volume, so a handoff mid-fade keeps the faded level.
        UpdateLoop();

        if (!stopFlag) return;

        timerStop += Time.deltaTime;

        // The fade always starts from 0.5, whatever the current volume is. For example, after 2 s
        // the volume is 0.5 - 0.2 = 0.3. It reaches 0 at 5 s, and Max keeps it at 0 for any frame
        // that overshoots.
        float volume = Mathf.Max(0, 0.5f - timerStop * 0.1f);
        audioSource01.volume = volume;
        audioSource02.volume = volume;
        // Once more than 5 s have passed, both sources stop and go back to 0.5 so the next Play
        // call is audible. The timer and flag are also reset, so a later StopBgmgradually call
        // fades from the start again.
        if (timerStop > TIME_BGP_STOP)
        {
            audioSource01.Stop();
            audioSource02.Stop();
            audioSource01.volume = 0.5f;
            audioSource02.volume = 0.5f;
            timerStop = 0;
            stopFlag = false;
        }

    }

    void UpdateLoop()
    {

        // Example for PlayStage1B, where loopPoint is 69 and loopBackTime is 67. At a time of
        // 69.02 the other source restarts at 2.02, so the section from about 2 s to 69 s repeats.
        // When both values are equal, the track restarts near 0.
        if (audioSource01.isPlaying && audioSource01.time > loopPoint)
        {
            float time = audioSource01.time - loopBackTime;
            audioSource01.Stop();
            // The other source holds the same clip: every Play method sets both.
            audioSource02.Play();
            audioSource02.time = time;
        }

        // This mirrors the block above. A source the first block just started sits at loopPoint
        // minus loopBackTime, which is below loopPoint whenever loopBackTime is positive. So this
        // block cannot hand playback straight back in the same frame.
        if (audioSource02.isPlaying && audioSource02.time > loopPoint)
        {
            float time = audioSource02.time - loopBackTime;
            audioSource02.Stop();
            audioSource01.Play();
            audioSource01.time = time;
        }
    }

    /// <summary>
    /// Calling this again during a fade only re-sets the flag. It does not restart timerStop.
    /// </summary>
    public static void StopBgmgradually()
    {
        stopFlag = true;
    }

    /// <summary>
    /// Only audioSource01's volume is set here: 1.0 for the title and 0.5 for the tutorial.
    /// audioSource02 keeps whatever volume it last had.
    /// </summary>
    public static void PlayTitle()
    {
        audioSource01.clip = Resources.Load(PATH_TITLE, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_TITLE, typeof(AudioClip)) as AudioClip;
        audioSource01.volume = 1.0f;
        audioSource01.Play();
        // The 600/600 pair means the title track only loops after 600 s, and it then restarts near
        // 0.
        loopPoint = 600;
        loopBackTime = 600;

    }

    /// <summary>
    /// Unlike the other play methods, this one is an instance method, so callers need a reference
    /// to the component.
    /// </summary>
    public void PlayTutorial()
    {
        audioSource01.clip = Resources.Load(PATH_TUTORIAL, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_TUTORIAL, typeof(AudioClip)) as AudioClip;
        audioSource01.volume = 0.5f;
        audioSource01.Play();
        loopPoint = 600;
        loopBackTime = 600;

    }

    /// <summary>
    /// Stage methods leave the volume unchanged, so they play at the level left by the last play
    /// call or completed fade. After a completed fade that level is 0.5.
    /// </summary>
    public static void PlayStage1A()
    {
        audioSource01.clip = Resources.Load(PATH_STAGE1A, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_STAGE1A, typeof(AudioClip)) as AudioClip;
        audioSource01.Play();
        loopPoint = 126;
        loopBackTime = 126;

    }

    public static void PlayStage1B()
    {
        audioSource01.clip = Resources.Load(PATH_STAGE1B, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_STAGE1B, typeof(AudioClip)) as AudioClip;
        audioSource01.Play();
        // At 69 s playback jumps back 67 s to about 2 s.
        loopPoint = 69;
        loopBackTime = 67;

    }


    public static void PlayStage2A()
    {
        audioSource01.clip = Resources.Load(PATH_STAGE2A, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_STAGE2A, typeof(AudioClip)) as AudioClip;
        audioSource01.Play();
        loopPoint = 101;
        loopBackTime = 101;
    }


    public static void PlayStage3A()
    {
        audioSource01.clip = Resources.Load(PATH_STAGE3A, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_STAGE3A, typeof(AudioClip)) as AudioClip;
        audioSource01.Play();
        loopPoint = 260;
        loopBackTime = 260;
    }

    public static void PlayStage4A()
    {
        audioSource01.clip = Resources.Load(PATH_STAGE4A, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_STAGE4A, typeof(AudioClip)) as AudioClip;
        audioSource01.Play();
        loopPoint = 200;
        loopBackTime = 200;
    }

    public static void PlayStage4B()
    {
        audioSource01.clip = Resources.Load(PATH_STAGE4B, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_STAGE4B, typeof(AudioClip)) as AudioClip;
        audioSource01.Play();
        loopPoint = 156;
        loopBackTime = 156;
    }

    public static void PlayStage4C()
    {
        audioSource01.clip = Resources.Load(PATH_STAGE4C, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_STAGE4C, typeof(AudioClip)) as AudioClip;
        audioSource01.Play();
        // At 172.6 s playback jumps back 153.4 s to about 19.2 s.
        loopPoint = 172.6f;
        loopBackTime = (153.4f);
    }

    public static void PlayStage5A()
    {
        audioSource01.clip = Resources.Load(PATH_STAGE5A, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_STAGE5A, typeof(AudioClip)) as AudioClip;
        audioSource01.Play();
        loopPoint = 204;
        loopBackTime = 204;
    }

    public static void PlayStage5B()
    {
        audioSource01.clip = Resources.Load(PATH_STAGE5B, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_STAGE5B, typeof(AudioClip)) as AudioClip;
        audioSource01.Play();
        loopPoint = (310);
        loopBackTime = (310);
    }


    public static void PlayStage5D()
    {
        audioSource01.clip = Resources.Load(PATH_STAGE5D, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_STAGE5D, typeof(AudioClip)) as AudioClip;
        audioSource01.Play();
        // At 100 s playback jumps back to about 28 s.
        loopPoint = (100);
        loopBackTime = (72);
    }

    public static void PlayStage3B()
    {
        audioSource01.clip = Resources.Load(PATH_STAGE3B, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_STAGE3B, typeof(AudioClip)) as AudioClip;
        audioSource01.Play();
        // At 48 s playback jumps back to about 12 s, so the section from 12 s to 48 s repeats.
        loopPoint = 48;
        loopBackTime = 36;
    }

    public static void PlayStage6A()
    {
        audioSource01.clip = Resources.Load(PATH_STAGE6A, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_STAGE6A, typeof(AudioClip)) as AudioClip;
        audioSource01.Play();
        loopPoint = (240);
        loopBackTime = (240);
    }

    public static void PlayStage6B()
    {
        audioSource01.clip = Resources.Load(PATH_STAGE6B, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_STAGE6B, typeof(AudioClip)) as AudioClip;
        audioSource01.Play();
        // At 219.6 s playback jumps back to about 14.7 s.
        loopPoint = (219.6f);
        loopBackTime = (204.9f);
    }

    public static void PlayStage6C()
    {
        audioSource01.clip = Resources.Load(PATH_STAGE6C, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_STAGE6C, typeof(AudioClip)) as AudioClip;
        audioSource01.Play();
        // At 186 s playback jumps back to about 62 s.
        loopPoint = (186);
        loopBackTime = (124);
    }

    public static void PlayClear()
    {
        audioSource01.clip = Resources.Load(PATH_CLEAR, typeof(AudioClip)) as AudioClip;
        audioSource02.clip = Resources.Load(PATH_CLEAR, typeof(AudioClip)) as AudioClip;
        audioSource01.Play();
        // The clear track restarts near 0 after 116 s.
        loopPoint = 116;
        loopBackTime = 116;
    }
}
