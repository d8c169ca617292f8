/*
 * Fades in and drops a large bomb whose size and hit radius follow scale. Start applies the scale
 * and registers the object with SaitamaUtil. Each step sets the alpha, moves the bomb down,
 * deactivates it out of bounds and tests the player.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Linq;
using TMPro;

public class EnemyBulletShimonitaBomb02 : MonoBehaviourEx
{
    public float hitDepth;
    public float scale = 1;
    protected float BASE_HIT_DEPTH = 0.5f;

    // Start is called before the first frame update
    protected void Start()
    {
        InitialCalculate();
        SaitamaUtil.RegisterGameObject(this.gameObject);
    }

    public override void StgFixedUpdate()
    {
        UpdateColor();
        UpdatePosition();
        CheckDestroyBullet();
        CheckPlayerHit();
    }

    protected void InitialCalculate()
    {
        transform.localScale = Vector3.one * scale * 0.5f;
        transform.GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
        // The visual scale is half of scale and the hit radius is 0.5 times scale: scale 2 gives
        // localScale 1 and hitDepth 1.0.
        hitDepth = BASE_HIT_DEPTH * scale;
    }

    private void UpdateColor()
    {
        // Alpha rises from 0 to 1 over 20 steps; step 10 gives 0.5.
        float a = Mathf.Min(stgFrameCount / 20.0f, 1.0f);
        transform.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, a);
    }

    private void UpdatePosition()
    {
        // Falls at 0.15 per step after ramping up over 30 steps; step 15 gives 0.075.
        float speed = 0.15f;
        if (stgFrameCount < 30)
        {
            speed *= stgFrameCount / 30.0f;
        }
        transform.position += Vector3.down * speed;
    }

    protected void CheckDestroyBullet()
    {
        float absX = Mathf.Abs(transform.position.x);
        float absY = Mathf.Abs(transform.position.y);
        if (absX > 3.3f || absY > 6)
        {
            this.gameObject.SetActive(false);
        }
    }

    protected void CheckPlayerHit()
    {
        float distanceFromPlayer = SaitamaUtil.getDistaneFromPlayer(this.transform.position);
        if (distanceFromPlayer > hitDepth)
        {
            return;
        }
        SaitamaUtil.DestroyPlayer();
    }
}
