/*
 * Shows a multiplier badge from x1 to x5 that rises, fades out and destroys itself. setPicture
 * chooses the sprite. StgFixedUpdate moves the badge up by SPEED each tick and uses the inherited
 * stgFrameCount to time the fade and the removal.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EnemyCoinMultiple : MonoBehaviourEx
{
    public enum MULTIPLE_PICTURE{
        X1,
        X2,
        X3,
        X4,
        X5
    }

    private MULTIPLE_PICTURE picture;

    /// <summary>
    /// Rise per tick, so the badge climbs about 0.9 units over its 90-tick life.
    /// </summary>
    private const float SPEED = 0.01f;

    /// <summary>
    /// The stored value only decides which sprite is loaded here; nothing else in this class reads
    /// it.
    /// </summary>
    public void setPicture(MULTIPLE_PICTURE picture)
    {
        this.picture = picture;

        switch(picture)
        {
            case MULTIPLE_PICTURE.X1:
                this.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyCoin/EnemyCoinMultiple01");
                break;
            case MULTIPLE_PICTURE.X2:
                this.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyCoin/EnemyCoinMultiple02");
                break;
            case MULTIPLE_PICTURE.X3:
                this.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyCoin/EnemyCoinMultiple03");
                break;
            case MULTIPLE_PICTURE.X4:
                this.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyCoin/EnemyCoinMultiple04");
                break;
            case MULTIPLE_PICTURE.X5:
                this.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyCoin/EnemyCoinMultiple05");
                break;
        }
    }
    private void Start()
    {
        SaitamaUtil.RegisterGameObject(this.gameObject);
    }


    public override void StgFixedUpdate()
    {
        this.transform.position += Vector3.up * SPEED;

        // Alpha ramps from 1 at tick 60 to 0 at tick 90. For example, at tick 75 it is 15/30 =
        // 0.5, so the sprite fades out.
        if(this.stgFrameCount >= 60)
        {
            float fadeaway = (90 - this.stgFrameCount) / 30f;

            this.GetComponent<SpriteRenderer>().color = new Color(1,1,1,fadeaway);
        }

        // Removal happens on exactly tick 90, the same tick at which the fade's alpha reaches 0.
        if(this.stgFrameCount == 90)
        {
            Destroy(this.gameObject);
        }
    }
}
