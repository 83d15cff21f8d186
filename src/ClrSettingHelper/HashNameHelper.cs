 /*
  * Loads the display names of the hash libraries once, in the static constructor, into one shared
  * string array and hands that array out through GetHashNameStrings. The names come from the
  * ClrSetting.Localization resources of the running assembly and are always read for en-US,
  * whatever the thread's UI culture is. EnumHashLibTypeConventer uses the array to map between a
  * library index and its name, so the order of the entries is what ties a stored index to the name
  * shown.
  */
 using System;
using System.Resources;
using System.Reflection;
using System.Globalization;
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
		// Index order is the em_HASH_LIB_TYPE value, so entry i is the display name of library i.
		s_aryHashNameString = new String[(int)em_HASH_LIB_TYPE.HASH_LIB_TYPE_MAX];
		// Each lookup names its culture explicitly, so the table does not follow CurrentUICulture;
		// if a key is missing from the resources, GetString leaves null in that slot.
		s_aryHashNameString[0] = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_HASH_NAME_CRC32", new CultureInfo("en-US"));
		s_aryHashNameString[1] = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_HASH_NAME_MD4", new CultureInfo("en-US"));
		s_aryHashNameString[2] = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_HASH_NAME_MD5", new CultureInfo("en-US"));
		s_aryHashNameString[3] = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_HASH_NAME_SHA1", new CultureInfo("en-US"));
		s_aryHashNameString[4] = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_HASH_NAME_SHA256", new CultureInfo("en-US"));
		s_aryHashNameString[5] = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_HASH_NAME_SHA384", new CultureInfo("en-US"));
		s_aryHashNameString[6] = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_HASH_NAME_SHA512", new CultureInfo("en-US"));
		s_aryHashNameString[7] = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_HASH_NAME_ED2K", new CultureInfo("en-US"));
		s_aryHashNameString[8] = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_HASH_NAME_BTIH", new CultureInfo("en-US"));
		}

		/// <summary>
		/// Function      : GetHashNameStrings
		/// Return Type   : System.String[]
		/// </summary>
		public static System.String[] GetHashNameStrings()
		{
		    // Returns the shared array itself rather than a copy, so a caller that sorts it or
		    // writes to it changes the names for every other caller; GetStandardValues copies it
		    // before sorting.
		    return s_aryHashNameString;
		}
	}
}
