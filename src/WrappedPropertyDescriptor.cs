using System;
using System.ComponentModel;

partial class WrappedPropertyDescriptor
{
    /// <summary>
    /// Built from the name alone, so that aryAttrs is the whole attribute set and none of the
    /// wrapped descriptor's attributes are merged back in.
    /// </summary>
    public WrappedPropertyDescriptor(PropertyDescriptor pRawPD, Attribute[] aryAttrs) :
        base(pRawPD.Name, aryAttrs)
    {
        m_pRawPD = pRawPD;
    }
}
