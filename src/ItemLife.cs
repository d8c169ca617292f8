/*
 * A pickup that climbs and then falls under a constant pull each StgFixedUpdate tick. Once it is
 * falling, it is drawn toward the player and collected on contact, adding 300 score and a life.
 * velocityX drives vertical motion and velocityY horizontal motion, and ResetAllParam sets the
 * launch speed.
 */
using UnityEngine;

public class ItemLife : MonoBehaviourEx
{	
	private const float SPEED_MAGNET = 0.05f;
	private const float GRAVITY = 0.00049999997f;

	public float velocityX;
	public float velocityY;
	public float distanceMagnet = 1f;
	
	private void Start()
	{
		SaitamaUtil.RegisterGameObject(base.gameObject);
	}

	public override void StgFixedUpdate()
	{
		// GRAVITY is subtracted every tick, so from ResetAllParam's 0.03 the item keeps climbing
		// for about 60 ticks before velocityX turns negative.
		this.velocityX -= GRAVITY;
		base.transform.position += Vector3.up * this.velocityX;
		base.transform.position += Vector3.right * this.velocityY;

		// While still rising, the item can't be collected, pulled in or removed below the screen.
		if (this.velocityX > 0f)
		{
			return;
		}

		float distaneFromPlayer = SaitamaUtil.getDistaneFromPlayer(base.transform.position);

        if (distaneFromPlayer < 0.1f)
		{
			GameManagerSe.SoundMoney();
			SaveDataManager.saveData.scoreCurrent += 300;
			SaveDataManager.saveData.countCoinGoldGet++;
			GameManagerSe.SoundDecision24();
			GameManager.IncreaseLifeCount();
			global::UnityEngine.Object.Destroy(base.gameObject);
		}
		else if (distaneFromPlayer < distanceMagnet)
		{
			// Zeroing both velocities gives motion over to the magnet step, so gravity only builds
			// up one tick's worth before it is cleared again.
			velocityX = 0f;
			velocityY = 0f;
			StgFixedUpdateMagnet();
        }

        CheckDestroy();
    }

	
	public void ResetAllParam()
	{
		velocityX = 0.03f;
		velocityY = 0f;
	}

	private void StgFixedUpdateMagnet()
	{
		float PlayerPosX = SaitamaUtil.GetPlayerPosX();
		float PlayerPosY = SaitamaUtil.GetPlayerPosY();

		float posX = base.transform.position.x;
		float posY = base.transform.position.y;

		float posResultX = 0;
		float posResultY = 0;
		
		// Each axis moves by at most SPEED_MAGNET and snaps to the player once within it: x 1.0
		// toward 0.9 becomes 0.95, then 0.9.
		if (Mathf.Abs(posX - PlayerPosX) <= SPEED_MAGNET)
		{
			posResultX = PlayerPosX;
		}
		else if (posX > PlayerPosX)
		{
			posResultX = posX - SPEED_MAGNET;
		}
		else
		{
			posResultX = posX + SPEED_MAGNET;
		}

		if (Mathf.Abs(posY - PlayerPosY) <= SPEED_MAGNET)
		{
			posResultY = PlayerPosY;
		}
		else if (posY > PlayerPosY)
		{
			posResultY = posY - SPEED_MAGNET;
		}
		else
		{
			posResultY = posY + SPEED_MAGNET;
		}

		base.transform.position = new Vector3(posResultX, posResultY, base.transform.position.z);
    }

	protected void CheckDestroy()
	{
		// Items that fall past y −6 without being caught are destroyed.
		if (base.transform.position.y < -6f)
		{
			global::UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
