// Stand-in for Unity Ads' ShowResult (an ad service that can't be had here).
namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished,
	}
}
