/*
 * Eases Current from its value at the call towards a target. OnUpdate feeds the elapsed fraction,
 * capped at 1, through the easing function and interpolates between From and Target.
 */
using System;

namespace Utils
{
	/// <summary>
	/// A float that eases from where it is to a target in a given time.
	/// </summary>
	public class MoveableFloat
	{
		float From;
		float Target;
		float Time;
		float Elapsed;
		Func<float, float> Function;

		public MoveableFloat(float value)
		{
			Set(value);
		}

		public float Current { get; private set; }

		public void Set(float value)
		{
			Current = Target = value;
			Elapsed = Time = 0f;
		}

		public void MoveToWithConstTime(float target, float time, Func<float, float> function, MoveableProcessType processType)
		{
			if (processType == MoveableProcessType.Set)
			{
				Set(target);
				return;
			}

			From = Current;
			Target = target;
			Function = function;
			Time = time;
			Elapsed = 0f;
		}

		public void OnUpdate(float elapse)
		{
			if (Elapsed >= Time)
				return;

			Elapsed += elapse;
			// With From 0, Target 10, Time 2 and Helper.Square, after 1 second Current is 0.25 *
			// 10 = 2.5.
			Current = Function(Math.Min(Elapsed / Time, 1f)).Interpolate(From, Target);
		}
	}
}
