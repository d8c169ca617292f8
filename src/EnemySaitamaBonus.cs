/*
 * Bonus target that grows in, then counts frames in which the player is within distance 1 of it.
 * StgFixedUpdate chooses the phase from the inherited stgFrameCount: an 18-frame scale-up, then a
 * 180-frame window with a colour cue. If the player gathers 30 near frames in that window,
 * isDestroyed flips and DestroyAnimation takes over on every later update. It plays a sound and a
 * text effect, bursts into particles and coins, and removes the object. If the window runs out
 * first, the object simply disappears with a sound. The save counter countSaitamaBoss is raised
 * once per achieved bonus.
 */
using UnityEngine;
using System;

public class EnemySaitamaBonus : MonoBehaviourEx
{
    /// <summary>
    /// Frames spent near the player; they need not be consecutive.
    /// </summary>
    private int frameBonus = 0;
    /// <summary>
    /// Frames elapsed since the bonus was achieved; 0 marks the first destroy frame.
    /// </summary>
    private int frameDestroy = 0;
    private bool isDestroyed = false;

    private GameObject enemySaitamaBonusFadeaway;
    private GameObject enemySaitamaBonusText;
    private Vector3 initialScale;

    private System.Random rnd = new System.Random(0);

    private const int FRAME_INIT = 18;
    private const int FRAME_AWAY = 180;
    private const int FRAME_BONUS = 30;

    private void Start()
    {
        this.enemySaitamaBonusFadeaway = (GameObject)Resources.Load("Prefabs/EnemyDisplay/EnemySaitamaBonusFadeaway");
        this.enemySaitamaBonusText = (GameObject)Resources.Load("Prefabs/EnemyDisplay/EnemySaitamaBonusText");
        GameManagerSe.soundSaitamaBonusAppear();
        this.initialScale = transform.localScale;
        // Starts at half size. InitialAnimation grows it back linearly, for example 0.75 of
        // initialScale at frame 9.
        this.transform.localScale *= 0.5f;

        SaitamaUtil.RegisterGameObject(gameObject);
    }

    override public void StgFixedUpdate()
    {
        // Checked first so that, once achieved, neither the timed removal nor further counting can
        // run.
        if (isDestroyed) {
            DestroyAnimation();
            return;
        }

        if (stgFrameCount < FRAME_INIT)
        {
            InitialAnimation();
        }
        else if(stgFrameCount < FRAME_AWAY + FRAME_INIT)
        {
            DamagedAnimation();
        }
        else
        {
            FadeawayAnimation();
        }
    }

    private void InitialAnimation()
    {
        this.transform.localScale = initialScale * (0.5f + 0.5f * stgFrameCount / FRAME_INIT);
    }

    private void DamagedAnimation()
    {
        float distance = SaitamaUtil.getDistaneFromPlayer(transform.position);
        if (distance < 1.0f) {
            this.frameBonus += 1;
        }

        // Red rises from 0 to 1 over the first 15 bonus frames, then blue falls from 1 to 0 over
        // the next 15. For example, frameBonus 15 gives (1,0,1) and 30 gives (1,0,0).
        GetComponent<SpriteRenderer>().color = new Color(Mathf.Min(this.frameBonus / (float)FRAME_BONUS * 2, 1.0f), 0.0f, 1.0f - Mathf.Max((this.frameBonus / (float)FRAME_BONUS) * 2 - 1.0f, 0.0f), 1.0f);

        // After this the early return above skips DamagedAnimation, so the counter is incremented
        // only once.
        if (this.frameBonus >= FRAME_BONUS) {
            isDestroyed = true;
            SaveDataManager.saveData.countSaitamaBoss += 1;
        }
    }

    private void DestroyAnimation()
    {
        // Text and sound happen only on the first destroy frame; the text object removes itself
        // after 3 seconds.
        if (this.frameDestroy == 0)
        {
            GameObject effectText = GameObject.Instantiate<GameObject>(this.enemySaitamaBonusText);
            effectText.transform.position = transform.position + Vector3.up * 0.2f;
            GameObject.Destroy(effectText.gameObject, 3.0f);
            GameManagerSe.soundSaitamaBonusAchieve();
        }

        // Destroy frames 0 through 10 each emit three particles, 33 in all. Their direction and
        // speed come from UnityEngine.Random, not the seeded rnd.
        if (this.frameDestroy <= 10)
        {
            for (int i = 0; i < 3; i++)
            {
                GameObject fadeaway = GameObject.Instantiate<GameObject>(this.enemySaitamaBonusFadeaway);
                float angle = UnityEngine.Random.Range(0.0f, 360.0f);
                float velocity = UnityEngine.Random.Range(0.03f, 0.06f);

                fadeaway.GetComponent<EnemySaitamaBonusFadeaway>().setParam(velocity, angle);
                fadeaway.transform.position = transform.position;
            }
        }

        // A gold and a silver coin are dropped on every destroy frame from 0 through 30, so 31 of
        // each.
        this.GenerateCoin(EnemyCoin.COIN_PICTURE.GOLD);
        this.GenerateCoin(EnemyCoin.COIN_PICTURE.SILVER);

        if (this.frameDestroy == FRAME_BONUS) {
            GameObject.Destroy(this.gameObject);
        }

        this.frameDestroy += 1;
    }
    private void FadeawayAnimation()
    {
        // Reached only when 30 near frames were not collected before frame 198 (FRAME_INIT +
        // FRAME_AWAY).
        GameObject.Destroy(this.gameObject);
        GameManagerSe.soundSaitamaBonusDisappear();
    }

    protected void GenerateCoin(EnemyCoin.COIN_PICTURE coinPicture)
    {
        // Offsets lie in [-0.2, 0.2) on each axis, and the vertical coin speed lies in [-0.02,
        // 0.02).
        float r1 = (float)this.rnd.NextDouble() * 0.4f - 0.2f;
        float r3 = (float)this.rnd.NextDouble() * 0.4f - 0.2f;

        GameObject coin = PoolBulletCoin.GetObject();
        coin.transform.position = transform.position + Vector3.up * r1 + Vector3.right * r3;
        coin.GetComponent<EnemyCoin>().velocityY = (float)this.rnd.NextDouble() * 0.04f - 0.02f;
        coin.GetComponent<EnemyCoin>().setPicture(coinPicture);
    }
}
