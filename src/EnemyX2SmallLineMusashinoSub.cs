/*
 * An abstract side piece that picks its side from its world x at start. Each frame it slides its
 * local position toward the centre at 0.01 per frame, stopping at local x 3.7 on the right or −3.8
 * on the left. Death is delegated to the subclass, which is called every frame while life is at or
 * below 0.
 */
using UnityEngine;

public abstract class EnemyX2SmallLineMusashinoSub : EnemySmall {
    protected enum MODE_POS { RIGHT, LEFT }
    protected MODE_POS modePos;
    protected abstract void DestroyMySelf();
    protected EnemyX2SmallLineMusashinoSub() { }

    // Start is called before the first frame update
    protected void Start() {
        base.Start();
        // x of exactly 0 counts as LEFT. The side is chosen from the world position, but the
        // sliding below works on localPosition.
        if (this.transform.position.x > 0) {
            modePos = MODE_POS.RIGHT;
        } else {
            modePos = MODE_POS.LEFT;
        }
    }

    public override void StgFixedUpdate() {
        switch (modePos) {
            case MODE_POS.RIGHT:
                // A piece already inside these bounds does not move. Movement stops once the bound
                // is reached.
                if (this.transform.localPosition.x > 3.7f) {
                    this.transform.localPosition += Vector3.left * 0.01f;
                }
                break;
            case MODE_POS.LEFT:
                if (this.transform.localPosition.x < -3.8f) {
                    this.transform.localPosition += Vector3.right * 0.01f;
                }
                break;
        }
        if (enemyRemainLife <= 0) {
            DestroyMySelf();
        }
    }
}
