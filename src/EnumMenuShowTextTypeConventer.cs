 using System;
using System.Text;
using System.ComponentModel;
using System.Resources;
using System.Reflection;
using System.Globalization;

/// <summary>
/// Class : EnumMenuShowTextTypeConventer
/// </summary>
class EnumMenuShowTextTypeConventer : TypeConverter
{
	/// <summary>
	/// Data Member : s_aryMenuTextString
	/// Type : System.String[]
	/// </summary>
	protected static System.String[] s_aryMenuTextString;

	/// <summary>
	/// Function      : GetStandardValuesSupported
	/// Return Type   : bool
	/// </summary>
	public override bool GetStandardValuesSupported(
	        ITypeDescriptorContext context)
	{
	    return true;
	}

	/// <summary>
	/// Function      : GetStandardValues
	/// Return Type   : System.ComponentModel.TypeConverter.StandardValuesCollection
	/// </summary>
	public override TypeConverter.StandardValuesCollection GetStandardValues(
	        ITypeDescriptorContext context)
	{
	    // These three values must stay in step with the three entries of s_aryMenuTextString and
	    // the bound of 2 in ConvertTo; adding a value means adding a string there too.
	    Int32[] aryInt32 = new Int32[(int)em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_MAX];
	    aryInt32[0] = 0;
	    aryInt32[1] = 1;
	    aryInt32[2] = 2;
	    return new TypeConverter.StandardValuesCollection(aryInt32);
	}

	/// <summary>
	/// Function      : GetStandardValuesExclusive
	/// Return Type   : bool
	/// </summary>
	public override bool GetStandardValuesExclusive(
	        ITypeDescriptorContext context)
	{
	    return true;
	}

	/// <summary>
	/// Function      : CanConvertFrom
	/// Return Type   : bool
	/// </summary>
	public override bool CanConvertFrom(ITypeDescriptorContext context,
	        Type sourceType)
	{
	    return sourceType == typeof(String);
	}

	/// <summary>
	/// Function      : CanConvertTo
	/// Return Type   : bool
	/// </summary>
	public override bool CanConvertTo(ITypeDescriptorContext context,
	        Type destinationType)
	{
	    return destinationType == typeof(String);
	}

	/// <summary>
	/// Function      : ConvertFrom
	/// Return Type   : object
	/// </summary>
	public override Object ConvertFrom(ITypeDescriptorContext context,
	        System.Globalization.CultureInfo culture,
	        Object value)
	{
	    if(value.GetType() == typeof(String))
	    {
	        // Matching is exact and case-sensitive against the resource text; anything else gives
	        // -1, which ConvertTo turns into null.
	        return Array.IndexOf(s_aryMenuTextString, value);
	    }
	    return null;
	}

	/// <summary>
	/// Function      : ConvertTo
	/// Return Type   : object
	/// </summary>
	public override Object ConvertTo(ITypeDescriptorContext context,
	        System.Globalization.CultureInfo culture,
	        Object value,
	        Type destinationType)
	{
	    // Text passes through as it is, so a value already shown as a name is not checked against
	    // the table.
	    if(value.GetType() == typeof(String))
	    {
	        return value;
	    }
	    else if(destinationType == typeof(String))
	    {
	        int iIndex = (int)value;
	        // The unsigned cast also rejects negatives, so only 0, 1 and 2 index the string table;
	        // any other number gives null rather than an out-of-range exception.
	        if((uint)iIndex <= 2)
	        {
	            return s_aryMenuTextString[iIndex];
	        }
	        return null;
	    }
	    return null;
	}

	/// <summary>
	/// Constructor : EnumMenuShowTextTypeConventer
	/// Constructor
	/// </summary>
	public EnumMenuShowTextTypeConventer()
	{
	}

	/// <summary>
	/// Static Constructor : EnumMenuShowTextTypeConventer
	/// </summary>
	static EnumMenuShowTextTypeConventer()
	{
	// Runs once per process, before first use of the class; index order here defines the mapping,
	// so entry 0 is the display text for value 0, entry 1 for value 1 and entry 2 for value 2.
	s_aryMenuTextString = new String[(int)em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_MAX];
	// A missing resource key leaves null in its slot, and ConvertTo then returns null for that
	// value; ConvertFrom can also match a null value only by reference.
	s_aryMenuTextString[0] = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_MENU_TEXT_MHP", new CultureInfo("en-US"));
	s_aryMenuTextString[1] = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_MENU_TEXT_MH", new CultureInfo("en-US"));
	s_aryMenuTextString[2] = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_MENU_TEXT_H", new CultureInfo("en-US"));
	}
}
