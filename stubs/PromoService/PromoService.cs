// Stand-in for the cross-promotion ad service: it keeps the config it is created with and shows no ads.
namespace GameLogic
{
	public static class PromoService
	{
		public static object Config { get; private set; }

		public static void Create(object config)
		{
			Config = config;
		}
	}
}
