/*
 * Base class for the registry tests. Its constructor records every value and value kind under the
 * settings key, then deletes the key so each test starts empty. Dispose deletes whatever the test
 * left and rewrites the recorded values. Stored reads one raw value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Win32;

// Each test starts with no stored settings; the key is put back as it was found afterwards.
public class StoredSettingsGuard : IDisposable
{
    public const String s_strKeyPath = @"Software\ClrSetting";
    /// <summary>
    /// This stays null when the key did not exist, and then Dispose leaves no key behind.
    /// </summary>
    private readonly Dictionary<String, KeyValuePair<Object, RegistryValueKind>> m_dictFound;

    public StoredSettingsGuard()
    {
        using (RegistryKey Key = Registry.CurrentUser.OpenSubKey(s_strKeyPath))
        {
            if (null != Key)
            {
                m_dictFound = new Dictionary<String, KeyValuePair<Object, RegistryValueKind>>();
                foreach (String strName in Key.GetValueNames())
                {
                    // The value kind is kept alongside each value so that the restore writes each
                    // value back as the same registry type.
                    m_dictFound[strName] = new KeyValuePair<Object, RegistryValueKind>(Key.GetValue(strName), Key.GetValueKind(strName));
                }
            }
        }
        // Passing false means a missing key does not throw.
        Registry.CurrentUser.DeleteSubKeyTree(s_strKeyPath, false);
    }

    public void Dispose()
    {
        Registry.CurrentUser.DeleteSubKeyTree(s_strKeyPath, false);
        if (null != m_dictFound)
        {
            using (RegistryKey Key = Registry.CurrentUser.CreateSubKey(s_strKeyPath))
            {
                foreach (var item in m_dictFound)
                {
                    Key.SetValue(item.Key, item.Value.Key, item.Value.Value);
                }
            }
        }
    }

    public static Object Stored(String strName)
    {
        using (RegistryKey Key = Registry.CurrentUser.OpenSubKey(s_strKeyPath))
        {
            // Returns null when either the key or the value is absent.
            return (null == Key) ? null : Key.GetValue(strName);
        }
    }
}

// The grid hands its converters a context whose Instance is the edited object.
public class InstanceContext : ITypeDescriptorContext
{
    public InstanceContext(Object pInstance)
    {
        Instance = pInstance;
    }

    public Object Instance { get; }
    /// <summary>
    /// Only Instance carries data. The other members return null or do nothing, and
    /// OnComponentChanging returns true so that changes are allowed.
    /// </summary>
    public IContainer Container { get { return null; } }
    public PropertyDescriptor PropertyDescriptor { get { return null; } }
    public Boolean OnComponentChanging() { return true; }
    public void OnComponentChanged() { }
    public Object GetService(Type serviceType) { return null; }
}
