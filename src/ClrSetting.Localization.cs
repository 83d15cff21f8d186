/*
 * Supplies the property-grid glue for a settings object. Type converters turn stored integers into
 * display text and back. A descriptor and an expandable converter show an Int32 hash-library
 * selection as one Boolean sub-item per library. Attributes take their category and description
 * text from resources. Most display strings are read from the "ClrSetting.Localization" resources
 * with the en-US culture fixed. The grid asks each converter for its standard values, calls
 * ConvertTo to show the current value, and calls ConvertFrom on the text the user picks or types.
 * Changes to a hash-library sub-item are written back through the owning CConfigForPropGrid, not
 * through the Int32 itself.
 */
using System;
using System.Resources;
using System.Globalization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;


// 文件大小自定义
class FileSizeLimitConventer : TypeConverter
{
    /* 预定义的尺寸 */
    private readonly Dictionary<int, string> m_dictPreDefinedSize = new Dictionary<int, string>();

    /// <summary>
    /// Maps each preset size in bytes to its label: 10 * 1024 = 10240 shows as "10K", 1048576 as
    /// "1M" and 104857600 as "100M". Keys are what the property stores; values are what the grid
    /// shows.
    /// </summary>
    public FileSizeLimitConventer()
    {
        /* 10k 1m 100m */
        m_dictPreDefinedSize[10 * 1024] = "10K";
        m_dictPreDefinedSize[1 * 1024 * 1024] = "1M";
        m_dictPreDefinedSize[100 * 1024 * 1024] = "100M";
    }

    public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
    {
        // 支持下拉列表或下拉窗口 
        return true;
    }


    /// <summary>
    /// Offers the byte counts (the keys), not the labels, and the grid turns each one into text
    /// through ConvertTo, so 10240 appears as "10K".
    /// </summary>
    public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
    {
        // 设置可选数据 
        return new StandardValuesCollection(m_dictPreDefinedSize.Keys);
    }


    public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
    {
        // Because the list is not exclusive, any text the user types reaches ConvertFrom as well
        // as the listed entries.
        return false; // 不排他  可以使用预定义或自定义值
    }


    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
        if (sourceType == typeof(string))
        {
            return true;
        }

        return false;
    }


    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
        //仅进行int和string的转换.
        if (destinationType == typeof(string))
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// Text is first upper-cased and matched against the labels, so "1m" becomes "1M" and yields
    /// 1048576. Any other text must parse as an int, so "2048" yields 2048, while "2K" or an empty
    /// string yields null instead of an exception.
    /// </summary>
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
        if (value.GetType() == typeof(string))
        {
            // 预定义值
            if (m_dictPreDefinedSize.ContainsValue(value.ToString().ToUpper()))
            {
                // ContainsValue only tells that some label matches, and this loop finds which key
                // carries it.
                foreach (var item in m_dictPreDefinedSize)
                {
                    if (item.Value == value.ToString().ToUpper())
                    {
                        return item.Key;
                    }
                }
                return null;
            }
            else // 自定义值
            {
                int iValue = 0;
                if (int.TryParse(value.ToString(), out iValue))
                {
                    return iValue;
                }
                else
                {
                    return null;
                }
            }
        }
        return null;
    }


    /// <summary>
    /// Strings pass through unchanged. Any other value must be a boxed int, because the cast below
    /// throws InvalidCastException for other types such as a boxed long.
    /// </summary>
    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
        //当从int转换到string时，进行判断。
        if (value.GetType() == typeof(string))
        {
            return value;
        }

        if (destinationType == typeof(string))
        {
            int iValue = (int)value;

            // 预定义值
            if (m_dictPreDefinedSize.ContainsKey(iValue))
            {
                return m_dictPreDefinedSize[iValue];
            }
            else // 自定义值
            {
                return value.ToString();
            }
        }

        return null;
    }
}

// 粘贴BTIH
class EnumCopyBtihAsConventer : TypeConverter
{ 

    // 枚举字符串
    protected static String[] s_aryCopyBtihAsString;

    public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
    {
        // 支持下拉列表或下拉窗口 
        return true;
    }


    /// <summary>
    /// The standard values are the int values of the two members, so the grid hands ints to
    /// ConvertTo and gets back an int index from ConvertFrom.
    /// </summary>
    public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
    {
        // 设置可选数据 
        return new StandardValuesCollection(new int[] { Convert.ToInt32(em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_HASH),
                                                        Convert.ToInt32(em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_MAGNET_LINK)});
    }


    public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
    {
        // With an exclusive list, the grid offers only these two entries instead of free text.
        return true;  // 排他  只可以使用下拉列表或下拉窗口 
    }


    // 设置内容选择的类型为字符串.
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
        if (sourceType == typeof(string)) //首先判断输入值类型，如果是自定义，类型可作出修改
        {
            return true;
        }

        return false;
    }


    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
        //仅进行int和string的转换.
        if (destinationType == typeof(string))
        {
            return true;
        }

        return false;
    }

    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
        // 将string转换为整型值
        if (value.GetType() == typeof(string))
        {
            // A string's position in the array equals its member's int value, because the static
            // constructor stores each text at that member's index. The match is exact and
            // case-sensitive, and text that matches no entry gives -1.
            return Array.IndexOf(s_aryCopyBtihAsString, value);
        }

        return null;
    }


    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
        //当从int转换到string时，进行判断。
        if (value.GetType() == typeof(string))
        {
            return value;
        }

        if (destinationType == typeof(string))
        {
            em_MENU_SHOW_TEXT_TYPE eValue = (em_MENU_SHOW_TEXT_TYPE)value;
            switch (eValue)
            {
                case em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_HASH:
                    return s_aryCopyBtihAsString[(int)em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_HASH];
                case em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_MAGNET_LINK:
                    return s_aryCopyBtihAsString[(int)em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_MAGNET_LINK];
                // Members other than the two offered ones have no text here and yield null.
                default:
                    return null;
            }
        }

        return null;
    }

    /// <summary>
    /// Runs once, before the class is first used. The array has one slot per member below
    /// SHOW_TEXT_TYPE_MAX, and only the two offered members get text, so any other slot stays null.
    /// ResourceManager.GetString returns null for a missing key, and ConvertTo would then show
    /// null.
    /// </summary>
    static EnumCopyBtihAsConventer()
    {
        s_aryCopyBtihAsString = new String[(int)em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_MAX];
        s_aryCopyBtihAsString[(int)em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_HASH] = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_COPY_BTIH_AS_HASH", new System.Globalization.CultureInfo("en-US"));
        s_aryCopyBtihAsString[(int)em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_MAGNET_LINK] = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_COPY_BTIH_AS_MAGNET", new System.Globalization.CultureInfo("en-US"));
    }
}

// 粘贴ED2k
class EnumCopyEd2kAsConventer : TypeConverter
{

    // 枚举字符串
    protected static String[] s_aryCopyEd2kAsString;

    public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
    {
        // 支持下拉列表或下拉窗口 
        return true;
    }


    public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
    {
        // 设置可选数据 
        return new StandardValuesCollection(new int[] { Convert.ToInt32(em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_HASH),
                                                        Convert.ToInt32(em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_MAGNET_LINK)});
    }


    public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
    {
        return true;  // 排他  只可以使用下拉列表或下拉窗口 
    }


    // 设置内容选择的类型为字符串.
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
        if (sourceType == typeof(string)) //首先判断输入值类型，如果是自定义，类型可作出修改
        {
            return true;
        }

        return false;
    }


    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
        //仅进行int和string的转换.
        if (destinationType == typeof(string))
        {
            return true;
        }

        return false;
    }

    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
        // 将string转换为整型值
        if (value.GetType() == typeof(string))
        {
            // The same index rule applies as in the BTIH converter: the index is the member's int
            // value, and unknown text gives -1.
            return Array.IndexOf(s_aryCopyEd2kAsString, value);
        }

        return null;
    }


    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
        //当从int转换到string时，进行判断。
        if (value.GetType() == typeof(string))
        {
            return value;
        }

        if (destinationType == typeof(string))
        {
            em_MENU_SHOW_TEXT_TYPE eValue = (em_MENU_SHOW_TEXT_TYPE)value;
            switch (eValue)
            {
                case em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_HASH:
                    return s_aryCopyEd2kAsString[(int)em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_HASH];
                case em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_MAGNET_LINK:
                    return s_aryCopyEd2kAsString[(int)em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_MAGNET_LINK];
                default:
                    return null;
            }
        }

        return null;
    }

    /// <summary>
    /// Builds the same layout as the BTIH converter but with the ED2K resource keys, and both
    /// conversion methods depend on these indices.
    /// </summary>
    static EnumCopyEd2kAsConventer()
    {
        s_aryCopyEd2kAsString = new String[(int)em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_MAX];
        s_aryCopyEd2kAsString[(int)em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_HASH] = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_COPY_ED2K_AS_HASH", new System.Globalization.CultureInfo("en-US"));
        s_aryCopyEd2kAsString[(int)em_MENU_SHOW_TEXT_TYPE.SHOW_TEXT_TYPE_MAGNET_LINK] = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_COPY_ED2K_AS_LINK", new System.Globalization.CultureInfo("en-US"));
    }
}

/// <summary>
/// Describes one hash library as a Boolean sub-property. Its component is expected to be the Int32
/// library selection, not the settings object, and GetValue and SetValue ignore any other component
/// type.
/// </summary>
class CollectHashLibTypePD : PropertyDescriptor
{
    /// <summary>
    /// m_pOwner receives each changed selection, and m_TargetLibType is the library this row stands
    /// for.
    /// </summary>
    CConfigForPropGrid m_pOwner;
    em_HASH_LIB_TYPE m_TargetLibType;

    // 根据枚举类的实例返回是否使用某个生成器
    public CollectHashLibTypePD(CConfigForPropGrid pOwner, String strPropName, em_HASH_LIB_TYPE TargetLibType) :
        base(strPropName, null)
    {
        m_pOwner = pOwner;
        m_TargetLibType = TargetLibType;  
    }

    public override Type ComponentType
    {
        get
        {
            return typeof(Int32);
        }
    }

    public override bool IsReadOnly
    {
        get
        {
            return false;
        }
    }

    public override Type PropertyType
    {
        get
        {
            return typeof(Boolean);
        }
    }

    public override bool CanResetValue(object component)
    {
        return false;
    }

    public override object GetValue(object component)
    {
        // A component that is not a boxed Int32 shows no value.
        if (component.GetType() != typeof(Int32))
        {
            return null;
        }

        // ClrSettingCalculate answers with an int in which nonzero means the library is in the
        // selection.
        return ClrSettingCalculate.ClrSettingIsLibInList((Int32)component, m_TargetLibType) != 0;
    }

    public override void ResetValue(object component)
    {

    }

    /// <summary>
    /// A boxed Int32 cannot be changed in place, so the new selection is computed as a fresh value
    /// and stored through m_pOwner.PropPageHashMethod.
    /// </summary>
    public override void SetValue(object component, object value)
    {
        if (component.GetType() == typeof(Int32))
        {
            Int32 iHashMethod;

            if ((Boolean)value)
            {
                iHashMethod = ClrSettingCalculate.ClrSettingAddHashLibToList((Int32)component, m_TargetLibType);
            }
            else
            {
                iHashMethod = ClrSettingCalculate.ClrSettingRemoveHashLibFromList((Int32)component, m_TargetLibType);
            }

            // A result of 0 is refused with an ArgumentException carrying the localized
            // IDS_ERR_METHOD_UNSELED text, and the owner keeps its previous selection.
            if(0 == iHashMethod)
            {
                String strErrText = new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_ERR_METHOD_UNSELED", new System.Globalization.CultureInfo("en-US"));
                throw new System.ArgumentException(strErrText);
            }
            else
            {
                m_pOwner.PropPageHashMethod = iHashMethod;
            }
        }
    }

    /// <summary>
    /// Returning false keeps these sub-items from being treated as changed from a default, so the
    /// grid does not show them in bold.
    /// </summary>
    public override bool ShouldSerializeValue(object component)
    {
        return false;
    }
}

/// <summary>
/// Lets the Int32 hash selection expand in the grid into one Boolean row per library, and gives the
/// collapsed row a summary line.
/// </summary>
class CollectHashLibTypeConventer : ExpandableObjectConverter
{
    public override bool GetPropertiesSupported(ITypeDescriptorContext context)
    {
        return true;
    }

    public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
    {
        // Sub-rows are built only when the property belongs to exactly a CConfigForPropGrid, since
        // each descriptor writes back into that owner. A subclass or any other owner gets null.
        if (context.Instance.GetType() != typeof(CConfigForPropGrid))
        {
            return null;
        }

        PropertyDescriptor[] AryPD = new PropertyDescriptor[(int)em_HASH_LIB_TYPE.HASH_LIB_TYPE_MAX];
        // The name array is indexed by library type and must hold at least HASH_LIB_TYPE_MAX
        // entries, and entry i names the row for library i.
        String[] AryPDName = ClrSettingHelper.HashNameHelper.GetHashNameStrings();

        for (int i = 0; i < (int)em_HASH_LIB_TYPE.HASH_LIB_TYPE_MAX; i++)
        {
            AryPD[i] = new CollectHashLibTypePD((CConfigForPropGrid)context.Instance, AryPDName[i], (em_HASH_LIB_TYPE)i);
        }

        return new PropertyDescriptorCollection(AryPD);
    }


    // 设置内容选择的类型是字符串
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
        //仅进行int和string的转换.
        if (destinationType == typeof(string))
        {
            return true;
        }

        return false;
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
        //当从int转换到string时，进行判断。
        if (value.GetType() == typeof(string))
        {
            return value;
        }

        // The collapsed row lists the names of the selected libraries, sorted and joined by ", ".
        // For example, selected names "Zeta" and "Alpha" show as "Alpha, Zeta", and an empty
        // selection shows "None".
        if (destinationType == typeof(string))
        {
            String[] pAryNames = ClrSettingHelper.HashNameHelper.GetHashNameStrings();
            // The value must be a boxed int, because other types throw on this cast.
            int iLibVal = (int)value;
            List<String> NameList = new List<string>();
            for(int i = 0; i < (int)em_HASH_LIB_TYPE.HASH_LIB_TYPE_MAX; i++)
            {
                if(ClrSettingCalculate.ClrSettingIsLibInList(iLibVal, (em_HASH_LIB_TYPE)i) != 0)
                {
                    NameList.Add(pAryNames[i]);
                }
            }
            if (NameList.Count == 0)
            {
                return "None";
            }
            else
            {
                String[] NameArray = NameList.ToArray();
                Array.Sort(NameArray);
                return string.Join(", ", NameArray);
            }
        }

        return null;
    }
}

// Category
class CategoryLocalizedAttribute : CategoryAttribute
{
    /// <summary>
    /// The category name is looked up once, when the attribute is created, always with the en-US
    /// culture whatever the UI culture is.
    /// </summary>
    public CategoryLocalizedAttribute(String resourceKey)
        : base(new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString(resourceKey, new System.Globalization.CultureInfo("en-US")))
    { }
}
// Description

class DescriptionLocalizedAttribute : DescriptionAttribute
{
    /// <summary>
    /// Uses the same lookup as the category attribute, here for the help text of a property.
    /// </summary>
    public DescriptionLocalizedAttribute(String resourceKey)
        : base(new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString(resourceKey, new System.Globalization.CultureInfo("en-US")))
    { }
}
