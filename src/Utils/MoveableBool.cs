namespace Utils
{
	/// <summary>
	/// A flag shown as a float that fades between 0 and 1 in half a second.
	/// </summary>
	public class MoveableBool
	{
		const float Speed = 2f;
		bool Value;

		public MoveableBool(bool value)
		{
			Set(value, MoveableProcessType.Set);
		}

		public float ValueFloat { get; private set; }

		public bool Finished { get { return ValueFloat == (Value ? 1f : 0f); } }

		public void Set(bool value, MoveableProcessType processType)
		{
			Value = value;
			if (processType == MoveableProcessType.Set)
				ValueFloat = value ? 1f : 0f;
		}

		public void OnUpdate(float elapse)
		{
			var delta = (Value ? Speed : -Speed) * elapse;
			ValueFloat = System.Math.Min(System.Math.Max(ValueFloat + delta, 0f), 1f);
		}

		public bool NoZero()
		{
			return ValueFloat > 0f;
		}
	}
}
