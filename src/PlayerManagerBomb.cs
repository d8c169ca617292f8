/*
 * Bomb logic held in static state. When allowed, ShootBomb restores the player's 300-tick barrier,
 * spawns an effect that lasts 2.5 s, clears enemy bullets and damages every enemy; in the
 * StageBattle scene it also spends a bomb and costs score. StgFixedUpdate then keeps clearing
 * enemy bullets for 120 ticks and re-enables bombing after 60.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerManagerBomb : MonoBehaviourEx
{
	private const int COUNT_SUPPRESS_BOMB = 60;
	private const int COUNT_REMOVE_BULLET = 120;

    private static bool canBomb = true;
    private static int conntSuppressBomb;
    private static int conntRemoveBullet;
    private static GameObject playerManagerBombEffect;

    private void Start()
	{
        playerManagerBombEffect = (GameObject)Resources.Load("Prefabs/Player/PlayerManagerBombEffect");
        conntSuppressBomb = 0;
        // Start puts the remove counter past its window, so no bullet clearing happens, while
        // bombing stays blocked for the first 60 ticks.
        conntRemoveBullet = COUNT_REMOVE_BULLET;
        canBomb = false;
	    SaitamaUtil.RegisterGameObject(base.gameObject);
    }

	public override void StgFixedUpdate()
    {
        conntRemoveBullet++;
        conntSuppressBomb++;
        if (conntRemoveBullet <= COUNT_REMOVE_BULLET)
        {
			SaitamaUtil.DeleteAllEnemyBullet();
        }
        // The == check fires once per cycle; the counter keeps growing afterwards, so canBomb
        // stays true until the next bomb.
        if (conntSuppressBomb == COUNT_SUPPRESS_BOMB)
        {
            canBomb = true;
        }
    }

	public static void ShootBomb()
	{
		if (!canBomb)
		{
            return;
        }
        // A bomb is refused while cooling down, with no bombs left, or once the stage is cleared.
        // Only the StageBattle scene calls GameManager.DecrementBombCount.
        if (SaveDataManager.saveData.playerBomb <= 0)
		{
			return;
		}
		if (PlayerManager.isCleared)
		{
			return;
        }
		PlayerManager.isBarriered = true;
		PlayerManager.frameRemainBarriered = 300;
		var bombEffect = Object.Instantiate(playerManagerBombEffect);
		Destroy(bombEffect.gameObject, 2.5f);
		GameManagerSe.soundBomb();
		PlayerManagerBarrier.instance.gameObject.SetActive(true);
		PlayerManagerBomb.conntSuppressBomb = 0;
		PlayerManagerBomb.conntRemoveBullet = 0;
		PlayerManagerBomb.canBomb = false;
		if (SceneManager.GetActiveScene().name == "StageBattle")
		{
			SaveDataManager.saveData.countBomb++;
			CanvasScore.DecreaseScore(CanvasScore.TYPE_DECREASE.BOMB);
			GameManager.DecrementBombCount();
		}
		SaitamaUtil.DeleteAllEnemyBullet();
		SaitamaUtil.DamageAllEnemy();
    }
}
