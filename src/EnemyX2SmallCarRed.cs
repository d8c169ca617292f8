/*
 * An abstract small vehicle that moves in a straight line along its initial z rotation at
 * moveSpeed per frame. Its cannon child spins a fixed 10 degrees per frame regardless of the
 * player's position. Start loads the EnemyCommonSaitama prefab from Resources into enemySaitama,
 * and the object is removed below y = −6.
 */
using UnityEngine;

public abstract class EnemyX2SmallCarRed : EnemySmall {

    public float moveSpeed;

    //protected field
    protected float moveSpeedX;
    protected float moveSpeedY;

    protected GameObject enemySaitama;

    protected const float SUPPRESS_POS = -2f;

    protected int bulletCounter;
    protected int bulletAngle;
    protected abstract void ShootBullet();
    protected abstract void DestroyMySelf();

    protected EnemyX2SmallCarRed() { }

    // Start is called before the first frame update
    protected void Start() {
        base.Start();
        // bulletAngle is still 0 here, so the cannon starts at world angle 0 whatever the body's
        // rotation.
        this.transform.GetChild(0).transform.eulerAngles = new Vector3(0, 0, bulletAngle);
        enemySaitama = (GameObject)Resources.Load("Prefabs/EnemyCommon/EnemyCommonSaitama");
        this.StartCalcSpeed();
    }

    protected void StartCalcSpeed() {
        moveSpeedX = Mathf.Cos(Mathf.Deg2Rad * transform.eulerAngles.z) * moveSpeed;
        moveSpeedY = Mathf.Sin(Mathf.Deg2Rad * transform.eulerAngles.z) * moveSpeed;
    }

    public override void StgFixedUpdate() {
        ChangeCannonAngle();
        ShootBullet();
        MoveEnemy();
        if (enemyRemainLife <= 0) {
            DestroyMySelf();
        }
        CheckScrollOut();
    }

    /// <summary>
    /// A full turn takes 36 frames. The value is never wrapped, so it only grows.
    /// </summary>
    protected void ChangeCannonAngle() {
        bulletAngle += 10;
        this.transform.GetChild(0).transform.eulerAngles = new Vector3(0, 0, bulletAngle);
    }

    /// <summary>
    /// Moves by the velocity fixed in StartCalcSpeed each frame.
    /// </summary>
    protected void MoveEnemy() {
        this.transform.position += new Vector3(moveSpeedX, moveSpeedY, 0f);
    }

    protected void CheckScrollOut() {
        if (this.transform.position.y < -6f) {
            Destroy(this.gameObject);
        }
    }
}
