// Stand-in for the license-key store, which this machine lacks. As a license check's stand-in it
// always refuses: no license exists and no key is read.
static class LicenseKeys
{
	internal static bool LicenseExists()
	{
		return false;
	}
	internal static void ReadLicense()
	{
	}
	internal static ushort GetKeyChar(int index)
	{
		return 0;
	}
}
