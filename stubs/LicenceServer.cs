// A stand-in for the maker's licence server, which cannot be had here: it refuses every key.
namespace OBDEDEX.Licensing
{
	public static class LicenceServer
	{
		public static bool Register(string key)
		{
			return false;
		}
	}
}
