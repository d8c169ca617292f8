/*
 * Runs the player each tick. It first plays an optional 300-tick fade-in of the airplane, then,
 * depending on the static modeStage, handles shooting, the barrier countdown, bomb input and drag
 * movement. Static fields such as instance, the barrier state and the modes are read and written
 * by the barrier and bomb classes, and Start resets the per-stage ones. DestroyMyself bursts the
 * player into 24 fade pieces and destroys it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerManager : MonoBehaviourEx
{
	public enum MODE_DISPLAY
	{
		WALK,
		FLY,
	}
	
	public enum MODE_STAGE
	{
		BATTLE,
		TUTORIAL_PLAY,
	}

	private const float MOUSE_SENSITIVE = 0.1f;
	private const int BULLET_SHOOT_INTERVAL = 3;
	private const int BULLET_SHOOT_MAX_LINNER = 20;
	private const int BULLET_SHOOT_MAX_WIDE = 22;
	private const int PLAYER_SPEED_MAX = 3;
	private const int FRAME_DOUBLE_TAP = 18;
	private const int FRAME_DOUBLE_TAP_MIN = 3;

	/// <summary>
	/// Set in Start. DestroyMyself and PlayerManagerBarrier read it, so both need Start to have run
	/// first.
	/// </summary>
	public static PlayerManager instance;
	public static PlayerManager.MODE_STAGE modeStage;
	public static PlayerManager.MODE_DISPLAY modeDisplay;
	
	private int playerSpeed = 1;
	private Vector2 mouseInitPos;
	private Vector2 playerInitPos;
	private Vector2 playerExpectedPos;
	private int angleAirPlane;
	private GameObject objPlayerWalk;
	private GameObject objPlayerFly;
	private GameObject objPlayerAirPlane;
	public static bool isTransitFly;
	/// <summary>
	/// Tick count within the fly transition. It is static and is zeroed both in Start and when the
	/// transition ends.
	/// </summary>
	private static int counterTransit = 0;
	public Vector2 playerCurrentPos;
	/// <summary>
	/// Destroyed Unity objects compare equal to null, so such entries are removed at the start of
	/// each shooting tick.
	/// </summary>
	private static List<GameObject> playerBulletList = new List<GameObject>();
	private static GameObject playerFadeaway;
    private int bulletShootCount;
	/// <summary>
	/// The player starts shielded for 300 ticks, and a bomb sets both values back to the same
	/// state.
	/// </summary>
	public static bool isBarriered = true;
	public static bool isCleared = false;
	public static int frameRemainBarriered = 300;
	/// <summary>
	/// stgFrameCount at the previous mouse press, used to detect double-tap bombs.
	/// </summary>
	private int frameLastTap;
	private Vector3 POS_INIT = new Vector3(-1.5f, -3f, 0f);
	
	private void Start()
	{
		instance = base.GetComponent<PlayerManager>();
		base.transform.position = POS_INIT;
		counterTransit = 0;
		isBarriered = true;
		isCleared = false;
		frameRemainBarriered = 300;
		// Child 0 is the walking object and child 1 the flying one; child 1's first child is the
		// airplane, whose tint and tilt are changed elsewhere in this class.
		objPlayerWalk = base.transform.GetChild(0).gameObject;
		objPlayerFly = base.transform.GetChild(1).gameObject;
		objPlayerAirPlane = base.transform.GetChild(1).GetChild(0).gameObject;
        // WALK hides the flying object while FLY shows both, so the walking object stays visible
        // in either mode.
        switch (modeDisplay)
		{
            case MODE_DISPLAY.WALK:
				objPlayerWalk.SetActive(true);
				objPlayerFly.SetActive(false);
				break;
            case MODE_DISPLAY.FLY:
				objPlayerWalk.SetActive(true);
				objPlayerFly.SetActive(true);
				break;
        }
		playerCurrentPos = (Vector2)base.transform.position;
		playerFadeaway = (GameObject)Resources.Load("Prefabs/Player/PlayerFadeaway");
		SaitamaUtil.RegisterGameObject(base.gameObject);
	}

	public override void StgFixedUpdate()
	{
		// The transition runs before the stage logic, so both advance in the same tick.
		if (isTransitFly)
		{
			StgFixedUpdateTransitFly();
        }
        switch (modeStage)
		{
            case MODE_STAGE.BATTLE:
				StgFixedUpdateShootBattle();
				StgFixedUpdateCalculateBarrier();
				StgFixedUpdateShootBomb();
				StgFixedUpdateMovePlayer();
				break;
            case MODE_STAGE.TUTORIAL_PLAY:
				StgFixedUpdateShootTutorial();
				StgFixedUpdateCalculateBarrier();
				break;
        }
		// Pressing Z logs save-data fields for debugging.
		if (Input.GetKeyDown(KeyCode.Z))
		{
			PrintSaveData();
		}
	}

	protected void StgFixedUpdateTransitFly()
	{
		// On the first tick the flying object is shown with the airplane fully transparent.
		if (counterTransit == 0)
		{
			objPlayerWalk.SetActive(true);
			objPlayerFly.SetActive(true);
			objPlayerAirPlane.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		}
		
		if (counterTransit < 300)
		{
			// Alpha rises by 1/300 per tick, so tick 150 gives 0.5.
			float alpha = counterTransit / 300f;
			objPlayerAirPlane.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, alpha);
		}
		
		// At 300 the transition ends: the counter resets, the flag clears and the display becomes
		// FLY, which turns on airplane tilting during movement.
		if (counterTransit >= 300)
		{
			counterTransit = 0;
			isTransitFly = false;
			modeDisplay = MODE_DISPLAY.FLY;
        }
        
        counterTransit++;
    }

	protected void StgFixedUpdateShootTutorial()
	{
        playerBulletList.RemoveAll((GameObject p) =>
        {
            return null == p;
        });

        // A volley fires every third tick in the tutorial whatever the input. Each volley asks
        // SaitamaUtil.GetPlayerBullet for up to four bullets and stops early if it returns null.
        bulletShootCount++;
		if (bulletShootCount >= BULLET_SHOOT_INTERVAL)
		{
			bulletShootCount = 0;
			for (int i = 0; i < 4; i++)
			{
				GameObject playerBullet = SaitamaUtil.GetPlayerBullet(base.transform.position);
				if (null == playerBullet)
				{
					break;
				}
			}
		}
	}

	protected void StgFixedUpdateShootBattle()
	{
        playerBulletList.RemoveAll((GameObject p) =>
        {
            return null == p;
        });

        this.bulletShootCount++;

		bool isShooting = true;
		
		// Without auto-shot the left mouse button must be held. The counter still advances while
		// not shooting, so firing starts at once on a press if three ticks have passed.
		if (!SaveDataManager.saveData.configAutoShot && !Input.GetMouseButton(0))
		{
			isShooting = false;
		}

		if (isShooting && bulletShootCount >= BULLET_SHOOT_INTERVAL)
		{
			bulletShootCount = 0;
			for (int i = 0; i < 4; i++)
			{
				var playerBullet = SaitamaUtil.GetPlayerBullet(base.transform.position);
				if (null == playerBullet)
				{
					break;
				}
			}
		}
	}

	protected void StgFixedUpdateShootBomb()
	{
		// Holding two fingers tries to bomb on every tick, and PlayerManagerBomb's own cooldown
		// keeps these attempts apart.
		if (Input.touchCount >= 2 && SaveDataManager.saveData.configBombDouble)
		{
			PlayerManagerBomb.ShootBomb();
		}
		
		if (Input.GetMouseButtonDown(0) && SaveDataManager.saveData.configBombQuick)
		{
			// A press 3 to 18 frames after the previous one counts as a double tap; presses at
			// frames 100 and 110 (a gap of 10) fire a bomb. Every press updates frameLastTap, so
			// taps can chain, limited by the bomb cooldown.
			if (this.stgFrameCount - this.frameLastTap >= FRAME_DOUBLE_TAP_MIN && this.stgFrameCount - this.frameLastTap <= FRAME_DOUBLE_TAP)
			{
				PlayerManagerBomb.ShootBomb();
			}
			this.frameLastTap = this.stgFrameCount;
		}
	}

	protected void StgFixedUpdateCalculateBarrier()
	{
		// Counts down to 0 and turns the barrier off exactly once. At 0 nothing changes until a
		// bomb or Start sets it again.
		if (frameRemainBarriered > 0)
		{
			frameRemainBarriered--;
			if (frameRemainBarriered == 0)
			{
				isBarriered = false;
			}
		}
	}

	protected void StgFixedUpdateMovePlayer()
	{
		// Movement is relative. The press records the mouse and player positions, and while the
		// button is held the player follows the mouse's offset from that press.
		if (Input.GetMouseButtonDown(0))
		{
			mouseInitPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			playerInitPos = (Vector2)base.transform.position;
        }
        else if (Input.GetMouseButton(0))
		{
			StgFixedUpdateMovePlayerDetail();
		}
	}
	
	protected void StgFixedUpdateMovePlayerDetail()
	{
		Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		playerExpectedPos = playerInitPos + (mousePos - mouseInitPos);
		playerCurrentPos = (Vector2)base.transform.position;
		float distance = Vector2.Distance(playerExpectedPos, playerCurrentPos);
		float moveX = 0;
		// Inside 0.1 the player snaps to the target. Otherwise each frame moves 0.1 × playerSpeed,
		// with speed rising to at most 3 while the target is far and falling as the player closes
		// in. At distance 0.5 with speed 1, speed becomes 2 and the player moves 0.2. moveX is the
		// horizontal part used for tilt.
		if (distance < MOUSE_SENSITIVE)
		{
			playerCurrentPos = playerExpectedPos;
			base.transform.position = (Vector3)playerCurrentPos;
			// After the snap the player sits on the target, so this is zero and gives no tilt
			// input.
			moveX = (playerExpectedPos - playerCurrentPos).x;
		}
		else if (distance < MOUSE_SENSITIVE * playerSpeed)
		{
			// This branch only runs with speed 2 or more, so after the decrement the step is still
			// at least 0.1.
			playerSpeed--;
			playerCurrentPos += (playerExpectedPos - playerCurrentPos) * MOUSE_SENSITIVE * playerSpeed / distance;
			base.transform.position = (Vector3)playerCurrentPos;
			// moveX is taken from the offset left after the move, scaled the same way as the step.
			moveX = ((playerExpectedPos - playerCurrentPos).x * MOUSE_SENSITIVE * playerSpeed / distance);
		}
		else if (distance >= MOUSE_SENSITIVE * playerSpeed)
		{
			playerSpeed = Mathf.Min(playerSpeed + 1, PLAYER_SPEED_MAX);
			playerCurrentPos += (playerExpectedPos - playerCurrentPos) * MOUSE_SENSITIVE * playerSpeed / distance;
			base.transform.position = (Vector3)playerCurrentPos;
			moveX = ((playerExpectedPos - playerCurrentPos).x * MOUSE_SENSITIVE * playerSpeed / distance);
		}
		// Keeps the player inside the play area, with x within ±2.8 and y between −3.25 and 5; a
		// clamp also sets z to 0.
		if (base.transform.position.y > 5f)
		{
			base.transform.position = new Vector3(base.transform.position.x, 5f, 0f);
		}
		else if (base.transform.position.y < -3.25f)
		{
			base.transform.position = new Vector3(base.transform.position.x, -3.25f, 0f);
		}
		if (base.transform.position.x > 2.8f)
		{
			base.transform.position = new Vector3(2.8f, base.transform.position.y, 0f);
		}
		else if (base.transform.position.x < -2.8f)
		{
			base.transform.position = new Vector3(-2.8f, base.transform.position.y, 0f);
		}
		if (PlayerManager.modeDisplay != MODE_DISPLAY.FLY)
		{
			return;
		}
        // While moving sideways by 0.05 or more, the tilt changes by one degree per tick until it
        // reaches ±11, then hovers near there. Rightward motion tilts negative, and with little
        // sideways motion the tilt eases back to 0.
        if (moveX >= 0.05f && this.angleAirPlane >= -10)
        {
			this.angleAirPlane--;
        }
        else if (moveX <= -0.05f && this.angleAirPlane <= 10)
        {
			this.angleAirPlane++;
        }
        else if (this.angleAirPlane > 0)
        {
			this.angleAirPlane--;
        }
        else if (this.angleAirPlane < 0)
        {
			this.angleAirPlane++;
        }
		objPlayerAirPlane.transform.localEulerAngles = global::UnityEngine.Vector3.forward * this.angleAirPlane;
	}

	public static void DestroyMyself()
	{
		List<float[]> speedAndAngles = new List<float[]>();

		// Builds 24 pieces: three speeds (0.01, 0.02, 0.03) times eight directions 45° apart.
		for (int m = 0; m < 3; m++)
		{
			for (int k = 0; k < 8; k++)
			{
				speedAndAngles.Add(new float[] {
					0.01f + 0.01f * m,
					k * 45f,
				});
            }
        }

		foreach (float[] speedAndAngle in speedAndAngles)
		{
			var fadeaway = global::UnityEngine.Object.Instantiate(playerFadeaway);
			fadeaway.GetComponent<FadeawayPlayer>().setParam(speedAndAngle[0], speedAndAngle[1]);
			fadeaway.transform.position = instance.transform.position;
		}
		
		GameManagerSe.soundPlayerFadeaway();
		// The player is destroyed through the static instance, which Start must have set.
		Destroy(instance.gameObject);
	}

	private void PrintSaveData()
	{
		Debug.Log("playerLife : " + SaveDataManager.saveData.playerLife);
		Debug.Log("playerBomb : " + SaveDataManager.saveData.playerBomb);
		Debug.Log("startStage : " + SaveDataManager.saveData.startStage);
		Debug.Log("currentStage : " + SaveDataManager.saveData.currentStage);
    }
}
