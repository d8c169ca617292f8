/*
 * An abstract small vehicle that moves in a straight line along its initial z rotation at
 * moveSpeed per frame. Its cannon (child 0) turns 1 degree per frame toward SaitamaUtil.getAngle.
 * The object is removed once it drops below y = −6. Subclasses supply the shooting and the death
 * handling.
 */
using UnityEngine;

public abstract class EnemyX2SmallCarBlue : EnemySmall {
    public float moveSpeed;

    protected float moveSpeedX;
    protected float moveSpeedY;

    protected const float SUPPRESS_RANGE = 2.5f;
    protected const float SUPPRESS_POS = -2f;

    protected int bulletAngle;

    protected int SPEED_BULLET_ROTATE = 1;

    protected abstract void ShootBullet();
    protected abstract void DestroyMySelf();

    protected EnemyX2SmallCarBlue() { }

    // Start is called before the first frame update
    protected void Start() {
        base.Start();
        // The cannon starts aligned with the body. rnd is seeded from the spawn position, so
        // identical placements behave identically.
        bulletAngle = (int)transform.eulerAngles.z;
        this.transform.GetChild(0).transform.eulerAngles = new Vector3(0, 0, bulletAngle);
        rnd = new System.Random((int)((this.transform.position.x + this.transform.position.y) * 100));
        this.StartCalcSpeed();
    }

    /// <summary>
    /// Velocity is fixed once at start. For example, a rotation of 270 with moveSpeed 0.05 gives
    /// roughly (0, −0.05) per frame.
    /// </summary>
    protected void StartCalcSpeed() {
        moveSpeedX = Mathf.Cos(Mathf.Deg2Rad * transform.eulerAngles.z) * moveSpeed;
        moveSpeedY = Mathf.Sin(Mathf.Deg2Rad * transform.eulerAngles.z) * moveSpeed;
    }

    public override void StgFixedUpdate() {
        ChangeCannonAngle();
        ShootBullet();
        MoveEnemy();
        // The life check runs after shooting and moving, and the scroll-out check runs last.
        if (enemyRemainLife <= 0) {
            DestroyMySelf();
        }
        CheckScrollOut();
    }
    /// <summary>
    /// tempAngle is the target minus the current angle, wrapped to be non-negative. Below 180 the
    /// target lies counter-clockwise, so the cannon steps +1; otherwise it steps −1. For example,
    /// with target 10 and current 350, −340 becomes 20 and the cannon steps +1 through 360.
    /// bulletAngle is normalised only after tempAngle has been computed.
    /// </summary>
    private void ChangeCannonAngle() {
        float angle = SaitamaUtil.getAngle(transform.position);
        float tempAngle = angle - bulletAngle;
        while (tempAngle < 0f) {
            tempAngle += 360;
        }
        while (bulletAngle < 0) {
            bulletAngle += 360;
        }
        while (bulletAngle > 360) {
            bulletAngle -= 360;
        }
        if (tempAngle < 180f) {
            bulletAngle += SPEED_BULLET_ROTATE;
        } else {
            bulletAngle -= SPEED_BULLET_ROTATE;
        }
        this.transform.GetChild(0).transform.eulerAngles = new Vector3(0, 0, bulletAngle);
    }
    private void MoveEnemy() {
        this.transform.position += new Vector3(moveSpeedX, moveSpeedY, 0f);
    }
    private void CheckScrollOut() {
        if (this.transform.position.y < -6f) {
            Destroy(this.gameObject);
        }
    }
}
