/*
 * Keeps the property-grid settings in the registry. LoadFromGlobal copies each stored DWORD over
 * the matching field. SaveToGlobal writes all eleven fields back under the same names. A missing
 * key or value leaves the fields as they were.
 */
using System;
using Microsoft.Win32;

partial class CConfigForPropGrid
{
    /// <summary>
    /// The stored settings that the shell extension reads: one DWORD value per setting under this
    /// key of HKEY_CURRENT_USER, named after its property.
    /// </summary>
    protected static readonly String s_strRegKeyPath = @"Software\ClrSetting";

    /// <summary>
    /// A value that is not stored yet leaves its field as it is.
    /// </summary>
    public void LoadFromGlobal()
    {
        // OpenSubKey opens the key read-only and returns null when the key does not exist, so a
        // user with no stored settings keeps every current field value.
        using (RegistryKey Key = Registry.CurrentUser.OpenSubKey(s_strRegKeyPath))
        {
            if (null == Key)
            {
                return;
            }
            // Each default is the field's own value, boxed as an Int32, so the cast unboxes an
            // Int32 whether or not the value exists. A value stored as another kind, such as a
            // string, makes that cast throw InvalidCastException.
            m_bContextMenuEnabled = (Int32)Key.GetValue("ContextMenuEnabled", m_bContextMenuEnabled);
            m_MenuHashMethod = (em_HASH_LIB_TYPE)Key.GetValue("MenuHashMethod", (Int32)m_MenuHashMethod);
            m_MenuShowText = (em_MENU_SHOW_TEXT_TYPE)Key.GetValue("MenuText", (Int32)m_MenuShowText);
            m_nMenuReduceLength = (Int32)Key.GetValue("TextReduceLength", m_nMenuReduceLength);
            m_bHideMenuWhenError = (Int32)Key.GetValue("HideWhenError", m_bHideMenuWhenError);
            m_bContextPropEnabled = (Int32)Key.GetValue("PropPageEnabled", m_bContextPropEnabled);
            m_nPropHashMethod = (Int32)Key.GetValue("PropPageHashMethod", m_nPropHashMethod);
            // A boxed Int32 cannot be unboxed straight to UInt32, so it is unboxed as Int32 first
            // and then converted: a stored -1294967296 becomes 3000000000.
            m_dwFileSizeLimit = (UInt32)(Int32)Key.GetValue("FileSizeLimit", (Int32)m_dwFileSizeLimit);
            m_CopyBtihAs = (em_COPY_BTIH_AS)Key.GetValue("CopyBtihAs", (Int32)m_CopyBtihAs);
            m_CopyEd2kAs = (em_COPY_ED2K_AS)Key.GetValue("CopyEd2kAs", (Int32)m_CopyEd2kAs);
            m_bEd2kAddtChunk = (Int32)Key.GetValue("Ed2kAddtionalChunk", m_bEd2kAddtChunk);
        }
    }

    public void SaveToGlobal()
    {
        // CreateSubKey opens the key for writing and creates it first if it is missing.
        using (RegistryKey Key = Registry.CurrentUser.CreateSubKey(s_strRegKeyPath))
        {
            Key.SetValue("ContextMenuEnabled", m_bContextMenuEnabled, RegistryValueKind.DWord);
            Key.SetValue("MenuHashMethod", (Int32)m_MenuHashMethod, RegistryValueKind.DWord);
            Key.SetValue("MenuText", (Int32)m_MenuShowText, RegistryValueKind.DWord);
            Key.SetValue("TextReduceLength", m_nMenuReduceLength, RegistryValueKind.DWord);
            Key.SetValue("HideWhenError", m_bHideMenuWhenError, RegistryValueKind.DWord);
            Key.SetValue("PropPageEnabled", m_bContextPropEnabled, RegistryValueKind.DWord);
            Key.SetValue("PropPageHashMethod", m_nPropHashMethod, RegistryValueKind.DWord);
            // The unsigned limit is reinterpreted as a signed DWORD, so 3000000000 is written as
            // -1294967296, and LoadFromGlobal turns it back.
            Key.SetValue("FileSizeLimit", (Int32)m_dwFileSizeLimit, RegistryValueKind.DWord);
            Key.SetValue("CopyBtihAs", (Int32)m_CopyBtihAs, RegistryValueKind.DWord);
            Key.SetValue("CopyEd2kAs", (Int32)m_CopyEd2kAs, RegistryValueKind.DWord);
            Key.SetValue("Ed2kAddtionalChunk", m_bEd2kAddtChunk, RegistryValueKind.DWord);
        }
    }
}
