/*
 * Runs a boss body's timed defeat sequence and then starts the next stage area. Start loads a
 * replacement arm prefab after base.Start. DestroyMode01 raises counterDestroyMode01 by one per
 * call, and each step runs at a set count: clearing enemies and bullets, two rounds of fadeaway
 * effects that drop coins, a life item, text panel changes and a sprite fade-out. At count 360
 * StartNewArea creates the next GameManager and the body destroys itself.
 */
using UnityEngine;

public class Enemy15LargeSenkoshaBody : EnemyX5LargeSenkoshaBody
{

    protected void Start()
    {
        base.Start();
        // Assigned after base.Start, so this prefab replaces any arm base.Start set.
        // Resources.Load returns null for a missing path, and the cast then gives null.
        enemySenkoshaArm = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy15SenkoshaArm");
    }

    protected override void DestroyMode01()
    {
        // Count 0 clears small enemies and raises the barrier. Bullets are cleared one call later,
        // and the music fade starts at count 2.
        if (counterDestroyMode01 == 0)
        {
            deleteAllEnemySmall();
            isBarriered = true;
        }
        if (counterDestroyMode01 == 1)
        {
            deleteAllEnemyBullet();
        }
        if (counterDestroyMode01 == 2)
        {
            GameManagerAudio.StopBgmgradually();
        }
        if (counterDestroyMode01 <= 120 && counterDestroyMode01 % 5 == 0)
        {
            // First round: counts 0 to 120 in steps of 5 give 25 silver-coin effects within one
            // unit sideways and up to two units below. Each is scaled 1 + count*0.03, from 1 at
            // count 0 to 4.6 at 120.
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 2 - 1) + Vector3.down * ((float)rnd.NextDouble() * 2);

            fadeaway.GetComponent<FadeawayEnemySky>().setParam(1 + counterDestroyMode01 * 0.03f, 0.8f);
            fadeaway.GetComponent<Animator>().speed = 2f;
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 6;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode01 <= 120 * 2 && counterDestroyMode01 % 20 == 0)
        {
            // Second round: counts 140 to 240 in steps of 20 give six effects with four base
            // coins, because 120 is already taken by the branch above. Each is scaled 1 +
            // count*0.02, from 3.8 at 140 to 5.8 at 240.
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transform.position + Vector3.right * ((float)rnd.NextDouble() * 2 - 1) + Vector3.down * ((float)rnd.NextDouble() * 1);

            fadeaway.GetComponent<FadeawayEnemySky>().setParam(1 + counterDestroyMode01 * 0.02f, 1.2f);
            fadeaway.GetComponent<Animator>().speed = 1.2f;
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 4;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 1;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 6;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
            GameManagerSe.soundPoyo();
        }
        else if (counterDestroyMode01 == 60 * 5 - 10)
        {
            // Runs only at count 290: one large effect half a unit above the body, with gold coins
            // and the boss-destroy sound.
            GameObject fadeaway = Instantiate(fadeawayEnemySky);
            fadeaway.transform.position = transform.position + Vector3.up * 0.5f;

            fadeaway.GetComponent<FadeawayEnemySky>().setParam(4 * 1.5f, 1.5f);
            fadeaway.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
            fadeaway.GetComponent<FadeawayEnemy>().coinCountBase = 3;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMin = 2;
            fadeaway.GetComponent<FadeawayEnemy>().coinRangeMax = 6;
            fadeaway.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
            GameManagerSe.soundBossDestroy();
        }

        if (counterDestroyMode01 >= 60 * 4)
        {
            // Fades from count 240: alpha 1 - (count-240)/120 gives 0.5 at 300 and 0 at 360, the
            // call that destroys the object.
            GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1 - (counterDestroyMode01 - 60 * 4) / 120f);
        }
        if (counterDestroyMode01 == 60 * 2 + 20)
        {
            // Life item appears at count 140. The boss panel hides at 150 and the navigation panel
            // appears at 210.
            GameObject life = Instantiate(itemLife);
            life.transform.position = transform.position;
        }
        if (counterDestroyMode01 == 60 * 2 + 30)
        {
            CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.DISAPPER;
        }
        if (counterDestroyMode01 == 60 * 3 + 30)
        {
            CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.APPEAR;
        }
        if (counterDestroyMode01 == 60 * 6)
        {
            // The next area is created before Destroy, so the new GameManager exists by the time
            // this body is removed.
            StartNewArea();
            Destroy(gameObject);
        }
        counterDestroyMode01++;

    }

    private void StartNewArea()
    {
        GameObject gameManager = (GameObject)Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage15B"));
        // Replaces the name Unity gives a clone, which ends in "(Clone)", with the plain prefab
        // name.
        gameManager.name = "GameManagerStage15B";
        GameManagerAudio.PlayStage5B();
    }

}
