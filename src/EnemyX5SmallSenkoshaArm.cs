/*
 * An arm segment whose armType is set by the spawner before Start. Start loads the matching sprite
 * from Resources. The segment scales up from 0 to full size over its first 60 frames. From frame
 * 30 it calls the shooting method for its type. When life reaches zero, DestroyMySelf is called
 * but the update does not return, so shooting continues that frame.
 */
using UnityEngine;

public abstract class EnemyX5SmallSenkoshaArm : EnemySmall
{
    public enum ARM_TYPE { PALLET_RED, PALLET_ORANGE, DRILL_RED, DRILL_BLUE };
    public ARM_TYPE armType;

    protected abstract void ShootBulletPalletRed();
    protected abstract void ShootBulletPalletOrange();
    protected abstract void ShootBulletDrillBlue();
    protected abstract void ShootBulletDrillRed();
    protected abstract void DestroyMySelf();

    protected void Start()
    {
        base.Start();
        StartSetSprite();
    }

    /// <summary>
    /// The arm needs a SpriteRenderer on the same object. Each of the four types maps to one sprite
    /// path.
    /// </summary>
    protected void StartSetSprite()
    {
        switch (armType)
        {
            case ARM_TYPE.PALLET_RED:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyLarge/Senkosha/EnemySenkoshaArm02PaletRed");
                break;
            case ARM_TYPE.PALLET_ORANGE:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyLarge/Senkosha/EnemySenkoshaArm02PaletOrange");
                break;
            case ARM_TYPE.DRILL_RED:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyLarge/Senkosha/EnemySenkoshaArm02DrillRed");
                break;
            case ARM_TYPE.DRILL_BLUE:
                GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Images/EnemyLarge/Senkosha/EnemySenkoshaArm02DrillBlue");
                break;
        }
    }

    public override void StgFixedUpdate()
    {
        if (enemyRemainLife <= 0)
        {
            DestroyMySelf();
        }

        if (stgFrameCount <= 60)
        {
            // Frame 0 gives scale 0, frame 30 gives 0.5 and frame 60 gives full size. After that
            // the scale is left alone.
            transform.localScale = Vector3.one * stgFrameCount / 60;
        }


        // Shooting begins halfway through the grow-in, while the arm is at half scale.
        if (stgFrameCount >= 30)
        {
            switch (armType)
            {
                case ARM_TYPE.PALLET_RED:
                    ShootBulletPalletRed();
                    break;
                case ARM_TYPE.PALLET_ORANGE:
                    ShootBulletPalletOrange();
                    break;
                case ARM_TYPE.DRILL_BLUE:
                    ShootBulletDrillBlue();
                    break;
                case ARM_TYPE.DRILL_RED:
                    ShootBulletDrillRed();
                    break;
            }
        }
    }
}
