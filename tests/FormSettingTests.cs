/*
 * Drives FormSetting and the grid metadata against the same cleared registry key. The tests check
 * that opening the form loads stored values, that Cancel stores nothing while OK stores the edit,
 * and that the Advanced tab holds only the option hidden from the main list. They also check the
 * text each converter shows and reads back, and the localized categories.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using ClrSetting;

public class FormSettingTests : StoredSettingsGuard
{
    /// <summary>
    /// Controls.Find with true searches nested controls too. If no control has that name, indexing
    /// [0] throws, and a control of the wrong type makes the cast throw.
    /// </summary>
    private static T Find<T>(Form form, String strName) where T : Control
    {
        return (T)form.Controls.Find(strName, true)[0];
    }

    [Fact]
    public void OpeningShowsTheStoredSettingsInTheGrid()
    {
        using (RegistryKey Key = Registry.CurrentUser.CreateSubKey(s_strKeyPath))
        {
            // 4 is SHA256 in the enum order, and the grid must show it after the form opens.
            Key.SetValue("MenuHashMethod", 4, RegistryValueKind.DWord);
        }
        using (FormSetting Form = new FormSetting())
        {
            // Show raises the form's Load event, so the assertions see the grid as the form filled
            // it while loading.
            Form.Show();
            CConfigForPropGrid Config = (CConfigForPropGrid)Find<PropertyGrid>(Form, "propertyGrid").SelectedObject;
            Assert.Equal((em_HASH_LIB_TYPE)4, Config.MenuHashMethod);
            Assert.Equal("ClrSetting", Form.Text);
            Assert.Equal("OK", Find<Button>(Form, "btnOK").Text);
            Assert.Equal("Cancel", Find<Button>(Form, "btnCancel").Text);
            Assert.Equal("About", Find<LinkLabel>(Form, "linkLabelAbout").Text);
        }
    }

    [Fact]
    public void OkStoresTheChangedValuesAndCancelDoesNot()
    {
        using (FormSetting Form = new FormSetting())
        {
            Form.Show();
            ((CConfigForPropGrid)Find<PropertyGrid>(Form, "propertyGrid").SelectedObject).TextReduceLength = 32;
            // Cancel hides the form, and the guard's empty key must stay without a
            // TextReduceLength value.
            Find<Button>(Form, "btnCancel").PerformClick();
            Assert.False(Form.Visible);
        }
        Assert.Null(Stored("TextReduceLength"));

        using (FormSetting Form = new FormSetting())
        {
            Form.Show();
            ((CConfigForPropGrid)Find<PropertyGrid>(Form, "propertyGrid").SelectedObject).TextReduceLength = 40;
            // OK hides the form and must write the edited 40 to the registry.
            Find<Button>(Form, "btnOK").PerformClick();
            Assert.False(Form.Visible);
        }
        Assert.Equal(40, Stored("TextReduceLength"));
    }

    [Fact]
    public void AdvancedTabListsOnlyTheHiddenEd2kOption()
    {
        CConfigForPropGrid Config = new CConfigForPropGrid(true);
        // The tab is queried directly with a config, without any grid.
        PropertyDescriptorCollection Advanced = new AdvancedPropertyTab().GetProperties(Config, null);
        Assert.Equal("Advanced", new AdvancedPropertyTab().TabName);
        Assert.Single(Advanced);
        Assert.Equal("Ed2kAddtionalChunk", Advanced[0].Name);
        // The option counts as browsable inside the tab even though the main list leaves it out.
        Assert.True(Advanced[0].IsBrowsable);
        Assert.Equal("General", Advanced[0].Category);
        Advanced[0].SetValue(Config, true);
        Assert.True(Config.Ed2kAddtionalChunk);

        PropertyDescriptorCollection Main = TypeDescriptor.GetProperties(Config, new Attribute[] { BrowsableAttribute.Yes });
        Assert.Null(Main["Ed2kAddtionalChunk"]);
        // Filtering on Browsable.Yes gives 10 of the 11 settings, with Ed2kAddtionalChunk the one
        // left out.
        Assert.Equal(10, Main.Count);
    }

    [Fact]
    public void MenuHashMethodDropDownIsAlphabeticalAndMapsBack()
    {
        TypeConverter Conv = TypeDescriptor.GetProperties(typeof(CConfigForPropGrid))["MenuHashMethod"].Converter;
        // There are nine slots, one per library; a tenth standard value would throw
        // IndexOutOfRangeException.
        String[] aryShown = new String[9];
        int i = 0;
        foreach (Object value in Conv.GetStandardValues())
        {
            aryShown[i] = Conv.ConvertToString(value);
            // Each name shown must convert back to exactly the value it came from.
            Assert.Equal(value, Conv.ConvertFromString(aryShown[i]));
            i++;
        }
        // The drop-down is sorted by name rather than by value, yet value 0 still shows as CRC32.
        Assert.Equal(new String[] { "BTIH", "CRC32", "ED2K", "MD4", "MD5", "SHA1", "SHA256", "SHA384", "SHA512" }, aryShown);
        Assert.Equal("CRC32", Conv.ConvertToString((em_HASH_LIB_TYPE)0));
    }

    [Fact]
    public void ConvertersShowTheirLabelsAndReadThemBack()
    {
        PropertyDescriptorCollection Props = TypeDescriptor.GetProperties(typeof(CConfigForPropGrid));

        TypeConverter MenuText = Props["MenuText"].Converter;
        Assert.Equal("Hash only", MenuText.ConvertToString((em_MENU_SHOW_TEXT_TYPE)2));
        // The expected values here are plain Int32s, so the converters must return Int32 rather
        // than the enum.
        Assert.Equal(1, MenuText.ConvertFromString("Method and hash"));

        TypeConverter Reduce = Props["TextReduceLength"].Converter;
        // 0 shows as "Always" and reads back as 0, while other lengths show as digits.
        Assert.Equal("Always", Reduce.ConvertToString(0));
        Assert.Equal(0, Reduce.ConvertFromString("Always"));
        Assert.Equal("32", Reduce.ConvertToString(32));

        TypeConverter Size = Props["FileSizeLimit"].Converter;
        // A lower-case suffix is accepted: "1m" is 1 × 1048576, and 104857600 is 100 × 1048576, so
        // it shows as "100M".
        Assert.Equal(1048576, Size.ConvertFromString("1m"));
        Assert.Equal("100M", Size.ConvertToString(104857600));
        Assert.Equal(12345, Size.ConvertFromString("12345"));
        // Text the converter refuses gives null instead of throwing.
        Assert.Null(Size.ConvertFromString("2M"));

        TypeConverter Btih = Props["CopyBtihAs"].Converter;
        Assert.Equal("Magnet link", Btih.ConvertToString((em_COPY_BTIH_AS)1));
        Assert.Equal(0, Btih.ConvertFromString("Hash"));
        TypeConverter Ed2k = Props["CopyEd2kAs"].Converter;
        Assert.Equal("ED2K link", Ed2k.ConvertToString((em_COPY_ED2K_AS)1));
        Assert.Equal(1, Ed2k.ConvertFromString("ED2K link"));

        TypeConverter Libs = Props["PropPageHashMethod"].Converter;
        // Bits 0, 2 and 8 are listed by name in alphabetical order and joined with ", ", while an
        // empty set shows "None".
        Assert.Equal("BTIH, CRC32, MD5", Libs.ConvertToString((1 << 0) | (1 << 2) | (1 << 8)));
        Assert.Equal("None", Libs.ConvertToString(0));
    }

    [Fact]
    public void CategoriesAndDescriptionsAreLocalized()
    {
        PropertyDescriptorCollection Props = TypeDescriptor.GetProperties(typeof(CConfigForPropGrid));
        // Categories and descriptions come back as display text, not as raw resource keys.
        Assert.Equal("Context Menu", Props["MenuText"].Category);
        Assert.Equal("Property Page", Props["PropPageEnabled"].Category);
        Assert.Equal("General", Props["FileSizeLimit"].Category);
        Assert.Equal("What the context menu item shows.", Props["MenuText"].Description);
    }
}
