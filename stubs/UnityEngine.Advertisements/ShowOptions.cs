// Stand-in for Unity Ads' ShowOptions (an ad service that can't be had here).
using System;

namespace UnityEngine.Advertisements
{
	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}
}
