/*
 * Scrolls the stage background one step per StgFixedUpdate call along one of two paths, chosen by
 * the static moveMode, which has to be set before Start runs. Start copies the first child's
 * sprite color into the shared backGroundColor. For AREA_C, Start also moves the background to
 * that area's starting point before scrolling begins.
 */
using UnityEngine;

public class BackGroundManagerStage1 : BackGroundManager {
	public enum MOVE_MODE{
		AREA_A,
		AREA_C,
	}
	public static MOVE_MODE moveMode;

	protected void Start(){
		base.Start ();
		//色を得る
		BackGroundManager.backGroundColor = transform.GetChild (0).GetComponent<SpriteRenderer> ().color;

		if (moveMode == MOVE_MODE.AREA_C) {
			StartAreaC ();
		}
	}

	static void StartAreaC()
	{
		// Moves the shared static instance rather than this object's own transform.
		instance.transform.position = new Vector3 (-3.0f, -18.0f, 0.0f);

	}

	public override void StgFixedUpdate(){
		switch (moveMode) {
		case MOVE_MODE.AREA_A:
			StgFixedUpdateAreaA ();
			break;
		case MOVE_MODE.AREA_C:
			StgFixedUpdateAreaC ();
			break;
		}
	}

	/// <summary>
	/// Every branch moves 0.01169 down per call, and the y bands set the sideways drift. Above 10
	/// it drifts right by two thirds of a step (about 0.0078). From 8 to 10 it goes straight down.
	/// From -1 to 8 it drifts left at the same rate, and from -18 to -1 it goes straight down
	/// again. Below -18 it stops.
	/// </summary>
	public void StgFixedUpdateAreaA(){
		if (transform.position.y >= 10.0f) {
			transform.position += Vector3.down*  0.01169f + Vector3.right * 0.01169f / 3.0f * 2.0f;
		} else if (transform.position.y >= 8.0f) {
			transform.position += Vector3.down*  0.01169f;
		} else if (transform.position.y >= -1.0f) {
			transform.position += Vector3.down*  0.01169f + Vector3.left * 0.01169f / 3.0f * 2.0f;
		} else if (transform.position.y >= -18.0f) {
			transform.position += Vector3.down*  0.01169f;
		}
	}

	public void StgFixedUpdateAreaC(){
		// Moves twenty times the area A step, about 0.234 per call, and stops once y falls below
		// -46.
		if (transform.position.y >= -46.0f) {
			transform.position += Vector3.down*  0.01169f *  20.0f;
		}
	}

}
