/*
 * Builds an endless scrolling menu backdrop from 18 copies of one prefab with random sprites.
 * Start lays them out in two interleaved groups of three rows by three columns. Update slides one
 * group left and the other right. Any tile that leaves an 8-unit band around the camera's x is
 * wrapped to the far end of its row and given a new random sprite.
 */
using System;
using UnityEngine;

public class CanvasMenuBackGround : MonoBehaviour {

	public enum SHOT_TYPE
	{
		LINNER = 0,
		WIDE,
	}

	private GameObject mainCarema;
	private GameObject backGroundPrefab;

	private GameObject[] backGroundMoveLeft = new GameObject[9];
	private GameObject[] backGroundMoveRight = new GameObject[9];

	/// <summary>
	/// Units per rendered frame, since Update applies it without Time.deltaTime.
	/// </summary>
	private float SCROLL_SPEED = 0.02f;

	void Start() {
		mainCarema = GameObject.Find ("MainCamera");
		backGroundPrefab = (GameObject)Resources.Load ("Prefabs/Menu/MenuWeaponBackGround");

		for (int cnt = 0; cnt < backGroundMoveLeft.Length; cnt++) {
			backGroundMoveLeft [cnt] = Instantiate (backGroundPrefab);
			this.SetRandomSprite (backGroundMoveLeft [cnt]);
		}
		for (int cnt = 0; cnt < backGroundMoveRight.Length; cnt++) {
			backGroundMoveRight [cnt] = Instantiate (backGroundPrefab);
			this.SetRandomSprite (backGroundMoveRight [cnt]);
		}

		// Columns are 4.8 apart, and each middle row is offset by half a column. Left-group rows
		// sit at 3.2, -4 and -11.2, and right-group rows at -0.4, -7.6 and -14.8, so the groups
		// alternate every 3.6 units.
		for (int cnt = 0; cnt < 3; cnt++) {
			backGroundMoveLeft [cnt * 3    ].transform.position = new Vector3 (cnt * 4.8f,			 3.2f, 0);
			backGroundMoveLeft [cnt * 3 + 1].transform.position = new Vector3 (cnt * 4.8f + 4.8f / 2,  -4f, 0);
			backGroundMoveLeft [cnt * 3 + 2].transform.position = new Vector3 (cnt * 4.8f,			-11.2f, 0);
		}
		for (int cnt = 0; cnt < 3; cnt++) {
			backGroundMoveRight [cnt * 3    ].transform.position = new Vector3 (cnt * 4.8f,			-0.4f, 0);
			backGroundMoveRight [cnt * 3 + 1].transform.position = new Vector3 (cnt * 4.8f + 4.8f / 2,  -7.6f, 0);
			backGroundMoveRight [cnt * 3 + 2].transform.position = new Vector3 (cnt * 4.8f,			-14.8f, 0);
		}

	}

	void Update() {
		for (int cnt = 0; cnt < backGroundMoveLeft.Length; cnt++) {
			// 14.4 is three columns, so a wrapped tile lands one column past the trailing tile of
			// its row. Each check moves a tile at most once per frame, so after a long camera move
			// tiles catch up over several frames.
			if (backGroundMoveLeft [cnt].transform.position.x > 8.0f + mainCarema.transform.position.x) {
				backGroundMoveLeft [cnt].transform.position += (Vector3.left * 14.4f);
				this.SetRandomSprite(backGroundMoveLeft [cnt]);
			}
			if (backGroundMoveLeft [cnt].transform.position.x < -8.0f + mainCarema.transform.position.x) {
				backGroundMoveLeft [cnt].transform.position += (Vector3.right * 14.4f);
				this.SetRandomSprite(backGroundMoveLeft[cnt]);
			}
			backGroundMoveLeft [cnt].transform.position += (Vector3.left * SCROLL_SPEED);
		}

		for (int cnt = 0; cnt < backGroundMoveRight.Length; cnt++) {
			if (backGroundMoveRight [cnt].transform.position.x > 8.0f + mainCarema.transform.position.x) {
				backGroundMoveRight [cnt].transform.position += (Vector3.left * 14.4f);
				this.SetRandomSprite(backGroundMoveRight [cnt]);
			}
			if (backGroundMoveRight [cnt].transform.position.x < -8.0f + mainCarema.transform.position.x) {
				backGroundMoveRight [cnt].transform.position += (Vector3.right * 14.4f);
				this.SetRandomSprite(backGroundMoveRight[cnt]);
			}
			backGroundMoveRight [cnt].transform.position += (Vector3.right * SCROLL_SPEED);
		}
	}

	private static readonly System.Random getRandom = new System.Random();

	private void SetRandomSprite(GameObject obj) {
		// Next(1, 21) returns 1 to 20, formatted "00" into names ending 01 through 20; the static
		// Random is shared by all instances.
		int num = getRandom.Next(1, 21);
		obj.GetComponent<SpriteRenderer> ().sprite = Resources.Load<Sprite>("Images/Menu/BackGroundRandom" + num.ToString("00"));
	}

}
