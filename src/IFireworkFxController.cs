/*
 * Starts the fireworks through a single call.
 */
namespace GameLogic
{
	public interface IFireworkFxController
	{
		void StartFirework();
	}
}
