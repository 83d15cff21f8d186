 using System;
using System.Resources;
namespace ClrSettingHelper
{
	/// <summary>
	/// Class : HashNameHelper
	/// </summary>
	class HashNameHelper
	{
		/// <summary>
		/// Data Member : s_aryHashNameString
		/// Type : System.String[]
		/// </summary>
		static System.String[] s_aryHashNameString;

		/// <summary>
		/// Constructor : HashNameHelper
		/// Constructor
		/// </summary>
		public HashNameHelper()
		{
		}

		/// <summary>
		/// Static Constructor : HashNameHelper
		/// </summary>
		static HashNameHelper()
		{
		}
	}
}
