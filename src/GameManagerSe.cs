/*
 * Plays sound effects through one AudioSource on this object, loading each clip from Resources on
 * every call. Most methods use PlayOneShot with a fixed volume, so their sounds overlap. A few
 * assign the source's clip and call Play, so each of those replaces the previous one. The source
 * and a frame stamp are static, so any code can call these methods once Start has run. soundPoyo
 * and SoundMoney share that stamp to throttle rapid repeats.
 */
using UnityEngine;

public class GameManagerSe : MonoBehaviour
{

    static AudioSource audioSource;
    /// <summary>
    /// Time.frameCount at which soundPoyo or SoundMoney last played. Because both share it, either
    /// one can block the other.
    /// </summary>
    static int prevFrameCount;

    // Use this for initialization
    void Start()
    {
        audioSource = this.gameObject.GetComponent<AudioSource>();
        prevFrameCount = 0;
    }

    //「誰もいない」
    public static void soundDaremoinai()
    {
        // The clip is loaded on every call, with no cache kept in this class.
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/daremoinai", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            0.5f);
    }

    //ショートボム
    public static void soundShortBomb()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/short_bomb", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            0.2f);
    }

    //ぽよ
    public static void soundPoyo()
    {
        // Passing 0 falls outside 1–5, so this overload always plays the plain clip.
        soundPoyo(0);
    }

    public static void soundPoyo(int num)
    {
        // If the last throttled sound played at frame 100, calls at frames 101 and 102 are dropped
        // and frame 103 plays. The stamp starts at 0, so any first call after frame 2 plays.
        if (Time.frameCount - prevFrameCount <= 2)
        {
            return;
        }
        prevFrameCount = Time.frameCount;

        // Values 1 to 5 pick a numbered clip through the "00" format; for example, 3 gives
        // "poyo03". Any other value, including 0 and negatives, uses the plain clip.
        if (num >= 1 && num <= 5)
        {
            AudioClip audioClip;
            audioClip = Resources.Load("Sounds/SE/poyo" + num.ToString("00"), typeof(AudioClip)) as AudioClip;

            audioSource.PlayOneShot(
                                audioClip,
                                0.5f);
        }
        else
        {
            AudioClip audioClipDefault;
            audioClipDefault = Resources.Load("Sounds/SE/poyo", typeof(AudioClip)) as AudioClip;

            audioSource.PlayOneShot(
                                audioClipDefault,
                                0.5f);
        }
    }

    public static void SoundSwing()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/swing1", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            0.5f);
    }

    //ほもきゅー
    public static void SoundHomokure()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/homokure", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            1f);
    }

    //サイタマ　うぃんだー
    public static void soundSaitamaChargeWinder()
    {//うぃんだー
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/SaitamaChargeWinder", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            0.5f);
    }

    public static void SoundShimonitaRed()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/magic-flame2", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            0.5f);
    }

    //フェイドアウト
    public static void soundPlayerFadeaway()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/playerFadeaway", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            1f);
    }

    //爆弾
    public static void soundBomb()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/bomb", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            0.4f);
    }

    public static void soundLock()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/decision14", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            1.0f);
    }

    public static void soundBossDestroy()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/SaitamaBonus", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            1.0f);
    }



    public static void soundSaitamaBonusAppear()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/boyon1", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            0.5f);
    }


    public static void soundSaitamaBonusAchieve()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/eye-shine1", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            0.8f);
    }

    public static void soundSaitamaBonusDisappear()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/flee1", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            0.5f);
    }

    /// <summary>
    /// Loads the same clip as SoundDecision10, but at half the volume.
    /// </summary>
    public static void SoundResult01()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/decision10", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            0.5f);
    }

    public static void soundCountDown()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/decision18", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            0.5f);
    }

    public static void SoundDecision03()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/decision3", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            1f);
    }

    public static void SoundDecision10()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/decision10", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            1f);
    }

    public static void SoundCannon3()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/cannon3", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            0.5f);
    }

    public static void SoundRicochets1()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/ricochets1", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            0.5f);
    }

    public static void SoundDecision24()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/decision24", typeof(AudioClip)) as AudioClip;

        audioSource.PlayOneShot(
                            audioClip,
                            1f);
    }

    public static void SoundMoney()
    {
        // Needs a gap of at least 4 frames: if the last throttled sound played at frame 100, the
        // next play can happen at frame 104. A recent soundPoyo also counts toward this gap.
        if (Time.frameCount - prevFrameCount >= 4)
        {
            prevFrameCount = Time.frameCount;
            AudioClip audioClip;
            audioClip = Resources.Load("Sounds/SE/money-drop2", typeof(AudioClip)) as AudioClip;

            audioSource.PlayOneShot(
                                audioClip,
                                1f);
        }
    }

    /// <summary>
    /// Although it loads from the Bgm folder, this plays on the effect source via Play. Any later
    /// call to one of the Play-based methods below restarts the source with that method's clip.
    /// </summary>
    public static void SoundStageClear()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/Bgm/JellyFry", typeof(AudioClip)) as AudioClip;

        audioSource.clip = audioClip;
        audioSource.Play();
    }

    public static void SoundStageCharge()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/magic-statusup2", typeof(AudioClip)) as AudioClip;

        audioSource.clip = audioClip;
        audioSource.Play();
    }

    public static void SoundStageLayer()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/magic-electron1", typeof(AudioClip)) as AudioClip;

        audioSource.clip = audioClip;
        audioSource.Play();
    }

    


    //ボイス
    public static void SoundKiero()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/galtenoKiero", typeof(AudioClip)) as AudioClip;

        // Voice lines use Play rather than PlayOneShot, so a new voice line replaces one that is
        // still playing.
        audioSource.clip = audioClip;
        audioSource.Play();
    }

    public static void SoundKeshitobe()
    {
        AudioClip audioClip;
        audioClip = Resources.Load("Sounds/SE/galtenoKeshitobe", typeof(AudioClip)) as AudioClip;

        audioSource.clip = audioClip;
        audioSource.Play();
    }
}
