/*
 * Exposes one set of settings to a PropertyGrid as typed, categorised properties backed by integer
 * and enum fields. Each property has a matching ShouldSerialize method, which the grid finds by
 * name and uses to decide whether the value differs from its default (shown in bold, and Reset
 * offered). The method does this by comparing the field with the same field of the instance in
 * m_pConfigDefault. Enum and length setters quietly ignore out-of-range input and keep the old
 * value.
 */
using System;
using System.ComponentModel;
using Microsoft.Win32;

[PropertyTab(typeof(AdvancedPropertyTab))]
partial class CConfigForPropGrid
{
    /// <summary>
    /// Flags are kept as Int32 0 or 1; each getter treats any nonzero value as true.
    /// </summary>
    protected Int32 m_bContextMenuEnabled;
    protected em_HASH_LIB_TYPE m_MenuHashMethod;
    protected em_MENU_SHOW_TEXT_TYPE m_MenuShowText;
    protected Int32 m_nMenuReduceLength;
    protected Int32 m_bContextPropEnabled;
    protected Int32 m_nPropHashMethod;
    /// <summary>
    /// Stored unsigned but exposed through FileSizeLimit as Int32, so in an unchecked context
    /// 4294967295 reads back as -1, and setting -1 stores 4294967295.
    /// </summary>
    protected UInt32 m_dwFileSizeLimit;
    protected Int32 m_bHideMenuWhenError;
    protected em_COPY_BTIH_AS m_CopyBtihAs;
    protected em_COPY_ED2K_AS m_CopyEd2kAs;
    protected Int32 m_bEd2kAddtChunk;
    /// <summary>
    /// Reference values for the ShouldSerialize methods; null when the instance was built with
    /// false.
    /// </summary>
    protected CConfigForPropGrid m_pConfigDefault;

    public CConfigForPropGrid(bool bHasDefaultMember)
    {
        // The nested instance is built with false, so defaults nest only one level deep and
        // construction does not recurse without end.
        if (bHasDefaultMember)
        {
            m_pConfigDefault = new CConfigForPropGrid(false);
        }
    }


    // 上下文菜单属性
    [DescriptionLocalized("IDS_DESC_CONTEXT_MENU_ENABLED")]
    [CategoryLocalized("IDS_CATE_CONTEXT_MENU")]
    public Boolean ContextMenuEnabled
    {
        get
        {
            return 0 != m_bContextMenuEnabled;
        }
        set
        {
            m_bContextMenuEnabled = value ? 1: 0;
        }
    }
    public Boolean ShouldSerializeContextMenuEnabled()
    {
        // With no default instance every property counts as changed and is serialized; the same
        // rule holds in each ShouldSerialize method below.
        return (null != m_pConfigDefault) ? (m_bContextMenuEnabled != m_pConfigDefault.m_bContextMenuEnabled): true;
    }
    [DescriptionLocalized("IDS_DESC_MENU_HASH_METHOD")]
    [TypeConverter(typeof(EnumHashLibTypeConventer))]
    [CategoryLocalized("IDS_CATE_CONTEXT_MENU")]
    public em_HASH_LIB_TYPE MenuHashMethod
    {
        get
        {
            return m_MenuHashMethod;
        }
        set
        {
            // Casting to UInt32 turns a negative value into a huge one, so one test rejects both
            // ends: -1 becomes 4294967295 and is ignored, 8 is kept, 9 is ignored.
            if ((UInt32)value <= 8)
            {
                m_MenuHashMethod = value;
            }
        }
    }
    public Boolean ShouldSerializeMenuHashMethod()
    {
        return (null != m_pConfigDefault) ? (m_MenuHashMethod != m_pConfigDefault.m_MenuHashMethod): true;
    }

    [DescriptionLocalized("IDS_DESC_MENU_TEXT")]
    [CategoryLocalized("IDS_CATE_CONTEXT_MENU")]
    [TypeConverter(typeof(EnumMenuShowTextTypeConventer))]
    public em_MENU_SHOW_TEXT_TYPE MenuText
    {
        get
        {
            return m_MenuShowText;
        }
        set
        {
            // Same unsigned check, allowing only 0, 1 or 2.
            if ((UInt32)value <= 2)
            {
                m_MenuShowText = value;
            }
        }
    }
    public Boolean ShouldSerializeMenuText()
    {
        return (null != m_pConfigDefault) ? (m_MenuShowText != m_pConfigDefault.m_MenuShowText): true;
    }
    [CategoryLocalized("IDS_CATE_CONTEXT_MENU")]
    [DescriptionLocalized("IDS_DESC_TEXT_REDUCE_LENGTH")]
    [TypeConverter(typeof(MenuReduceLengthConventer))]
    public Int32 TextReduceLength
    {
        get
        {
            return m_nMenuReduceLength;
        }
        set
        {
            // Zero is accepted; negative values are ignored and the old length stays.
            if (value >= 0)
            {
                m_nMenuReduceLength = value;
            }
        }
    }
    public Boolean ShouldSerializeTextReduceLength()
    {
        return (null != m_pConfigDefault) ? (m_nMenuReduceLength != m_pConfigDefault.m_nMenuReduceLength): true;
    }
    [CategoryLocalized("IDS_CATE_CONTEXT_MENU")]
    [DescriptionLocalized("IDS_DESC_HIDE_MENU_WHEN_ERROR")]
    public Boolean HideWhenError
    {
        get
        {
            return 0 != m_bHideMenuWhenError;
        }
        set
        {
            m_bHideMenuWhenError = value ? 1: 0;
        }
    }
    public Boolean ShouldSerializeHideWhenError()
    {
        return (null != m_pConfigDefault) ? (m_bHideMenuWhenError != m_pConfigDefault.m_bHideMenuWhenError): true;
    }


    // 属性页面
    [DescriptionLocalized("IDS_DESC_PROP_PAGE_ENABLED")]
    [CategoryLocalized("IDS_CATE_PROPERTY_PAGE")]
    public Boolean PropPageEnabled
    {
        get
        {
            return 0 != m_bContextPropEnabled;
        }
        set
        {
            m_bContextPropEnabled = value ? 1 : 0;
        }
    }
    public Boolean ShouldSerializePropPageEnabled()
    {
        return (null != m_pConfigDefault) ? (m_bContextPropEnabled != m_pConfigDefault.m_bContextPropEnabled): true;
    }
    [DescriptionLocalized("IDS_DESC_PROP_PAGE_HASH_METHOD")]
    [CategoryLocalized("IDS_CATE_PROPERTY_PAGE")]
    [TypeConverter(typeof(CollectHashLibTypeConventer))]
    public Int32 PropPageHashMethod
    {
        get
        {
            return m_nPropHashMethod;
        }
        set
        {
            // Unlike the other setters, any Int32 is stored with no range check.
            m_nPropHashMethod = value;
        }
    }
    public Boolean ShouldSerializePropPageHashMethod()
    {
        return (null != m_pConfigDefault) ? (m_nPropHashMethod != m_pConfigDefault.m_nPropHashMethod): true;
    }

   [CategoryLocalized("IDS_CATE_GENERAL")]
   [DescriptionLocalized("IDS_DESC_FILE_SIZE_LIMIT")]
   [TypeConverter(typeof(FileSizeLimitConventer))]
    public Int32 FileSizeLimit
    {
        get
        {
            return (Int32)m_dwFileSizeLimit;
        }
        set
        {
            m_dwFileSizeLimit = (UInt32)value;
        }
    }
    public Boolean ShouldSerializeFileSizeLimit()
    {
        return (null != m_pConfigDefault) ? (m_dwFileSizeLimit != m_pConfigDefault.m_dwFileSizeLimit): true;
    }
    [DescriptionLocalized("IDS_DESC_COPY_BTIH_AS")]
    [CategoryLocalized("IDS_CATE_GENERAL")]
    [TypeConverter(typeof(EnumCopyBtihAsConventer))]
    public em_COPY_BTIH_AS CopyBtihAs
    {
        get
        {
            return m_CopyBtihAs;
        }
        set
        {
            // Only 0 or 1 passes the unsigned check; anything else leaves the old value.
            if ((UInt32)value <= 1)
            {
                m_CopyBtihAs = value;
            }
        }
    }
    public Boolean ShouldSerializeCopyBtihAs()
    {
        return (null != m_pConfigDefault) ? (m_CopyBtihAs != m_pConfigDefault.m_CopyBtihAs): true;
    }
    [CategoryLocalized("IDS_CATE_GENERAL")]
    [TypeConverter(typeof(EnumCopyEd2kAsConventer))]
    [DescriptionLocalized("IDS_DESC_COPY_ED2K_AS")]
    public em_COPY_ED2K_AS CopyEd2kAs
    {
        get
        {
            return m_CopyEd2kAs;
        }
        set
        {
            if ((UInt32)value <= 1)
            {
                m_CopyEd2kAs = value;
            }
        }
    }
    public Boolean ShouldSerializeCopyEd2kAs()
    {
        return (null != m_pConfigDefault) ? (m_CopyEd2kAs != m_pConfigDefault.m_CopyEd2kAs): true;
    }
    /// <summary>
    /// Browsable(false) keeps this property off the grid's standard properties tab.
    /// </summary>
    [DescriptionLocalized("IDS_DESC_ED2K_ADDT_CHUNK")]
    [Browsable(false)]
    [CategoryLocalized("IDS_CATE_GENERAL")]
    [AdvancedTab(true)]
    public Boolean Ed2kAddtionalChunk
    {
        get
        {
            return (0 != m_bEd2kAddtChunk);
        }
        set
        {
            m_bEd2kAddtChunk = value ? 1 : 0;
        }
    }
    public Boolean ShouldSerializeEd2kAddtionalChunk()
    {
        return (null != m_pConfigDefault) ? (m_bEd2kAddtChunk != m_pConfigDefault.m_bEd2kAddtChunk): true;
    }
};
