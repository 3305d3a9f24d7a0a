/*
 * Lets a PropertyGrid show an int property as a word from a fixed table, picked from a closed
 * drop-down list. Each subclass fills _hash once in its GetConvertHash override, which the base
 * constructor calls. The standard values are the table's int keys. ConvertTo turns a key into its
 * text, and ConvertFrom searches the texts for the matching key. PropertyGridBoolItem maps 1 and 0
 * to the interface texts for yes and no.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace VELLAVO.Class
{
    /// <summary>
    /// 下拉列表转换器: shows an int property as the text of its key in _hash, with the keys as an
    /// exclusive drop-down list.
    /// </summary>
    public abstract class ComboboxItemTypeConvert : TypeConverter
    {
        protected Dictionary<int, string> _hash = new Dictionary<int, string>();

        public ComboboxItemTypeConvert()
        {
            // This is a virtual call from the base constructor, so the override runs before the
            // subclass constructor body and must not rely on anything that body sets.
            GetConvertHash();
        }

        public abstract void GetConvertHash();

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(_hash.Keys.ToArray());
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                // The search is linear over the texts; if two keys share a text, the first one
                // enumerated wins.
                foreach (KeyValuePair<int, string> pair in _hash)
                {
                    if (pair.Value == (string)value)
                    {
                        return pair.Key;
                    }
                }
            }
            // Text that matches no entry reaches the base converter, which throws
            // NotSupportedException, as the Eddy test expects.
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is int && _hash.ContainsKey((int)value))
            {
                return _hash[(int)value];
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// 是/否
    /// </summary>
    public class PropertyGridBoolItem : ComboboxItemTypeConvert
    {
        public override void GetConvertHash()
        {
            _hash.Add(1, Pub.systemstringdefine1.IndexOf("Yes"));
            _hash.Add(0, Pub.systemstringdefine1.IndexOf("No"));
        }
    }
}
