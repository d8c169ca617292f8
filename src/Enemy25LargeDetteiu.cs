/*
 * Plays the large Detteiu enemy's death sequence in DestroyMode01, which advances destroyCounter
 * by one per call. The sequence clears bullets, hides the boss text and shows the navigate text.
 * It spawns paired effects over DetteiuLeft and DetteiuRight on a fixed schedule, drops an item
 * bomb and gives the QUICK rating. It then sets GameManagerStageX5C.isDestroyedDetteiu and
 * destroys the object at count 60.
 */
using UnityEngine;

public class Enemy25LargeDetteiu : EnemyX5LargeDetteiu {
	
	/// <summary>
	/// Counts DestroyMode01 calls. Because it increments at the end, the first call sees 0.
	/// </summary>
	protected int destroyCounter = 0;

	// Use this for initialization
	protected void Start () {
		base.Start();
	}

	//----------------------------
	//----------------------------
	
	protected override void DestroyMode01()
	{
		// The bullets are cleared on the second call (count 1), not the first. The count-0 dust
		// pair still spawns before the clear.
		if (this.destroyCounter == 1) {
			deleteAllEnemyBullet();
		}
		if (this.destroyCounter == 2) {
			// The boss textarea is sent away at count 2. The navigate textarea is brought in at
			// count 59, just before removal.
			CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.DISAPPER;
		}
		if (this.destroyCounter == 59) {
			CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.APPEAR;
		}
			// At counts 0, 5, 10 and 15, one dust effect is spawned over each part. Each is placed
			// within ±0.2 horizontally and 1.4 to 2.8 units up, with revengeMax 2, revengeInterval
			// 5 and a base of 1 gold coin.
			if ((this.destroyCounter < 20) && (this.destroyCounter % 5 == 0)) {
				GameObject fadeawayEnemyX;
				fadeawayEnemyX = Instantiate(fadeawayEnemyDust);
				fadeawayEnemyX.transform.position = DetteiuLeft.transform.position + Vector3.right * ((float)rnd.NextDouble() * (float)0.4 - (float)0.2) + Vector3.up * ((float)rnd.NextDouble() * (float)1.4 + (float)1.4);
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().revengeMax = 2;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().revengeInterval = 5;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinCountBase = 1;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMin = (float)2.0;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMax = (float)5.0;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
				
				// Reusing the variable is safe here because the first object's settings are
				// already applied.
				fadeawayEnemyX = Instantiate(fadeawayEnemyDust);
				fadeawayEnemyX.transform.position = DetteiuRight.transform.position + Vector3.right * ((float)rnd.NextDouble() * (float)0.4 - (float)0.2) + Vector3.up * ((float)rnd.NextDouble() * (float)1.4 + (float)1.4);
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().revengeMax = 2;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().revengeInterval = 5;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinCountBase = 1;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMin = (float)2.0;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMax = (float)5.0;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

				//音（コインの音）
				GameManagerSe.soundPoyo();
			}
			// At counts 30 and 40 a sky pair is spawned, with more revenge (3) and a base of 2
			// coins each.
			if ((this.destroyCounter == 30) || (this.destroyCounter == 40)) {
				GameObject fadeawayEnemyX;
				fadeawayEnemyX = Instantiate(fadeawayEnemySky);
				fadeawayEnemyX.transform.position = DetteiuLeft.transform.position + Vector3.right * ((float)rnd.NextDouble() * (float)0.4 - (float)0.2) + Vector3.up * ((float)rnd.NextDouble() * (float)1.4 + (float)1.4);
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().revengeMax = 3;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().revengeInterval = 5;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinCountBase = 2;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMin = (float)2.0;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMax = (float)5.0;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
				
				fadeawayEnemyX = Instantiate(fadeawayEnemySky);
				fadeawayEnemyX.transform.position = DetteiuRight.transform.position + Vector3.right * ((float)rnd.NextDouble() * (float)0.4 - (float)0.2) + Vector3.up * ((float)rnd.NextDouble() * (float)1.4 + (float)1.4);
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().revengeMax = 3;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().revengeInterval = 5;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinCountBase = 2;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMin = (float)2.0;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMax = (float)5.0;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;

				//音（コインの音）
				GameManagerSe.soundPoyo();
			}
			//最大時に破壊エフェクト
			if (this.destroyCounter == 55) {
				GameObject fadeawayEnemyX;
				fadeawayEnemyX = Instantiate(fadeawayEnemySky);
                fadeawayEnemyX.transform.position = DetteiuLeft.transform.position + Vector3.up * 2.8f;
				fadeawayEnemyX.GetComponent<FadeawayEnemySky>().setParam(3f, 1.2f);
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().revengeMax = 8;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().revengeInterval = 1;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinCountBase = 4;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMin = (float)2.0;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMax = (float)5.0;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
				
				fadeawayEnemyX = Instantiate(fadeawayEnemySky);
                fadeawayEnemyX.transform.position = DetteiuRight.transform.position + Vector3.up * 2.8f;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().revengeMax = 8;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().revengeInterval = 1;
				fadeawayEnemyX.GetComponent<FadeawayEnemySky>().setParam(3f, 1.2f);
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinCountBase = 4;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMin = (float)2.0;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinRangeMax = (float)5.0;
				fadeawayEnemyX.GetComponent<FadeawayEnemy>().coinPicture = EnemyCoin.COIN_PICTURE.GOLD;
				
				//音（破壊の音）
				GameManagerSe.soundBossDestroy();
			}
			//ボンボン生成オブジェクトを作る
			if (this.destroyCounter == 58) {
				GameObject itemBombObject;
				itemBombObject = Instantiate(itemBomb);
			
				// The bomb goes over DetteiuLeft when the player's X is 0 or more, and otherwise
				// over DetteiuRight, always 3.2 units up.
				if(SaitamaUtil.GetPlayerPosX() >= 0){
					itemBombObject.transform.position = DetteiuLeft.transform.position + Vector3.up * 3.2f;
				}else{
					itemBombObject.transform.position = DetteiuRight.transform.position + Vector3.up * 3.2f;
				}
			}
			
			//完全死亡
			if (this.destroyCounter == 60) {
				
				//QUICKの呼び出し、表示
				if(stgFrameCount <= FRAME_QUICK_DESTROY03){
					EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK03;
					EnemyQuick.instance.gameObject.SetActive(true);
				}else if(stgFrameCount <= FRAME_QUICK_DESTROY02){
					EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK02;
					EnemyQuick.instance.gameObject.SetActive(true);
				}else if(stgFrameCount <= FRAME_QUICK_DESTROY01){
					EnemyQuick.textDisplay = EnemyQuick.TEXT_DISPLAY.QUICK01;
					EnemyQuick.instance.gameObject.SetActive(true);
				}
				
				// The stage flag is set in the same call as Destroy. The object remains until the
				// end of the frame.
				GameManagerStageX5C.isDestroyedDetteiu = true;
				Destroy(this.gameObject);
			}
		this.destroyCounter++;
	}
}
