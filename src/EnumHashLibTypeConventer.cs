 using System;
using System.Collections.Generic;
using System.ComponentModel;

/// <summary>
/// Class : EnumHashLibTypeConventer
/// </summary>
class EnumHashLibTypeConventer : TypeConverter
{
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
	    // Values 0 to 8 are the indexes into the name table; their count must match the table
	    // length and the bound in ConvertTo.
	    Int32[] aryInt = new Int32[(int)em_HASH_LIB_TYPE.HASH_LIB_TYPE_MAX];
	    for (Int32 iIndex = 0; iIndex < (int)em_HASH_LIB_TYPE.HASH_LIB_TYPE_MAX; iIndex++)
	    {
	        aryInt[iIndex] = iIndex;
	    }
	    String[] aryHashNameString = new String[(int)em_HASH_LIB_TYPE.HASH_LIB_TYPE_MAX];
	    // CopyTo throws if the source holds more than nine names, and any unfilled slots stay
	    // null, so the name table must keep exactly one entry per value 0 to 8.
	    ClrSettingHelper.HashNameHelper.GetHashNameStrings().CopyTo(aryHashNameString, 0);
	    // Sorts the names and reorders the values by the same permutation, so the drop-down lists
	    // values in alphabetical order of their names while each value stays an index into the
	    // unsorted table.
	    Array.Sort(aryHashNameString, aryInt);
	    return new TypeConverter.StandardValuesCollection(aryInt);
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
	        // Array.IndexOf gives -1 for a name not in the table, so unknown text becomes the
	        // value -1, which ConvertTo maps back to null.
	        return Array.IndexOf(ClrSettingHelper.HashNameHelper.GetHashNameStrings(), value);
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
	    // Text is handed back unchanged, so only integer values are turned into names.
	    if(value.GetType() == typeof(String))
	    {
	        return value;
	    }
	    else if(destinationType == typeof(String))
	    {
	        int iIndex = (int)value;
	        // The unsigned cast turns negative values into large numbers, so this one test admits
	        // only indexes 0 to 8; for example -1 fails the check and yields null.
	        if((uint)iIndex <= 8)
	        {
	            return ClrSettingHelper.HashNameHelper.GetHashNameStrings()[iIndex];
	        }
	        return null;
	    }
	    return null;
	}
}
