/*
 * Glides the menu camera between the shot, stage, partner and arcade screens. Other scripts set
 * moveType, and FixedUpdate then moves the camera in a straight line from its current position to
 * that screen over one second, then sets STOP. Start loads a clip from Sounds/Bgm and plays it.
 */
using UnityEngine;

public class CanvasMenuManager : MonoBehaviour {
	
	private const float POS_X_SHOT    = 00.0f;
	private const float POS_X_STAGE   = 12.0f;
	private const float POS_X_PARTNER = 24.0f;
	private const float POS_Y_ARCADE  = -10.0f;

	public enum MOVE_TYPE {
		STOP = 0,
		GO_SHOT,
		GO_STAGE,
		GO_PARTNER,
		GO_ARCADE,
	}

	private GameObject mainCarema;
	private AudioSource audioSource;

	private Vector3 posCameraInit;
	private Vector3 posCameraDest;

	private float timeFromStart = 0;
	/// <summary>
	/// Starts as GO_SHOT, so the camera glides to the shot screen when the menu loads.
	/// </summary>
	public MOVE_TYPE moveType = MOVE_TYPE.GO_SHOT;

	private void Start() {
		mainCarema = GameObject.Find("MainCamera");

        audioSource = GetComponent<AudioSource>();
        audioSource.clip = Resources.Load("Sounds/Bgm/Cyber44", typeof(AudioClip)) as AudioClip;
        audioSource.Play();
    }

    private void FixedUpdate () {
		if (moveType != MOVE_TYPE.STOP) {
			MoveToNext ();
		}
	}


	private void MoveToNext() {
		// The destination is chosen only when a move begins; changing moveType mid-move does not
		// retarget it.
		if (timeFromStart <= 0) {
			posCameraInit = mainCarema.transform.position;
			if (moveType == MOVE_TYPE.GO_SHOT) {
				posCameraDest = new Vector3(POS_X_SHOT, 0, POS_Y_ARCADE);
			}
			if (moveType == MOVE_TYPE.GO_STAGE) {
				posCameraDest = new Vector3(POS_X_STAGE, 0, POS_Y_ARCADE);
			}
			if (moveType == MOVE_TYPE.GO_PARTNER) {
				posCameraDest = new Vector3(POS_X_PARTNER, 0, POS_Y_ARCADE);
			}
			if (moveType == MOVE_TYPE.GO_ARCADE) {
				posCameraDest = new Vector3(POS_X_SHOT, POS_Y_ARCADE, POS_Y_ARCADE);
			}

		}
		// Inside FixedUpdate, Time.deltaTime is the fixed step, so with a 0.02 s step the move
		// takes 50 ticks.
		timeFromStart += Time.deltaTime;

		float t = Mathf.Min (timeFromStart, 1.0f);
		mainCarema.transform.position = posCameraInit * (1.0f - t) + posCameraDest * t;

		if (t >= 1.0f) {
			timeFromStart = 0;
			moveType = MOVE_TYPE.STOP;
		}
	}

}
