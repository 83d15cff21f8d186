 using System;
using System.Text;
using System.ComponentModel;
using System.Resources;
using System.Reflection;
using System.Globalization;

/// <summary>
/// Class : MenuReduceLengthConventer
/// </summary>
class MenuReduceLengthConventer : TypeConverter
{
	/// <summary>
	/// Data Member : m_strAlways
	/// Type : string
	/// </summary>
	private System.String m_strAlways;

	/// <summary>
	/// Constructor : MenuReduceLengthConventer
	/// </summary>
	public MenuReduceLengthConventer()
	{
	    // The label is loaded once per converter instance and compared exactly in ConvertFrom, so
	    // it must match the text that ConvertTo produces.
	    m_strAlways = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly())
	        .GetString("IDS_ALWAYS", new CultureInfo("en-US"));
	}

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
	    // 0 means the text is always shortened and is shown as the IDS_ALWAYS label; 32 and 40
	    // appear as their digits.
	    Int32[] aryInt32 = new Int32[3];
	    aryInt32[0] = 0;
	    aryInt32[1] = 32;
	    aryInt32[2] = 40;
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
	        Int32 iReduceLen = 0;
	        // The localized "always" label is the display form of 0, so 0 round-trips as that
	        // label rather than as the digit.
	        if(value.ToString() == m_strAlways)
	        {
	            return iReduceLen;
	        }
	        else if(Int32.TryParse(value.ToString(), out iReduceLen))
	        {
	            return iReduceLen;
	        }
	        return null;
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
	    // Text values are passed back unchanged instead of being parsed.
	    if(value.GetType() == typeof(String))
	    {
	        return value;
	    }
	    else if(destinationType == typeof(String))
	    {
	        Int32 iReduceLen = (int)value;
	        // Negative lengths have no display text and come back as null; only 0 gets the label,
	        // and positive numbers are shown as plain digits, for example 32 as "32".
	        if(iReduceLen < 0)
	        {
	            return null;
	        }
	        else if(iReduceLen == 0)
	        {
	            return m_strAlways;
	        }
	        return value.ToString();
	    }
	    return null;
	}
}
