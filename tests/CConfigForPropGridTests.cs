/*
 * Tests CConfigForPropGrid against the real key under HKEY_CURRENT_USER, with each test starting
 * from an empty key. They cover a full save-and-load round trip, loading when only some values are
 * stored, setters that drop out-of-range values, the per-library rows that PropPageHashMethod's
 * converter offers, and ShouldSerializeValue. Parallel runs are turned off because every test
 * reads and writes the same registry key.
 */
using System;
using System.ComponentModel;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CConfigForPropGridTests : StoredSettingsGuard
{
    [Fact]
    public void SaveToGlobalThenLoadFromGlobalKeepsEveryValue()
    {
        CConfigForPropGrid Config = new CConfigForPropGrid(false);
        Config.ContextMenuEnabled = true;
        // 8 is the highest library index, one below HASH_LIB_TYPE_MAX.
        Config.MenuHashMethod = (em_HASH_LIB_TYPE)8;
        Config.MenuText = (em_MENU_SHOW_TEXT_TYPE)2;
        Config.TextReduceLength = 40;
        Config.HideWhenError = true;
        Config.PropPageEnabled = true;
        // 0x105 sets bits 0, 2 and 8, which in enum order are CRC32, MD5 and BTIH.
        Config.PropPageHashMethod = 0x105;
        // -1294967296 is the signed view of 3000000000, which exceeds Int32.MaxValue in the
        // unsigned field, so the round trip exercises both conversions.
        Config.FileSizeLimit = -1294967296;
        Config.CopyBtihAs = (em_COPY_BTIH_AS)1;
        Config.CopyEd2kAs = (em_COPY_ED2K_AS)1;
        Config.Ed2kAddtionalChunk = true;
        Config.SaveToGlobal();

        CConfigForPropGrid Loaded = new CConfigForPropGrid(false);
        Loaded.LoadFromGlobal();
        Assert.True(Loaded.ContextMenuEnabled);
        Assert.Equal((em_HASH_LIB_TYPE)8, Loaded.MenuHashMethod);
        Assert.Equal((em_MENU_SHOW_TEXT_TYPE)2, Loaded.MenuText);
        Assert.Equal(40, Loaded.TextReduceLength);
        Assert.True(Loaded.HideWhenError);
        Assert.True(Loaded.PropPageEnabled);
        Assert.Equal(0x105, Loaded.PropPageHashMethod);
        Assert.Equal(-1294967296, Loaded.FileSizeLimit);
        Assert.Equal((em_COPY_BTIH_AS)1, Loaded.CopyBtihAs);
        Assert.Equal((em_COPY_ED2K_AS)1, Loaded.CopyEd2kAs);
        Assert.True(Loaded.Ed2kAddtionalChunk);
        // The raw value read back from the registry is the signed DWORD, not the unsigned limit.
        Assert.Equal(-1294967296, Stored("FileSizeLimit"));
    }

    [Fact]
    public void LoadFromGlobalLeavesValuesThatAreNotStored()
    {
        // Only TextReduceLength is stored here, so the two fields set before loading must come
        // through unchanged.
        using (RegistryKey Key = Registry.CurrentUser.CreateSubKey(s_strKeyPath))
        {
            Key.SetValue("TextReduceLength", 32, RegistryValueKind.DWord);
        }
        CConfigForPropGrid Config = new CConfigForPropGrid(false);
        Config.FileSizeLimit = 10240;
        Config.HideWhenError = true;
        Config.LoadFromGlobal();
        Assert.Equal(32, Config.TextReduceLength);
        Assert.Equal(10240, Config.FileSizeLimit);
        Assert.True(Config.HideWhenError);
    }

    [Fact]
    public void SettersIgnoreOutOfRangeValues()
    {
        CConfigForPropGrid Config = new CConfigForPropGrid(false);
        Config.MenuHashMethod = (em_HASH_LIB_TYPE)8;
        // Both 9 and -1 fall outside 0 to 8, so the value must stay 8.
        Config.MenuHashMethod = (em_HASH_LIB_TYPE)9;
        Config.MenuHashMethod = (em_HASH_LIB_TYPE)(-1);
        Assert.Equal((em_HASH_LIB_TYPE)8, Config.MenuHashMethod);
        Config.MenuText = (em_MENU_SHOW_TEXT_TYPE)2;
        Config.MenuText = (em_MENU_SHOW_TEXT_TYPE)3;
        Assert.Equal((em_MENU_SHOW_TEXT_TYPE)2, Config.MenuText);
        Config.TextReduceLength = 32;
        Config.TextReduceLength = -1;
        Assert.Equal(32, Config.TextReduceLength);
        // Zero is accepted, so only the negative length was refused.
        Config.TextReduceLength = 0;
        Assert.Equal(0, Config.TextReduceLength);
        Config.CopyBtihAs = (em_COPY_BTIH_AS)1;
        Config.CopyBtihAs = (em_COPY_BTIH_AS)2;
        Assert.Equal((em_COPY_BTIH_AS)1, Config.CopyBtihAs);
        Config.CopyEd2kAs = (em_COPY_ED2K_AS)1;
        Config.CopyEd2kAs = (em_COPY_ED2K_AS)(-1);
        Assert.Equal((em_COPY_ED2K_AS)1, Config.CopyEd2kAs);
    }

    [Fact]
    public void HashLibRowsSetAndClearBitsAndRefuseToClearTheLast()
    {
        CConfigForPropGrid Config = new CConfigForPropGrid(false);
        // Only bit 2 is set, so MD5 is the single selected library.
        Config.PropPageHashMethod = 1 << 2;
        PropertyDescriptor PropPD = TypeDescriptor.GetProperties(Config)["PropPageHashMethod"];
        // The rows need a context whose Instance is the config, because setting a row writes the
        // new bit set back into Config.PropPageHashMethod.
        PropertyDescriptorCollection Rows = PropPD.Converter.GetProperties(new InstanceContext(Config), Config.PropPageHashMethod, null);
        // There is one row per library, so nine rows for indexes 0 to 8.
        Assert.Equal(9, Rows.Count);
        Assert.Equal(true, Rows["MD5"].GetValue(Config.PropPageHashMethod));
        Assert.Equal(false, Rows["BTIH"].GetValue(Config.PropPageHashMethod));

        // Turning BTIH on adds bit 8 while MD5's bit 2 stays set.
        Rows["BTIH"].SetValue(Config.PropPageHashMethod, true);
        Assert.Equal((1 << 2) | (1 << 8), Config.PropPageHashMethod);
        Rows["MD5"].SetValue(Config.PropPageHashMethod, false);
        Assert.Equal(1 << 8, Config.PropPageHashMethod);

        // BTIH is now the only set bit, so clearing it throws and leaves the value as it was.
        ArgumentException Err = Assert.Throws<ArgumentException>(() => Rows["BTIH"].SetValue(Config.PropPageHashMethod, false));
        Assert.Equal("At least one hash method must be selected.", Err.Message);
        Assert.Equal(1 << 8, Config.PropPageHashMethod);
    }

    [Fact]
    public void ShouldSerializeIsTrueOnlyForChangedValues()
    {
        CConfigForPropGrid Config = new CConfigForPropGrid(true);
        PropertyDescriptor MenuTextPD = TypeDescriptor.GetProperties(Config)["MenuText"];
        // A freshly built config reports MenuText as not needing serialization, and changing it to
        // 1 makes it report true.
        Assert.False(MenuTextPD.ShouldSerializeValue(Config));
        Config.MenuText = (em_MENU_SHOW_TEXT_TYPE)1;
        Assert.True(MenuTextPD.ShouldSerializeValue(Config));
    }
}
