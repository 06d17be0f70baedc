namespace Utils
{
	/// <summary>
	/// A timer of a fixed length. Finished is true only between the update that reaches the end and
	/// the next update, so a check of it acts once.
	/// </summary>
	public class SimpleAnimator
	{
		float Time;
		float Elapsed;

		public SimpleAnimator(float time)
		{
			Time = time;
		}

		public bool InProgress { get; private set; }

		public bool Finished { get; private set; }

		public float Progress
		{
			get { return Time > 0 ? System.Math.Min(Elapsed / Time, 1f) : 1f; }
		}

		public void Start()
		{
			Elapsed = 0;
			InProgress = true;
			Finished = false;
		}

		public void Start(float time)
		{
			Time = time;
			Start();
		}

		public void OnUpdate(float elapse)
		{
			Finished = false;
			if (!InProgress)
				return;

			Elapsed += elapse;
			if (Elapsed >= Time)
			{
				InProgress = false;
				Finished = true;
			}
		}
	}
}
