/*
 * Moves a silver or gold coin once per game tick. velocityX is the vertical speed and drops by
 * GRAVITY each tick; velocityY is the horizontal drift. Once the coin is falling, it checks the
 * player's distance. Within 0.1 it adds score and a pick-up count, then deactivates. Within
 * distanceMagnet it drops its own velocity and steps toward the player. A coin that falls below y
 * = -6 is counted as lost and deactivated. setPicture chooses both the sprite and the reward, and
 * ResetAllParam restores the upward launch speed.
 */
using UnityEngine;

public class EnemyCoin : MonoBehaviourEx
{
    public enum COIN_PICTURE{
        SILVER,
        GOLD
    }

    /// <summary>
    /// If setPicture is never called, this keeps the enum default SILVER, so the coin pays the
    /// silver reward.
    /// </summary>
    private COIN_PICTURE picture;

    private const float SPEED_MAGNET = 0.05f;
    /// <summary>
    /// Applied once per tick. From ResetAllParam's launch speed of 0.03, velocityX reaches 0 after
    /// about 0.03 / 0.0005 = 60 ticks, and only then does the pick-up check run.
    /// </summary>
    private const float GRAVITY = 0.00049999997f;
    public float velocityX;
    public float velocityY;
    /// <summary>
    /// Radius in world units inside which the coin stops drifting and is pulled toward the player.
    /// </summary>
    public float distanceMagnet = 1f;

    /// <summary>
    /// Stores the kind that decides the reward in StgFixedUpdate and CheckDestroyBullet, and loads
    /// the matching sprite from Resources on every call.
    /// </summary>
    public void setPicture(COIN_PICTURE picture)
    {
        this.picture = picture;

        switch(picture)
        {
            case COIN_PICTURE.SILVER:
                this.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyCoin/EnemyCoinSilver");
                break;
            case COIN_PICTURE.GOLD:
                this.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyCoin/EnemyCoinGold");
                break;
        }
        

    }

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

        // Control reaches here only after the coin has peaked (velocityX <= 0). While it is
        // rising, the early return also skips the off-screen check.
        float dist = SaitamaUtil.getDistaneFromPlayer(this.transform.position);

        // Pick-up radius. Gold adds 300 to the score and silver adds 100, and each kind has its
        // own counter.
        if (dist < 0.1f)
        {
            GameManagerSe.SoundMoney();
            switch(picture)
            {
                case COIN_PICTURE.GOLD:
                    SaveDataManager.saveData.scoreCurrent += 300;
                    SaveDataManager.saveData.countCoinGoldGet++;
                    break;
                case COIN_PICTURE.SILVER:
                    SaveDataManager.saveData.scoreCurrent += 100;
                    SaveDataManager.saveData.countCoinSilverGet++;
                    break;
            }
            this.gameObject.SetActive(false);
        }
        else if (dist < distanceMagnet)
        {
            // Zeroing both speeds leaves only the magnet step moving the coin. On the next tick
            // gravity makes velocityX slightly negative, so the coin still counts as falling and
            // the distance check keeps running.
            velocityX = 0;
            velocityY = 0;
            StgFixedUpdateMagnet();
        }
        
        CheckDestroyBullet();
    }

    /// <summary>
    /// A positive velocityX launches the coin upward, and the horizontal drift is cleared.
    /// </summary>
    public void ResetAllParam()
    {
        velocityX = 0.03f;
        velocityY = 0;
    }

    /// <summary>
    /// Moves each axis on its own by at most SPEED_MAGNET, snapping onto the player once within
    /// that step. For example, with coin x 1.00 and player x 0.97 the gap is 0.03, so x snaps to
    /// 0.97; with coin x 1.20 it moves to 1.15.
    /// </summary>
    private void StgFixedUpdateMagnet()
    {
        float playerPosX = SaitamaUtil.GetPlayerPosX();
        float playerPosY = SaitamaUtil.GetPlayerPosY();

        float current_x = this.transform.position.x;
        float current_y = this.transform.position.y;

        float moved_x;
        if(Mathf.Abs(current_x - playerPosX) <= SPEED_MAGNET) moved_x = playerPosX;
        else if(current_x > playerPosX) moved_x = (current_x - SPEED_MAGNET);
        else moved_x = (current_x + SPEED_MAGNET);

        float moved_y;
        if(Mathf.Abs(current_y - playerPosY) <= SPEED_MAGNET) moved_y = playerPosY;
        else if(current_y > playerPosY) moved_y = (current_y - SPEED_MAGNET);
        else moved_y = (current_y + SPEED_MAGNET);

        this.transform.position = new Vector3(moved_x, moved_y, this.transform.position.z);
    }

    protected void CheckDestroyBullet()
    {
        // A coin that falls past y = -6 without being collected adds to the lost counter for its
        // kind.
        if (this.transform.position.y < -6)
        {
            switch(picture)
            {
                case COIN_PICTURE.GOLD:
                    SaveDataManager.saveData.countCoinGoldLost++;
                    break;
                case COIN_PICTURE.SILVER:
                    SaveDataManager.saveData.countCoinSilverLost++;
                    break;
            }
            this.gameObject.SetActive(false);
        }
    }
}
