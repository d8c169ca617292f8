/*
 * Drives the scrolling stage background as a small state machine over four areas, all keyed by the
 * static moveMode. Start caches the child layers by sibling index and applies the setup for
 * whichever area moveMode already holds, so moveMode can be set before the scene loads to start
 * mid-stage. Each fixed step then moves the manager's transform at that area's speed and wraps
 * paired tiles so they loop. Areas C, E and G hand off in order by themselves when the transform
 * passes a height; A only stops at -64 and leaves the switch to C to a StartAreaC call.
 */
using UnityEngine;

public class BackGroundManagerStage5 : BackGroundManager
{
	public enum MOVE_MODE
	{
		AREA_A = 0,
		AREA_C = 1,
		AREA_E = 2,
		AREA_G = 3,
	}

	/// <summary>
	/// Static, so the chosen area outlives this object and is read again by the next Start.
	/// </summary>
	public static MOVE_MODE moveMode;

	/// <summary>
	/// Sorting order given to the G layer's sprites when that area is entered.
	/// </summary>
	private const int BACKGROUND_G_SORT = 40;

	private static Transform transformBackGroundA1;
	private static Transform transformBackGroundA2;
	private static Transform transformBackGroundB;
	private static Transform transformBackGroundC;
	private static Transform transformBackGroundD;
	private static Transform transformBackGroundE1;
	private static Transform transformBackGroundE2;
	private static Transform transformBackGroundF;
	private static Transform transformBackGroundG1;
	private static Transform transformBackGroundG1Child;
	private static Transform transformBackGroundG2;
	private static Transform transformBackGroundG2Child;

	/// <summary>
	/// Reads children by position: child 0 gives the colour, children 1 to 10 are the layers, and
	/// G1 and G2 each need a child of their own. Reordering children in the scene breaks this
	/// mapping.
	/// </summary>
	protected void Start()
	{
		base.Start();

		BackGroundManager.backGroundColor = transform.GetChild(0).GetComponent<SpriteRenderer>().color;

		transformBackGroundA1 = transform.GetChild(1).transform;
		transformBackGroundA2 = transform.GetChild(2).transform;
		transformBackGroundB = transform.GetChild(3).transform;
		transformBackGroundC = transform.GetChild(4).transform;
		transformBackGroundD = transform.GetChild(5).transform;
		transformBackGroundE1 = transform.GetChild(6).transform;
		transformBackGroundE2 = transform.GetChild(7).transform;
		transformBackGroundF = transform.GetChild(8).transform;
		transformBackGroundG1 = transform.GetChild(9).transform;
		transformBackGroundG1Child = transformBackGroundG1.GetChild(0).transform;
		transformBackGroundG2 = transform.GetChild(10).transform;
		transformBackGroundG2Child = transformBackGroundG2.GetChild(0).transform;

		// AREA_E has no case here, so entering with that mode runs no setup and leaves every layer
		// as the scene has it.
		switch (moveMode)
		{
			case MOVE_MODE.AREA_A:
				StartAreaA();
				break;
			case MOVE_MODE.AREA_C:
				StartAreaC();
				break;
			case MOVE_MODE.AREA_G:
				StartAreaG();
				break;
		}
	}

	public static void StartAreaA()
	{
		moveMode = MOVE_MODE.AREA_A;
		transformBackGroundC.gameObject.SetActive(false);
		transformBackGroundD.gameObject.SetActive(false);
		transformBackGroundE1.gameObject.SetActive(false);
		transformBackGroundE2.gameObject.SetActive(false);
	}

	/// <summary>
	/// Lifts the A tiles to 64 and 76.8 (one 12.8 tile above) and moves the instance down 64, so
	/// the A layer shows at the same screen height as when area A ended at -64.
	/// </summary>
	public static void StartAreaC()
	{
		moveMode = MOVE_MODE.AREA_C;
		transformBackGroundB.gameObject.SetActive(false);
		transformBackGroundC.gameObject.SetActive(true);
		transformBackGroundD.gameObject.SetActive(true);
		transformBackGroundE1.gameObject.SetActive(true);
		transformBackGroundE2.gameObject.SetActive(true);
		transformBackGroundA1.transform.localPosition = Vector3.up * 64;
		transformBackGroundA2.transform.localPosition = Vector3.up * (64 + 12.8f);
		instance.transform.position = Vector3.down * 64f;
	}

	/// <summary>
	/// Jumps straight to the last area: every layer but G is hidden, and the A tiles and instance
	/// are set as in StartAreaC.
	/// </summary>
	public static void StartAreaG()
	{
		moveMode = MOVE_MODE.AREA_G;
		transformBackGroundA1.gameObject.SetActive(false);
		transformBackGroundA2.gameObject.SetActive(false);
		transformBackGroundB.gameObject.SetActive(false);
		transformBackGroundC.gameObject.SetActive(false);
		transformBackGroundD.gameObject.SetActive(false);
		transformBackGroundE1.gameObject.SetActive(false);
		transformBackGroundE2.gameObject.SetActive(false);
		transformBackGroundF.gameObject.SetActive(false);
		transformBackGroundG1.gameObject.SetActive(true);
		transformBackGroundG2.gameObject.SetActive(true);
		transformBackGroundG1Child.GetComponent<SpriteRenderer>().sortingOrder = BACKGROUND_G_SORT;
		transformBackGroundG2Child.GetComponent<SpriteRenderer>().sortingOrder = BACKGROUND_G_SORT;
		transformBackGroundA1.transform.localPosition = Vector3.up * 64;
		transformBackGroundA2.transform.localPosition = Vector3.up * (64 + 12.8f);
		instance.transform.position = Vector3.down * 64f;
	}

	public override void StgFixedUpdate()
	{
		switch (moveMode)
		{
			case MOVE_MODE.AREA_A:
				StgFixedUpdateAreaA();
				break;
			case MOVE_MODE.AREA_C:
				StgFixedUpdateAreaC();
				break;
			case MOVE_MODE.AREA_E:
				StgFixedUpdateAreaE();
				break;
			case MOVE_MODE.AREA_G:
				StgFixedUpdateAreaG();
				break;
		}
	}

	/// <summary>
	/// Descends 0.01 per step until y reaches -64, about 6400 steps from 0, then holds there.
	/// </summary>
	public void StgFixedUpdateAreaA()
	{
		if (transform.position.y <= -64)
		{
			return;
		}

		transform.position += Vector3.down * 0.01f;

		// Two tiles 12.8 high leapfrog: one reaching world y -12.8 jumps up 25.6 to 12.8, just
		// above the other, so the strip never shows a gap.
		if (transformBackGroundA1.position.y <= -12.8f)
		{
			transformBackGroundA1.position += Vector3.up * (12.8f * 2);
		}

		if (transformBackGroundA2.position.y <= -12.8f)
		{
			transformBackGroundA2.position += Vector3.up * (12.8f * 2);
		}
	}

	/// <summary>
	/// Descends from about -64 to -90, roughly 2600 steps, then switches to E and hides A1, A2 and
	/// C for good.
	/// </summary>
	public void StgFixedUpdateAreaC()
	{
		if (transform.position.y <= -90)
		{
			moveMode = MOVE_MODE.AREA_E;
			transformBackGroundA1.gameObject.SetActive(false);
			transformBackGroundA2.gameObject.SetActive(false);
			transformBackGroundC.gameObject.SetActive(false);
			return;
		}

		transform.position += Vector3.down * 0.01f;
	}

	/// <summary>
	/// Climbs 0.05 per step; from -90 to 128 this takes about 4360 steps before switching to G.
	/// </summary>
	public void StgFixedUpdateAreaE()
	{
		if (transform.position.y >= 128)
		{
			moveMode = MOVE_MODE.AREA_G;
			transformBackGroundD.gameObject.SetActive(false);
			transformBackGroundE1.gameObject.SetActive(false);
			transformBackGroundE2.gameObject.SetActive(false);
			transformBackGroundF.gameObject.SetActive(false);

			transformBackGroundG1Child.GetComponent<SpriteRenderer>().sortingOrder = BACKGROUND_G_SORT;
			transformBackGroundG2Child.GetComponent<SpriteRenderer>().sortingOrder = BACKGROUND_G_SORT;
			return;
		}

		transform.position += Vector3.up * 0.05f;

		// Above 100 the E tiles stop wrapping, so the last stretch up to 128 scrolls them off
		// instead of looping.
		if (transform.position.y >= 100)
		{
			return;
		}

		// Mirror of the A wrap for upward motion: a tile reaching 12.8 drops 25.6 to -12.8.
		if (transformBackGroundE1.position.y >= 12.8f)
		{
			transformBackGroundE1.position += Vector3.down * (12.8f * 2);
		}

		if (transformBackGroundE2.position.y >= 12.8f)
		{
			transformBackGroundE2.position += Vector3.down * (12.8f * 2);
		}
	}

	/// <summary>
	/// Final area with no exit: descends 0.08 per step forever, with G1 and G2 looping like the A
	/// tiles.
	/// </summary>
	public void StgFixedUpdateAreaG()
	{
		transform.position += Vector3.down * 0.08f;

		if (transformBackGroundG1.position.y <= -12.8f)
		{
			transformBackGroundG1.position += Vector3.up * (12.8f * 2);
		}

		if (transformBackGroundG2.position.y <= -12.8f)
		{
			transformBackGroundG2.position += Vector3.up * (12.8f * 2);
		}
	}
}
