/*
 * Moves an enemy body down the screen each fixed step and builds layouts of child cannons, cars
 * and a hidden enemy around it. StgFixedUpdate picks a movement rule from cannonType: PATTERN_B
 * has its own rule, and every other value uses the default straight descent. After moving, the
 * body is destroyed once it falls far enough. The GenerateCannonPattern methods parent each new
 * object to this transform, so the children follow the body's movement and are destroyed with it.
 */
using UnityEngine;

public class EnemyX3SmallTakasaki : EnemySmall
{

    public enum CANNON_TYPE
    {
        PATTERN_A,
        PATTERN_B,
        PATTERN_C,
        PATTERN_D,
        PATTERN_E,
        PATTERN_F,
        PATTERN_G
    }

    protected GameObject cannonYelloA;
    protected GameObject cannonYelloB;
    protected GameObject cannonGreenA;
    protected GameObject cannonGreenB;
    protected GameObject enemySaitamaKakure;
    protected GameObject enemyCarBlueNoCannon;

    /// <summary>
    /// Distance moved down per fixed step; PATTERN_B uses ten times this after frame 2400.
    /// </summary>
    public float velocity;
    public CANNON_TYPE cannonType;

    public override void StgFixedUpdate()
    {
        switch (cannonType)
        {
            case CANNON_TYPE.PATTERN_B:
                MoveEnemyPatternB();
                break;
            default:
                MoveEnemyPatternDefault();
                break;
        }
        
        CheckScrollOut();
    }

    void MoveEnemyPatternDefault()
    {
        transform.position = this.transform.position - Vector3.up * velocity;
    }

    /// <summary>
    /// Descends at velocity until y is 4 or below, then holds. For example, with velocity 0.02 it
    /// moves from y 4.01 to 3.99 and stops. Past frame 2400 it drops at ten times the speed
    /// whatever its position.
    /// </summary>
    void MoveEnemyPatternB()
    {
        if (stgFrameCount > 2400)
        {
            transform.position = this.transform.position - Vector3.up * velocity * 10;
        }
        else if (this.transform.position.y > 4f)
        {
            transform.position = this.transform.position - Vector3.up * velocity;
        }
    }

    /// <summary>
    /// Three yellow A cannons at y offsets -2, +2 and +6 from the body.
    /// </summary>
    protected void GenerateCannonPatternA()
    {
        GameObject cannon;
        cannon = GameObject.Instantiate<GameObject>(cannonYelloA);
        // Parent is set before position, and position is written in world space, so each offset
        // here is measured from the body's current world position.
        cannon.transform.parent = this.transform;
        cannon.transform.position = this.transform.position + new Vector3(0f, -2f, 0f);
        cannon = GameObject.Instantiate<GameObject>(cannonYelloA);
        cannon.transform.parent = this.transform;
        cannon.transform.position = this.transform.position + new Vector3(0f, 2f, 0f);
        cannon = GameObject.Instantiate<GameObject>(cannonYelloA);
        cannon.transform.parent = this.transform;
        cannon.transform.position = this.transform.position + new Vector3(0f, 6f, 0f);
    }

    protected void GenerateCannonPatternB()
    {
        GameObject cannon;
        cannon = GameObject.Instantiate<GameObject>(cannonGreenA);
        cannon.transform.parent = this.transform;
        cannon.transform.position = this.transform.position + new Vector3(0f, 0f, 0f);
        // Green cannons get this fixed name, which replaces the "(Clone)" suffix that Instantiate
        // adds.
        cannon.name = "EnemyTakasakiCannonGreen";
    }

    protected void GenerateCannonPatternD()
    {
        GameObject hide;
        hide = GameObject.Instantiate<GameObject>(enemySaitamaKakure);
        hide.transform.parent = this.transform;
        hide.transform.position = this.transform.position + new Vector3(0f, 5f, 0f);
        // Overrides the spawned object's life to 50 right after it is instantiated.
        hide.GetComponent<EnemySmallSaitamaKakure>().ENEMY_LIFE = 50;
    }

    /// <summary>
    /// One yellow B cannon at +3, plus a pair of cars at x -0.5 and +0.5 on row +5.
    /// </summary>
    protected void GenerateCannonPatternE()
    {
        GameObject cannon;
        GameObject carBlue;
        cannon = GameObject.Instantiate<GameObject>(cannonYelloB);
        cannon.transform.parent = this.transform;
        cannon.transform.position = this.transform.position + new Vector3(0f, 3f, 0f);
        carBlue = GameObject.Instantiate<GameObject>(enemyCarBlueNoCannon);
        carBlue.transform.parent = this.transform;
        carBlue.transform.position = this.transform.position + new Vector3(-0.5f, 5f, 0f);
        carBlue = GameObject.Instantiate<GameObject>(enemyCarBlueNoCannon);
        carBlue.transform.parent = this.transform;
        carBlue.transform.position = this.transform.position + new Vector3(0.5f, 5f, 0f);
    }

    protected void GenerateCannonPatternF()
    {
        GameObject carBlue;
        // y takes -2, -0.5, 1, 2.5, 4 and 5.5. These sums are exact in binary floating point, so
        // 5.5 passes the <= test, giving six rows of two cars, twelve in all.
        for (float y = -2f; y <= 5.5f; y += 1.5f)
        {
            carBlue = GameObject.Instantiate<GameObject>(enemyCarBlueNoCannon);
            carBlue.transform.parent = this.transform;
            carBlue.transform.position = this.transform.position + new Vector3(-0.5f, y, 0f);
            carBlue = GameObject.Instantiate<GameObject>(enemyCarBlueNoCannon);
            carBlue.transform.parent = this.transform;
            carBlue.transform.position = this.transform.position + new Vector3(0.5f, y, 0f);
        }
    }

    protected void GenerateCannonPatternG()
    {
        GameObject cannon;
        cannon = GameObject.Instantiate<GameObject>(cannonGreenB);
        cannon.transform.parent = this.transform;
        cannon.transform.position = this.transform.position + new Vector3(0f, -3f, 0f);
        cannon.name = "EnemyTakasakiCannonGreen";

        GameObject carBlue;
        // Starting one step past -2 gives rows -0.5 through 5.5: five rows and ten cars, with the
        // green cannon below them at -3.
        for (float y = -2f + 1.5f; y <= 5.5f; y += 1.5f)
        {
            carBlue = GameObject.Instantiate<GameObject>(enemyCarBlueNoCannon);
            carBlue.transform.parent = this.transform;
            carBlue.transform.position = this.transform.position + new Vector3(-0.5f, y, 0f);
            carBlue = GameObject.Instantiate<GameObject>(enemyCarBlueNoCannon);
            carBlue.transform.parent = this.transform;
            carBlue.transform.position = this.transform.position + new Vector3(0.5f, y, 0f);
        }
    }

    void CheckScrollOut()
    {
        // The limit is -15, lower than the -6 that the cannon classes use for their own removal.
        if (this.transform.position.y <= -15f)
        {
            Destroy(this.gameObject);
        }
    }
}
