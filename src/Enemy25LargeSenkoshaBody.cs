/*
 * Gives a boss body its own arm prefab and a 360-step death sequence counted by
 * counterDestroyMode01, which is incremented once at the end of each call. The sequence clears
 * small enemies and bullets and fades out the music. It throws coin-dropping bursts, drops a life
 * item, swaps the boss and navigation text, and fades the sprite. At 360 it instantiates the next
 * stage manager, starts the next music and destroys itself.
 */
using UnityEngine;

public class Enemy25LargeSenkoshaBody : EnemyX5LargeSenkoshaBody
{
    protected void Start()
    {
        base.Start();
        // Assigned after base.Start returns, so this prefab is the value left in enemySenkoshaArm.
        this.enemySenkoshaArm = (GameObject)Resources.Load("Prefabs/Enemy5/Enemy25SenkoshaArm");
    }

    protected override void DestroyMode01()
    {
        float fadeProgress;
		GameObject smallBurst;
		GameObject largeBurst;
		GameObject finalBurst;
		if (this.counterDestroyMode01 == 0)
		{
			this.deleteAllEnemySmall();
			this.isBarriered = true;
		}
		if (this.counterDestroyMode01 == 1)
		{
			this.deleteAllEnemyBullet();
		}
		if (this.counterDestroyMode01 == 2)
		{
			GameManagerAudio.StopBgmgradually();
		}
		// Counts 0 to 120 in steps of 5 give 25 small bursts, sized 1.0 to 4.6. The large branch
		// then fires only at 140 to 240, giving six bursts sized 3.8 to 5.8.
		if (this.counterDestroyMode01 <= 120 && this.counterDestroyMode01 % 5 == 0)
		{
			smallBurst = Object.Instantiate(base.fadeawayEnemySky);
			// Offsets each burst up to 1 unit to either side and up to 2 units below the body.
			smallBurst.transform.position = base.transform.position + Vector3.right * ((float)this.rnd.NextDouble() * 2f - 1f) + Vector3.down * ((float)this.rnd.NextDouble() * 2f);
			smallBurst.GetComponent<FadeawayEnemySky>().setParam(1f + this.counterDestroyMode01 * 0.03f, 0.8f);
			smallBurst.GetComponent<Animator>().speed = 2f;
			smallBurst.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			smallBurst.GetComponent<FadeawayEnemy>().coinCountBase = 1;
			smallBurst.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
			smallBurst.GetComponent<FadeawayEnemy>().coinRangeMax = 6f;
			smallBurst.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo();
		}
		else if (this.counterDestroyMode01 <= 240 && this.counterDestroyMode01 % 20 == 0)
		{
			largeBurst = Object.Instantiate(base.fadeawayEnemySky);
			largeBurst.transform.position = base.transform.position + Vector3.right * ((float)this.rnd.NextDouble() * 2f - 1f) + Vector3.down * ((float)this.rnd.NextDouble() * 1f);
			largeBurst.GetComponent<FadeawayEnemySky>().setParam(1f + this.counterDestroyMode01 * 0.02f, 1.2f);
			largeBurst.GetComponent<Animator>().speed = 1.2f;
			largeBurst.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			largeBurst.GetComponent<FadeawayEnemy>().coinCountBase = 4;
			largeBurst.GetComponent<FadeawayEnemy>().coinRangeMin = 1f;
			largeBurst.GetComponent<FadeawayEnemy>().coinRangeMax = 6f;
			largeBurst.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.SILVER;
			GameManagerSe.soundPoyo();
		}
		else if (this.counterDestroyMode01 == 290)
		{
			finalBurst = Object.Instantiate(base.fadeawayEnemySky);
			finalBurst.transform.position = base.transform.position + Vector3.up * 0.5f;
			finalBurst.GetComponent<FadeawayEnemySky>().setParam(6f, 1.5f);
			finalBurst.GetComponent<SpriteRenderer>().sortingOrder = DESTROY_EFFECT_SORT_ORDER;
			finalBurst.GetComponent<FadeawayEnemy>().coinCountBase = 3;
			finalBurst.GetComponent<FadeawayEnemy>().coinRangeMin = 2f;
			finalBurst.GetComponent<FadeawayEnemy>().coinRangeMax = 6f;
			finalBurst.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
			GameManagerSe.soundBossDestroy();
		}
		if (this.counterDestroyMode01 >= 240)
		{
			// Alpha falls from 1 at count 240 to 0.5 at 300 and 0 at 360.
			fadeProgress = (this.counterDestroyMode01 - 240) / 120f;
			base.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f - fadeProgress);
		}
		if (this.counterDestroyMode01 == 140)
		{
			GameObject lifeItem = Object.Instantiate(base.itemLife);
			lifeItem.transform.position = base.transform.position;
		}
		if (this.counterDestroyMode01 == 150)
		{
			CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.DISAPPER;
		}
		if (this.counterDestroyMode01 == 210)
		{
			CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.APPEAR;
		}
		if (this.counterDestroyMode01 == 360)
		{
			this.StartNewArea();
			Object.Destroy(base.gameObject);
		}
		this.counterDestroyMode01++;
    }

    private void StartNewArea()
    {
        GameObject stageManager = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/GameManager/GameManagerStage25B"));
        // Renaming drops the (Clone) suffix that Unity adds to instantiated objects.
        stageManager.name = "GameManagerStage25B";
        GameManagerAudio.PlayStage5B();
    }
}
