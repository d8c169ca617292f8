/*
 * An abstract small enemy that descends at 0.02 per frame until y < 3 and then fires through the
 * subclass's ShootBullet. When bulletCounter reaches 700 it switches to ESCAPE: it keeps firing
 * while rising, and it is destroyed above y = 10. Start mirrors enemies spawned on the left half
 * and caches three sprite children plus a fourth child object.
 */
using UnityEngine;

public abstract class EnemyX2SmallJumangoku : EnemySmall {
    /// <summary>
    /// Children 0–2 must carry SpriteRenderers, and child 3 is kept as gameObjectSkyHit.
    /// </summary>
    protected SpriteRenderer sprite01;
    protected SpriteRenderer sprite02;
    protected SpriteRenderer sprite03;
    protected GameObject gameObjectSkyHit;
    protected MODE_POS modePos;
    protected MODE_MOVE modeMove;
    protected const float POS_Y_STOP = 3.0f;

    protected const int MODE_DOWN = 0;
    protected const int MODE_STAY = 1;
    protected const int MODE_AWAY = 2;

    protected enum MODE_POS { RIGHT, LEFT }
    protected enum MODE_MOVE { APPEAR, SHOT, ESCAPE }

    protected int bulletCounter;

    protected abstract void ShootBullet();
    protected abstract void DestoryMySelf();

    /// <summary>
    /// Cannon offsets are added directly to the world position, so they are not flipped by the Y
    /// rotation applied to left-side enemies.
    /// </summary>
    protected Vector3 LEFT_POS = new Vector3(-0.8f, -0.5f, 0f);
    protected Vector3 RIGHT_POS = new Vector3(0.8f, -0.5f, 0f);

    protected EnemyX2SmallJumangoku() { }

    // Start is called before the first frame update
    protected void Start() {
        base.Start();
        sprite01 = this.transform.GetChild(0).GetComponent<SpriteRenderer>();
        sprite02 = this.transform.GetChild(1).GetComponent<SpriteRenderer>();
        sprite03 = this.transform.GetChild(2).GetComponent<SpriteRenderer>();
        gameObjectSkyHit = this.transform.GetChild(3).gameObject;
        // x of exactly 0 counts as the right side. Left-side enemies are turned 180 degrees about
        // Y to face the other way.
        if (this.transform.position.x >= 0f) {
            modePos = MODE_POS.RIGHT;
        }
        if (this.transform.position.x < 0f) {
            modePos = MODE_POS.LEFT;
            this.transform.eulerAngles = Vector3.up * 180f;
        }
    }
    public override void StgFixedUpdate() {
        // Once life is at or below 0, this returns after DestoryMySelf every frame, with no
        // movement or shooting. The override must therefore destroy the object itself.
        if (enemyRemainLife <= 0) {
            DestoryMySelf();
            return;
        }
        // Only the subclass's ShootBullet advances bulletCounter, so the escape depends on it
        // counting up through 700.
        if (bulletCounter == 700) {
            modeMove = MODE_MOVE.ESCAPE;
        }
        switch (modeMove) {
            case MODE_MOVE.APPEAR:
                MoveDown();
                break;
            case MODE_MOVE.SHOT:
                ShootBullet();
                break;
            case MODE_MOVE.ESCAPE:
                ShootBullet();
                MoveAway();
                break;
        }
    }
    /// <summary>
    /// The enemy steps down while at or above 3, and the first position below 3 switches it to
    /// SHOT.
    /// </summary>
    private void MoveDown() {
        if (this.transform.position.y >= POS_Y_STOP) {
            this.transform.position += 0.02f * Vector3.down;
        }
        if (this.transform.position.y < POS_Y_STOP) {
            modeMove = MODE_MOVE.SHOT;
        }
    }
    private void MoveAway() {
        this.transform.position += 0.02f * Vector3.up;
        if (this.transform.position.y > 10f) {
            Destroy(this.gameObject);
        }
    }
}
