/*
 * Adds a second property-grid tab that lists the settings properties marked for advanced use,
 * including properties hidden from the default tab. AdvancedPropertyTab picks properties of
 * CConfigForPropGrid that carry AdvancedTabAttribute(true) and copies their descriptors'
 * attributes without BrowsableAttribute. It then wraps each descriptor in a
 * WrappedPropertyDescriptor, which forwards all value access to the original.
 */
using System;
using System.Resources;
using System.Globalization;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;


partial class WrappedPropertyDescriptor : PropertyDescriptor
{
    /// <summary>
    /// Every member shown forwards to this descriptor, so the values read and written are the
    /// original property's, and only the attribute set passed at construction differs.
    /// </summary>
    PropertyDescriptor m_pRawPD;

    public override Type ComponentType
    {
        get
        {
            return m_pRawPD.ComponentType;
        }
    }

    public override bool IsReadOnly
    {
        get
        {
            return m_pRawPD.IsReadOnly;
        }
    }

    public override Type PropertyType
    {
        get
        {
            return m_pRawPD.PropertyType;
        }
    }

    public override bool CanResetValue(object component)
    {
        return m_pRawPD.CanResetValue(component);
    }

    public override object GetValue(object component)
    {
        return m_pRawPD.GetValue(component);
    }

    public override void ResetValue(object component)
    {
        m_pRawPD.ResetValue(component);
    }

    public override void SetValue(object component, object value)
    {
        m_pRawPD.SetValue(component, value);
    }

    public override bool ShouldSerializeValue(object component)
    {
        return m_pRawPD.ShouldSerializeValue(component);
    }
}

/// <summary>
/// Marks whether a property belongs on the advanced tab, and only a true flag puts it there.
/// </summary>
class AdvancedTabAttribute : System.Attribute
{
    protected bool m_bInAdvancedTab;

    public AdvancedTabAttribute(bool bInAdvancedTab)
    {
        m_bInAdvancedTab = bInAdvancedTab;
    }

    public bool InAdvancedTab()
    {
        return m_bInAdvancedTab;
    }
}

class AdvancedPropertyTab : PropertyTab
{
    public System.Drawing.Bitmap m_Bitmap;

    public AdvancedPropertyTab()
    {
        // Reuses the image of the standard events tab as this tab's button image.
        m_Bitmap = new EventsTab(null).Bitmap;
    }

    public override string TabName
    {
        get
        {
            // The tab name is read from resources on every access, with the en-US culture.
            return new ResourceManager("ClrSetting.Localization", Assembly.GetExecutingAssembly()).GetString("IDS_TAB_ADVANCED_PROPERTY", new System.Globalization.CultureInfo("en-US"));
        }

    }

    public override System.Drawing.Bitmap Bitmap 
    {
        get
        {
            return m_Bitmap;
        }
    }

    public override PropertyDescriptorCollection GetProperties(object component, Attribute[] attributes)
    {
        // The match is on the exact type, so other components, even subclasses, get the default
        // property list filtered by the given attributes.
        if(component.GetType() == typeof(CConfigForPropGrid))
        {
            List<PropertyDescriptor> newProps = new List<PropertyDescriptor>();
            PropertyInfo[] allProps = component.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            PropertyDescriptorCollection origProps = TypeDescriptor.GetProperties(component.GetType());

            for (int i = 0; i < allProps.Length; i++)
            {
                // Properties without the attribute, or with the attribute set to false, stay off
                // this tab.
                if (allProps[i].IsDefined(typeof(AdvancedTabAttribute), false))
                {
                    AdvancedTabAttribute Attr = allProps[i].GetCustomAttributes(typeof(AdvancedTabAttribute), false)[0] as AdvancedTabAttribute;

                    if(Attr.InAdvancedTab())
                    {
                        // The TypeDescriptor descriptor is used rather than the PropertyInfo, so
                        // converters and the category and description attributes stay attached.
                        PropertyDescriptor origProp = origProps[allProps[i].Name];
                        AttributeCollection attrsCollection = origProp.Attributes;
                        List<Attribute> newAttrs = new List<Attribute>();

                        foreach (Attribute attr in attrsCollection)
                        {
                            // An attribute's TypeId is its type by default, so this drops
                            // BrowsableAttribute, and a property marked Browsable(false) for the
                            // default tab still appears here.
                            if (attr.TypeId != typeof(BrowsableAttribute))
                            {
                                newAttrs.Add(attr);
                            }
                        }

                        newProps.Add(new WrappedPropertyDescriptor(origProp, newAttrs.ToArray()));
                    }
                }
            }

            // The attributes filter passed in is not applied to this list.
            return new PropertyDescriptorCollection(newProps.ToArray());
        }
        else
        {
            return TypeDescriptor.GetProperties(component.GetType(), attributes);
        }
    }
}
