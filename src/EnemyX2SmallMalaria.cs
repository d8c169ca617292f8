/*
 * An abstract small enemy with three movement states. It descends at 0.02 per frame until below
 * stopPos (default 3), waits 120 frames, then drifts off in a random outward direction. It shoots
 * only while CheckCameraInside is true and is destroyed once |x| exceeds 3.8. Subclasses supply
 * the shooting and the death handling.
 */
using UnityEngine;

public abstract class EnemyX2SmallMalaria : EnemySmall {

    /// <summary>
    /// Starts as 0, which is MODE_DOWN.
    /// </summary>
    protected int moveMode;
    protected const int MODE_DOWN = 0;
    protected const int MODE_STAY = 1;
    protected const int MODE_AWAY = 2;

    /// <summary>
    /// Frames spent in MODE_STAY.
    /// </summary>
    protected int counteStay;

    protected int bulletCounter;

    /// <summary>
    /// Per-frame drift set once when the stay ends.
    /// </summary>
    protected Vector2 awayVector2;

    /// <summary>
    /// Movement is 0.02 units per frame, and the stay lasts 120 frames.
    /// </summary>
    protected float speed = 2f * .01f;
    protected float stopFrame = 2f * 60f;

    protected float stopPos = 3f;

    protected abstract void ShootBullet();

    protected abstract void DestroyMySelf();

    protected EnemyX2SmallMalaria() { }


    /// <summary>
    /// This only takes effect if called while the enemy is still descending, before it passes the
    /// default of 3.
    /// </summary>
    public void setStopPos(float _stopPos) {
        stopPos = _stopPos;
    }


    // Start is called before the first frame update
    protected void Start() {
        base.Start();
        // rnd is seeded from the spawn position; for example, x=1.2 and y=5 give seed 620. The
        // drift direction uses UnityEngine.Random instead, so it does not follow this seed.
        rnd = new System.Random((int)((this.transform.position.x + this.transform.position.y) * 100));
    }

    public override void StgFixedUpdate() {
        // There is no return here, so movement and shooting still run on this frame after
        // DestroyMySelf.
        if (enemyRemainLife <= 0) {
            DestroyMySelf();
        }
        switch (moveMode) {
            case MODE_DOWN:
                moveDown();
                break;
            case MODE_STAY:
                moveStay();
                break;
            case MODE_AWAY:
                moveAway();
                break;
        }
        if (CheckCameraInside()) {
            ShootBullet();
        }

        checkScrollOut();
    }

    private void moveDown() {
        this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y - speed, this.transform.position.z);
        if (this.transform.position.y < stopPos) {
            moveMode = MODE_STAY;
        }
    }

    private void moveStay() {
        // The counter exceeds 120 on the 121st stay frame, which switches the mode to MODE_AWAY.
        counteStay++;
        if (counteStay > stopFrame) {
            moveMode = MODE_AWAY;
            // Random.Range with ints excludes the maximum. The right half therefore gets −30…44
            // degrees and the left half 135…209, both pointing outward toward the nearer side
            // edge. For example, angle 0 gives (0.02, 0).
            if (this.transform.position.x > 0) {
                float angle = Random.Range(-30, 45);
                awayVector2 = new Vector2(Mathf.Cos(angle * Mathf.PI / 180) * speed, Mathf.Sin(angle * Mathf.PI / 180) * speed);
            } else {
                float angle = Random.Range(135, 210);
                awayVector2 = new Vector2(Mathf.Cos(angle * Mathf.PI / 180) * speed, Mathf.Sin(angle * Mathf.PI / 180) * speed);
            }
        }
    }

    private void moveAway() {
        this.transform.position = new Vector3(this.transform.position.x + awayVector2.x, this.transform.position.y + awayVector2.y, this.transform.position.z);
    }

    /// <summary>
    /// Only horizontal exits remove the enemy. Leaving by the top or bottom is not checked.
    /// </summary>
    private void checkScrollOut() {
        if (this.transform.position.x > 3.8f) {
            Destroy(this.gameObject);
        }
        if (this.transform.position.x < -3.8f) {
            Destroy(this.gameObject);
        }
    }


}
