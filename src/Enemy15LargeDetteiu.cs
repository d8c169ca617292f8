/*
 * Runs the timed death sequence of this large enemy, placing effects over the two transforms
 * DetteiuLeft and DetteiuRight. The overridden DestroyMode01 reads destroyCounter and advances it
 * by one at the end of every call, so each step is keyed to how many calls have passed. In order,
 * it clears bullets, bursts two rounds of coin-dropping effects over both transforms, drops a bomb
 * item and may show a quick-kill rating. At count 60 it flags the stage manager and destroys the
 * object. Start only defers to the base class.
 */
using UnityEngine;

public class Enemy15LargeDetteiu : EnemyX5LargeDetteiu {
    /// <summary>
    /// Number of DestroyMode01 calls made so far. It starts at 0 and is incremented only after all
    /// the checks, so every comparison below sees the value from before this call's increment.
    /// </summary>
    protected int destroyCounter = 0;

    protected void Start() {
        base.Start();
    }

    protected override void DestroyMode01() {
        // Bullets are cleared on the second call (count 1), while the first dust burst already
        // appears at count 0.
        if (destroyCounter == 1) {
            this.deleteAllEnemyBullet();
        }
        // The boss text is hidden at count 2 and the navigation text shown at 59, one count before
        // the object is destroyed at 60.
        if (destroyCounter == 2) {
            CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.DISAPPER;
        }
        if (destroyCounter == 59) {
            CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.APPEAR;
        }

        // Counts 0, 5, 10 and 15 each put one dust effect over each transform, eight in all. The x
        // offset is NextDouble()*0.4-0.2, so between -0.2 and 0.2, and the y offset is
        // NextDouble()*1.4+1.4, between 1.4 and 2.8. For example, draws of 0.5 and 0.5 give an
        // offset of (0, 2.1).
        if (destroyCounter < 20 && destroyCounter % 5 == 0) {
            GameObject spriteEffect = GameObject.Instantiate(this.fadeawayEnemyDust);
            spriteEffect.transform.position = DetteiuLeft.transform.position + Vector3.right * (float)(this.rnd.NextDouble() * 0.4f - 0.2f) + Vector3.up * (float)(this.rnd.NextDouble() * 1.4f + 1.4f);
            spriteEffect.GetComponent<FadeawayEnemy>().coinCountBase = 1;
            spriteEffect.GetComponent<FadeawayEnemy>().coinRangeMin = 2;
            spriteEffect.GetComponent<FadeawayEnemy>().coinRangeMax = 5;
            spriteEffect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            spriteEffect = GameObject.Instantiate(this.fadeawayEnemyDust);
            spriteEffect.transform.position = DetteiuRight.transform.position + Vector3.right * (float)(this.rnd.NextDouble() * 0.4f - 0.2f) + Vector3.up * (float)(this.rnd.NextDouble() * 1.4f + 1.4f);
            spriteEffect.GetComponent<FadeawayEnemy>().coinCountBase = 1;
            spriteEffect.GetComponent<FadeawayEnemy>().coinRangeMin = 2;
            spriteEffect.GetComponent<FadeawayEnemy>().coinRangeMax = 5;
            spriteEffect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundPoyo();
        }

        // Counts 30 and 40 use the sky effect with the same random offsets, but coinCountBase is 2
        // instead of 1.
        if (destroyCounter == 30 || destroyCounter == 40) {
            GameObject spriteEffectS = GameObject.Instantiate(this.fadeawayEnemySky);
            spriteEffectS.transform.position = DetteiuLeft.transform.position + Vector3.right * (float)(this.rnd.NextDouble() * 0.4f - 0.2f) + Vector3.up * (float)(this.rnd.NextDouble() * 1.4f + 1.4f);
            spriteEffectS.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            spriteEffectS.GetComponent<FadeawayEnemy>().coinRangeMin = 2;
            spriteEffectS.GetComponent<FadeawayEnemy>().coinRangeMax = 5;
            spriteEffectS.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            spriteEffectS = GameObject.Instantiate(this.fadeawayEnemySky);
            spriteEffectS.transform.position = DetteiuRight.transform.position + Vector3.right * (float)(this.rnd.NextDouble() * 0.4f - 0.2f) + Vector3.up * (float)(this.rnd.NextDouble() * 1.4f + 1.4f);
            spriteEffectS.GetComponent<FadeawayEnemy>().coinCountBase = 2;
            spriteEffectS.GetComponent<FadeawayEnemy>().coinRangeMin = 2;
            spriteEffectS.GetComponent<FadeawayEnemy>().coinRangeMax = 5;
            spriteEffectS.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

            GameManagerSe.soundPoyo();
        }
        // The final pair at count 55 sits exactly 2.8 above each transform. It uses setParam(3f,
        // 1.2f) on the sky effect and coinCountBase 4, and plays the boss-destroy sound instead of
        // soundPoyo.
        if (destroyCounter == 55) {
            GameObject spriteEffect = GameObject.Instantiate(this.fadeawayEnemySky);
            spriteEffect.transform.position = DetteiuLeft.transform.position + Vector3.up * 2.8f;
            spriteEffect.GetComponent<FadeawayEnemySky>().setParam(3f, 1.2f);
            spriteEffect.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            spriteEffect.GetComponent<FadeawayEnemy>().coinRangeMin = 2;
            spriteEffect.GetComponent<FadeawayEnemy>().coinRangeMax = 5;
            spriteEffect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            spriteEffect = GameObject.Instantiate(this.fadeawayEnemySky);
            spriteEffect.transform.position = DetteiuRight.transform.position + Vector3.up * 2.8f;
            spriteEffect.GetComponent<FadeawayEnemySky>().setParam(3f, 1.2f);
            spriteEffect.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            spriteEffect.GetComponent<FadeawayEnemy>().coinRangeMin = 2;
            spriteEffect.GetComponent<FadeawayEnemy>().coinRangeMax = 5;
            spriteEffect.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundBossDestroy();
        }
        if (destroyCounter == 58) {
            GameObject instanceItem = GameObject.Instantiate(this.itemBomb);
            // The bomb goes above DetteiuLeft when the player's x is zero or positive, and above
            // DetteiuRight when it is negative.
            if (SaitamaUtil.GetPlayerPosX() >= 0) {
                instanceItem.transform.position = DetteiuLeft.transform.position + Vector3.up * 3.2f;
            }
            else {
                instanceItem.transform.position = DetteiuRight.transform.position + Vector3.up * 3.2f;
            }
        }
        if (destroyCounter == 60) {
            // The thresholds are tried in the order 03, 02, 01. Only the first one that
            // stgFrameCount does not exceed sets the text and activates the popup; past all three,
            // no popup appears.
            if (this.stgFrameCount <= FRAME_QUICK_DESTROY03) {
                EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK03;
                EnemyQuick.instance.gameObject.SetActive(true);
            } else if (this.stgFrameCount <= FRAME_QUICK_DESTROY02) {
                EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK02;
                EnemyQuick.instance.gameObject.SetActive(true);
            } else if (this.stgFrameCount <= FRAME_QUICK_DESTROY01) {
                EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK01;
                EnemyQuick.instance.gameObject.SetActive(true);
            }
            // Unity defers Destroy until the end of the frame, so the increment below still runs
            // on this call.
            GameManagerStageX5C.isDestroyedDetteiu = true;
            GameObject.Destroy(this.gameObject);
        }
        destroyCounter++;
    }
}
