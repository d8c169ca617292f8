/*
 * A bomb pickup that moves like a coin. It is launched upward, slowed by gravity, and once falling
 * it is either collected within 0.1 of the player or pulled toward them inside distanceMagnet.
 * Collection plays two sounds, adds 300 to the score, adds to the gold coin count, raises the bomb
 * count and destroys the object. Falling below y = -6 also destroys it, and nothing is recorded.
 */
using UnityEngine;

public class ItemBomb : MonoBehaviourEx
{
    private const float SPEED_MAGNET = 0.05f;
    /// <summary>
    /// Applied once per tick. From ResetAllParam's 0.03, the pickup rises for about 60 ticks before
    /// collection becomes possible.
    /// </summary>
    private const float GRAVITY = 0.00049999997f;
    /// <summary>
    /// velocityX is the vertical speed and velocityY the horizontal one, as the movement lines
    /// below show.
    /// </summary>
    public float velocityX;
    public float velocityY;
    public float distanceMagnet = 1f;

    private void Start()
    {
        SaitamaUtil.RegisterGameObject(this.gameObject);
    }

    public override void StgFixedUpdate()
    {
        //下重力
        velocityX -= GRAVITY;
        this.transform.position += Vector3.up * velocityX;
        this.transform.position += Vector3.right * velocityY;

        //プレイヤの近くに来たとき
        if (velocityX > 0) return;

        // Reached only once the pickup has peaked. While it is rising, the early return also skips
        // CheckDestroy.
        float dist = SaitamaUtil.getDistaneFromPlayer(this.transform.position);

        if (dist < 0.1f)
        {
            GameManagerSe.SoundMoney();
            // A bomb pickup is also counted in the gold coin statistic and pays the same 300
            // points as a gold coin.
            SaveDataManager.saveData.scoreCurrent += 300;
            SaveDataManager.saveData.countCoinGoldGet++;

            GameManagerSe.SoundDecision24();

            GameManager.IncreaseBombCount();

            Destroy(this.gameObject);
        }
        else if (dist < distanceMagnet)
        {
            // Clearing both speeds leaves only the magnet step moving the pickup. On the next tick
            // gravity makes velocityX slightly negative, so the distance check keeps running.
            velocityX = 0;
            velocityY = 0;
            StgFixedUpdateMagnet();
        }
        
        CheckDestroy();
    }

    public void ResetAllParam()
    {
        velocityX = 0.03f;
        velocityY = 0;
    }

    private void StgFixedUpdateMagnet()
    {
        float playerPosX = SaitamaUtil.GetPlayerPosX();
        float playerPosY = SaitamaUtil.GetPlayerPosY();

        float current_x = this.transform.position.x;
        float current_y = this.transform.position.y;

        float moved_x;
        // Each axis moves by at most SPEED_MAGNET and snaps to the player within that range. For
        // example, a y gap of 0.04 snaps at once, while a gap of 0.3 takes 6 ticks.
        if(Mathf.Abs(current_x - playerPosX) <= SPEED_MAGNET) moved_x = playerPosX;
        else if(current_x > playerPosX) moved_x = (current_x - SPEED_MAGNET);
        else moved_x = (current_x + SPEED_MAGNET);

        float moved_y;
        if(Mathf.Abs(current_y - playerPosY) <= SPEED_MAGNET) moved_y = playerPosY;
        else if(current_y > playerPosY) moved_y = (current_y - SPEED_MAGNET);
        else moved_y = (current_y + SPEED_MAGNET);

        this.transform.position = new Vector3(moved_x, moved_y, this.transform.position.z);
    }

    protected void CheckDestroy()
    {
        // Unlike EnemyCoin, nothing is recorded as lost here; the object is simply destroyed.
        if (this.transform.position.y < -6)
        {
            Destroy(this.gameObject);
        }
    }
}
