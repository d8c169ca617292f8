/*
 * Particle from the bonus burst. It travels along a fixed angle at a speed that decays to a floor,
 * and shifts from red to white while fading out. It drops a silver coin at frame 30 and a gold one
 * at frame 40, then destroys itself at frame 90. If setParam is never called, it still moves at
 * the floor speed along angle 0.
 */
using UnityEngine;
using System;

public class EnemySaitamaBonusFadeaway : MonoBehaviourEx
{
    private float velocity = 0;
    private float angle = 0;

    private System.Random rnd = new System.Random(0);

    private const float VELOCITY_MIN = 0.02f;
    private const float VELOCITY_MINUS = 0.0005f;

    /// <summary>
    /// The angle is in degrees, measured counter-clockwise from +x.
    /// </summary>
    public void setParam(float _velocity, float _angle)
    {
        this.velocity = _velocity;
        this.angle = _angle;
    }

    // Start is called before the first frame update
    void Start()
    {
        SaitamaUtil.RegisterGameObject(gameObject);
    }

    override public void StgFixedUpdate()
    {
        StgFixedUpdateMove();
        StgFixedUpdateChangeColor();

        if (this.stgFrameCount == 30) {
            this.GenerateCoin(EnemyCoin.COIN_PICTURE.SILVER);
        }

        if (this.stgFrameCount == 40) {
            this.GenerateCoin(EnemyCoin.COIN_PICTURE.GOLD);
        }

        if (this.stgFrameCount == 90)
        {
            GameObject.Destroy(this.gameObject);
        }
    }

    private void StgFixedUpdateMove() {
        // Speed drops by 0.0005 each frame but never below 0.02; a start of 0.06 reaches the floor
        // after 80 frames.
        this.velocity = Mathf.Max(this.velocity - VELOCITY_MINUS, VELOCITY_MIN);
        // Mathf.Deg2Rad is the degrees-to-radians factor, since angle is given in degrees.
        transform.position += new Vector3(this.velocity * Mathf.Cos(this.angle * Mathf.Deg2Rad), this.velocity * Mathf.Sin(this.angle * Mathf.Deg2Rad), 0.0f);
    }

    private void StgFixedUpdateChangeColor()
    {

        // Over 60 frames green and blue rise to 1, turning red into white. Alpha falls by a third
        // every 60 frames, so it is 0.5 at frame 90 when the object is destroyed.
        float frame = this.stgFrameCount / 60.0f;
        GetComponent<SpriteRenderer>().color = new Color(1.0f, Mathf.Min(frame, 1.0f), Mathf.Min(frame, 1.0f), Mathf.Max(1.0f - frame / 3.0f, 0.0f));
    }

    protected void GenerateCoin(EnemyCoin.COIN_PICTURE coinPicture)
    {
        float r1 = (float)this.rnd.NextDouble() * 0.4f - 0.2f;
        float r3 = (float)this.rnd.NextDouble() * 0.4f - 0.2f;

        GameObject coin = PoolBulletCoin.GetObject();
        coin.transform.position = transform.position + Vector3.up * r1 + Vector3.right * r3;
        // VELOCITY_MIN doubles as the centring offset here, giving a vertical speed in [-0.02,
        // 0.02).
        coin.GetComponent<EnemyCoin>().velocityY = (float)this.rnd.NextDouble() * 0.04f - VELOCITY_MIN;
        coin.GetComponent<EnemyCoin>().setPicture(coinPicture);
    }

}
