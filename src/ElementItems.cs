/*
 * Describes the field catalogue. ElementItem is one field with its caption, sample text, size,
 * print and visibility switches and format settings. ElementItems is a list of such fields that
 * also carries the group's kind, caption and place in the element panel. Groups are filled through
 * the Add overload, which builds a field from its arguments, appends it and returns it so the
 * caller can adjust it. InitProperty then stamps unit printing and the time and date formats onto
 * the fields already in the group.
 */
using System.Collections.Generic;

namespace VELLAVO.Class
{
    /// <summary>
    /// 元素: one field of the catalogue
    /// </summary>
    public class ElementItem
    {
        private int id = 0;
        private int type = 0;
        private int index = 0;
        private string caption = "";
        private string text = "";
        private int fonttype = 0;
        /// <summary>
        /// Stays null unless Add is given a property table.
        /// </summary>
        private PropertyPeriods property = null;
        private bool print = true;
        /// <summary>
        /// 50 by 30 is the size a field gets when Add is called without a width and height.
        /// </summary>
        private int width = 50;
        private int height = 30;
        private LabelDataOption dataoption = LabelDataOption.ldoNULL;
        /// <summary>
        /// Fields with Visible false stay in the group; the example program filters on this flag
        /// before placing fields.
        /// </summary>
        private bool visible = true;
        private bool printunit = false;
        private TimeFormatOption timeformat = TimeFormatOption.NULL;
        private DateFormatOption dateformat = DateFormatOption.NULL;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        public int Fonttype
        {
            get { return fonttype; }
            set { fonttype = value; }
        }

        public PropertyPeriods Property
        {
            get { return property; }
            set { property = value; }
        }

        public bool Print
        {
            get { return print; }
            set { print = value; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        public LabelDataOption DataOption
        {
            get { return dataoption; }
            set { dataoption = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        public bool PrintUnit
        {
            get { return printunit; }
            set { printunit = value; }
        }

        public TimeFormatOption TimeFormat
        {
            get { return timeformat; }
            set { timeformat = value; }
        }

        public DateFormatOption DateFormat
        {
            get { return dateformat; }
            set { dateformat = value; }
        }
    }

    /// <summary>
    /// 元素组: a group of fields, with its place in the element panel
    /// </summary>
    public class ElementItems : List<ElementItem>
    {
        private ElementLabelType type;
        private string caption;
        private int row;
        private int index;
        private int x = 0;
        private int y = 0;
        /// <summary>
        /// A group counts as lvM3Label unless LVersion is set; the catalogue test expects
        /// eltOLDLabel3 to carry lvOLDLabel.
        /// </summary>
        private LabelVersion lversion = LabelVersion.lvM3Label;

        public ElementItems(ElementLabelType type, string caption, int row, int index)
        {
            this.type = type;
            this.caption = caption;
            this.row = row;
            this.index = index;
        }

        public ElementLabelType Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        public int Row
        {
            get { return row; }
            set { row = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public int X
        {
            get { return x; }
            set { x = value; }
        }

        public int Y
        {
            get { return y; }
            set { y = value; }
        }

        public LabelVersion LVersion
        {
            get { return lversion; }
            set { lversion = value; }
        }

        /// <summary>
        /// This overload is chosen over List.Add by its argument list. It leaves PrintUnit,
        /// TimeFormat and DateFormat at their defaults for InitProperty to set.
        /// </summary>
        public ElementItem Add(int id, int type, int index, string caption, string text, int fonttype, PropertyPeriods property, bool print, int width = 50, int height = 30, LabelDataOption dataoption = LabelDataOption.ldoNULL, bool visible = true)
        {
            ElementItem item = new ElementItem();
            item.Id = id;
            item.Type = type;
            item.Index = index;
            item.Caption = caption;
            item.Text = text;
            item.Fonttype = fonttype;
            item.Property = property;
            item.Print = print;
            item.Width = width;
            item.Height = height;
            item.DataOption = dataoption;
            item.Visible = visible;
            // Plain List.Add, so a repeated id is not checked.
            this.Add(item);
            return item;
        }

        public void InitProperty(bool printunit, TimeFormatOption timeformat = TimeFormatOption.NULL, DateFormatOption dateformat = DateFormatOption.NULL)
        {
            // Only the fields added so far are touched, so this must follow the group's Add calls;
            // fields added later keep the defaults. Because the formats have defaults, a call that
            // passes only printunit also resets any earlier formats to NULL.
            for (int i = 0; i < this.Count; i++)
            {
                this[i].PrintUnit = printunit;
                this[i].TimeFormat = timeformat;
                this[i].DateFormat = dateformat;
            }
        }
    }
}
