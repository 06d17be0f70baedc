// Stand-in for the cross-promotion ad service: it shows no ads.
namespace GameLogic
{
	public static class PromoService
	{
		public static void Create(object config) { }
	}
}
