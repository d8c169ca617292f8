/*
 * An abstract large enemy whose hit areas are its first two child objects, right then left. Each
 * fixed update refreshes the life gauge. Once life reaches 0, it flags itself and both children as
 * destroyed, and from the next update on it runs only the gauge refresh and the subclass's
 * DestroyMode01. Until then it starts MODE01 at count 480, moves the two text areas at counts 750
 * and 810, counts down the time limit, and removes itself when the right child reaches y 10. Start
 * also publishes the instance statically and loads the bomb prefab.
 */
using UnityEngine;

/// <summary>
/// クラス：EnemyX5LargeDetteiu
/// 左右２つの当たり判定を持つ大型敵
/// </summary>
public abstract class EnemyX5LargeDetteiu : EnemyLarge {

    // クィックの判定フレーム
    protected const int FRAME_QUICK_DESTROY01 = 2450;
    protected const int FRAME_QUICK_DESTROY02 = 1850;
    /// <summary>
    /// Count limits for the quick bonus, smallest first: 1250, 1850 and 2450, about 20.8, 30.8 and
    /// 40.8 seconds at the 60 counts per second that Start assumes.
    /// </summary>
    protected const int FRAME_QUICK_DESTROY03 = 1250;

    protected GameObject itemBomb; // ボムの取得

    // 破壊された状態
    protected bool isDestroyed = false;

    // 左右別々の敵キャラクター配置（実際のHP判定）
    protected GameObject DetteiuRight;
    protected GameObject DetteiuLeft;

    // モードの宣言
    protected abstract void DestroyMode01();

    // 敵キャラクター配置の情報（左右別々の敵にコントロールされる）
    public static EnemyX5LargeDetteiu instance;

    // Startメソッド
    protected void Start() {

        // Super
        base.Start();

        // なんかライフとタイムを格納するのよう
        this.ENEMY_LIFE_01 = 1600;
        this.ENEMY_LIFE_02 = 0;
        this.ENEMY_LIFE_03 = 0;

        this.ENEMY_TIME_01 = 40;
        this.ENEMY_TIME_02 = 0;
        // Only the first mode has a life and a time; the second and third are zeroed.
        this.ENEMY_TIME_03 = 0;

        // 敵の各モードでのライフとタイム
        this.enemyRemainLife = this.ENEMY_LIFE_01;
        // 40 seconds times 60 gives 2400 frames.
        this.enemyRemainTimeFrame = this.ENEMY_TIME_01 * 60;

        // 最初に配置
        this.modeAttack = MODE_ATTACK.NULL;

        // 敵キャラクター配置の情報（左右別々の敵にコントロールされる）
        instance = this.GetComponent<EnemyX5LargeDetteiu>();

        // ボムの取得
        itemBomb = (GameObject) Resources.Load("Prefabs/Item/ItemBomb");

        // 左右別々の敵キャラクター配置（実際のHP判定）
        this.DetteiuRight = this.transform.GetChild(0).gameObject;
        // GetChild(1) needs at least two children, and both must carry EnemyX5LargeDetteiuHit for
        // the destruction step.
        this.DetteiuLeft = this.transform.GetChild(1).gameObject;

    }

    // 敵キャラクターの動作（FixedUpdate内での処理）
    public override void StgFixedUpdate() {

        // ゲージの設定
        this.UpdateBossLifeInfo();

        // ----- ----- ----- -----

        if (isDestroyed) {

            // Runs on every update after destruction and skips the scroll-out check and the timer
            // below.
            DestroyMode01();

            return; // ここ以降の判定を実行しない

        }

        // ----- ----- ----- -----

        // 敵が破壊された場合
        if(this.enemyRemainLife <= 0) {

            // ----- ----- ----- -----

            // 敵が破壊された状態に
            isDestroyed = true;

            // 左右別々の敵を非表示ににコントロールする
            this.DetteiuRight.GetComponent<EnemyX5LargeDetteiuHit>().isDestroyed = true;
            this.DetteiuLeft.GetComponent<EnemyX5LargeDetteiuHit>().isDestroyed = true;

            // ----- ----- ----- -----

            return; // ここ以降の判定を実行しない

        }

        // ----- ----- ----- -----

        // 最初のモードの開始
        if(this.stgFrameCount == 8 * 60) {

            // ----- ----- ----- -----

            // モード開始敵の情報
            this.modeAttack = MODE_ATTACK.MODE01;

            // ----- ----- ----- -----

        }

        // フキダシの管理：消える
        if (this.stgFrameCount == 12 * 60 + 30) {
            CanvasInformationNavigate.positionTextarea = CanvasInformationNavigate.POSITION_TEXTAREA.DISAPPER;
        }

        // フキダシの管理：現れる
        if (this.stgFrameCount == 13 * 60 + 30) {
            CanvasInformationBoss.positionTextarea = CanvasInformationBoss.POSITION_TEXTAREA.APPEAR;
        }

        // ----- ----- ----- -----

        // ステージ画面のY座標による判定
        this.CheckScrollOut();

        // ----- ----- ----- -----

        // モードの種類による処理
        switch (this.modeAttack) {

        // 特に処理なし
        case MODE_ATTACK.NULL:
            break;

        // -----

        // モード１：制限時間の減少
        case MODE_ATTACK.MODE01:

            // ----- ----- ----- -----

            // 敵を全て倒した場合
            if (this.enemyRemainLife <= 0) {
                break; // 判定を抜ける
            }

            // 制限時間内に敵を全て倒せなかった場合
            if (this.enemyRemainTimeFrame <= 0) {
                // The timer stops at 0 instead of going negative.
                break; // 判定を抜ける
            }

            // 制限時間の減少
            this.enemyRemainTimeFrame--;

            // ----- ----- ----- -----

            break;

        // -----

        // 想定しないモードの場合
        default:
            break;
        }

        // ----- ----- ----- -----

    }

    // 補足情報表示
    protected void DisplayTarget() {
        this.DisplayTarget(
            new Vector3(0.28f, -0.1f, 0f),
            new Vector3(1.8f, 0.4f, 0f),
            Vector3.down * 1.3f);
    }

    // ステージ画面のY座標による判定
    void CheckScrollOut() {
        // Only the right child's Y is tested; at 10 or above, the whole enemy is destroyed along
        // with its children.
        if(this.DetteiuRight.transform.position.y >= 10f) {
            Destroy(this.gameObject);
        }
    }

}
