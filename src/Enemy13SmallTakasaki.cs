/*
 * Prepares a composite turret enemy. After the inherited setup, it loads this stage's cannon and
 * companion prefabs into inherited fields, then builds the cannon layout that cannonType selects.
 */
using UnityEngine;

/// <summary>
/// 45mm連装高射砲ルミナス
/// 
/// 外部参照
/// EnemyBullet
/// 
/// </summary>
public class Enemy13SmallTakasaki : EnemyX3SmallTakasaki
{
    //-------------------------------------------------------------------------
    //実行
    //-------------------------------------------------------------------------
    protected void Start()
    {
        base.Start();

        // The loads run before the pattern calls below, so these prefabs are already in the fields
        // when a layout is built.
        cannonYelloA = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy13TakasakiCannonYellowA");
        cannonYelloB = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy13TakasakiCannonYellowB");
        cannonGreenA = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy13TakasakiCannonGreenA");
        cannonGreenB = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy13TakasakiCannonGreenB");
        enemySaitamaKakure = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy13SaitamaKakure");
        enemyCarBlueNoCannon = (GameObject)Resources.Load("Prefabs/Enemy3/Enemy13CarBlueNoCannon");

        // A layout is built only when cannonType is A, B, D, E, F or G; any other value leaves the
        // turret without cannons.
        if (cannonType == CANNON_TYPE.PATTERN_A)
        {
            GenerateCannonPatternA();
        }
        if (cannonType == CANNON_TYPE.PATTERN_B)
        {
            GenerateCannonPatternB();
        }
        if (cannonType == CANNON_TYPE.PATTERN_D)
        {
            GenerateCannonPatternD();
        }
        if (cannonType == CANNON_TYPE.PATTERN_E)
        {
            GenerateCannonPatternE();
        }
        if (cannonType == CANNON_TYPE.PATTERN_F)
        {
            GenerateCannonPatternF();
        }
        if (cannonType == CANNON_TYPE.PATTERN_G)
        {
            GenerateCannonPatternG();
        }
    }
}
