/*
 * Resource loader that pairs a file-system loader on the persistent path with a Unity resource
 * loader.
 */
using DataBaseLib;
using NetLoggerLib;

namespace GameLogic
{
	public class AndroidResourceLoader : AlternativeResourceLoader
	{
		public AndroidResourceLoader(string persistentPath, string resourcePath, LogMessager logMessager) :
			base(new SystemResourceLoader(persistentPath), new UnityResourceLoader(resourcePath, logMessager))
		{
		}
	}
}
