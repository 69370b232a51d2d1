/*
 * Spins a wheel to one of 28 evenly spaced sectors, then triggers the slot machine's reward.
 * TurnWheel sets a target from the sector table via the static indexAngle and starts a four-second
 * eased rotation in Update. One second later, Invoking re-places the reward images, calls
 * SetProbability and recomputes the target while the wheel is still turning.
 */
using UnityEngine;

public class FortuneWheelManager : MonoBehaviour
{
	/// <summary>
	/// One-based sector number, read as _sectorsAngles[indexAngle - 1], so valid values are 1 to
	/// 28.
	/// </summary>
	public static int indexAngle = 20;

	private bool _isStarted;

	private float _finalAngle;

	private float _startAngle;

	private float _currentLerpRotationTime;

	public GameObject Circle;

	public SlotMachine slotMachine;

	public RandomRewardPosition randomrewardPosition;

	private float randomFinalAngle;

	private float[] _sectorsAngles = new float[]
	{
		0f,
		12.857142f,
		25.714285f,
		38.57143f,
		51.42857f,
		64.28571f,
		77.14286f,
		90f,
		102.85714f,
		115.71429f,
		128.57143f,
		141.42857f,
		154.28572f,
		167.14285f,
		180f,
		192.85715f,
		205.71428f,
		218.57143f,
		231.42857f,
		244.28572f,
		257.14285f,
		270f,
		282.85715f,
		295.7143f,
		308.57144f,
		321.42856f,
		334.2857f,
		347.14285f
	};

	public System.Collections.Generic.List<int> indexes = new System.Collections.Generic.List<int>();

	private int fullCircles = 5;

	public void TurnWheel()
	{
		this._currentLerpRotationTime = 0f;
		base.Invoke("Invoking", 1f);
		this.randomFinalAngle = this._sectorsAngles[FortuneWheelManager.indexAngle - 1];
		// Five full turns in the negative direction plus the sector offset: indexAngle 20 gives
		// -1800 - 244.28572 = -2044.2857 degrees.
		this._finalAngle = (float)(-(float)this.fullCircles * 360) - this.randomFinalAngle;
		this._isStarted = true;
	}

	private void Update()
	{
		if (!this._isStarted)
		{
			return;
		}
		float num = 4f;
		this._currentLerpRotationTime += Time.deltaTime;
		if (this._currentLerpRotationTime > num || this.Circle.transform.eulerAngles.z == this._finalAngle)
		{
			this._currentLerpRotationTime = num;
			this._isStarted = false;
			// The C# remainder keeps the sign, so -2044.2857 becomes -244.2857, and the next spin
			// starts where this one visibly rests.
			this._startAngle = this._finalAngle % 360f;
			this.slotMachine.GiveReward();
			SoundManager.instance.StopWheelSpin();
		}
		float num2 = this._currentLerpRotationTime / num;
		float num3 = num2;
		// Smootherstep, 6t^5 - 15t^4 + 10t^3, eases the spin in and out; t = 0.5 still maps to
		// 0.5.
		num2 = num3 * num3 * num3 * (num3 * (6f * num3 - 15f) + 10f);
		float z = Mathf.Lerp(this._startAngle, this._finalAngle, num2);
		this.Circle.transform.eulerAngles = new Vector3(0f, 0f, z);
	}

	public void Invoking()
	{
		this.randomrewardPosition.FindRandomPositionForGiftPlacment();
		this.slotMachine.SetProbability();
		this.randomFinalAngle = this._sectorsAngles[FortuneWheelManager.indexAngle - 1];
		this._finalAngle = (float)(-(float)this.fullCircles * 360) - this.randomFinalAngle;
	}
}
