/*
 * Shows a sprite on its parent only while PlayerManager.isBarriered is true. Start registers the
 * object, stores the instance, makes the sprite transparent and caches the flag. Each
 * StgFixedUpdate keeps the sprite on its parent while the cached flag is set, and switches it
 * between white and fully transparent when the flag changes.
 */
using UnityEngine;

public class Enemy26LargeUkitaBarrier : MonoBehaviourEx
{
    public static Enemy26LargeUkitaBarrier instance;

    private bool isBarriered;

    // Use this for initialization
    void Start ()
    {
        SaitamaUtil.RegisterGameObject(gameObject);
        instance=GetComponent<Enemy26LargeUkitaBarrier>();
        GetComponent<SpriteRenderer>().color=new Color(1f, 1f, 1f, 0f);
        isBarriered = PlayerManager.isBarriered; 
    }

    public override void StgFixedUpdate()
    {
        if (isBarriered)
        {
            gameObject.transform.position = gameObject.transform.parent.position;
        }
        // Comparing with the cached flag makes the colour change once per switch instead of every
        // frame.
        if(isBarriered== PlayerManager.isBarriered)
        {
            return;
        }
        //プレイヤーがバリアを使ったら
        isBarriered = PlayerManager.isBarriered;
        if(isBarriered==true)
        {
            gameObject.transform.position = gameObject.transform.parent.position;
             GetComponent<SpriteRenderer>().color = Color.white;
        }
        else
        {
            gameObject.transform.position = gameObject.transform.parent.position;
            GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        }
    }

}
