/*
 * Defines a record pairing an integer Id with a FontOption, and a list preloaded with ten records,
 * Ids 1 to 10 mapped to Font1 to Font10, that can look up a record by its option.
 */
using System.Collections.Generic;

namespace VELLAVO.Class
{   
    /// <summary>
    /// 标签对应编码方案
    /// </summary>
    public class LabelFonttypeAntitheses
    {
        private int id = 0;
        private FontOption fontAntitheses = FontOption.NULL;

        public FontOption FontAntitheses
        {
            get { return fontAntitheses; }
            set { fontAntitheses = value; }
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
    }

    /// <summary>
    /// 标签对应编码方案集合
    /// </summary>
    public class LabelFonttypeAntithesess : List<LabelFonttypeAntitheses>
    {
        /// <summary>
        /// Builds one record and appends it, so list order follows call order.
        /// </summary>
        private void AddLa(int id, FontOption cmd)
        {
            LabelFonttypeAntitheses fonttype = new LabelFonttypeAntitheses();
            fonttype.Id = id;
            fonttype.FontAntitheses = cmd;
            this.Add(fonttype);
        }

        public LabelFonttypeAntithesess()
        {
            this.AddLa(1, FontOption.Font1);
            this.AddLa(2, FontOption.Font2);
            this.AddLa(3, FontOption.Font3);
            this.AddLa(4, FontOption.Font4);
            this.AddLa(5, FontOption.Font5);
            this.AddLa(6, FontOption.Font6);
            this.AddLa(7, FontOption.Font7);
            this.AddLa(8, FontOption.Font8);
            this.AddLa(9, FontOption.Font9);
            this.AddLa(10, FontOption.Font10);
        }

        /// <summary>
        /// Unlike the inherited IndexOf, this overload returns the first matching record, not a
        /// position, by linear scan; for example, Font3 yields the record with Id 3.
        /// </summary>
        public LabelFonttypeAntitheses IndexOf(FontOption cmd)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].FontAntitheses == cmd)
                {
                    return this[i];
                }
            }
            // Reached for FontOption.NULL or any option without a record, so callers must check
            // for null.
            return null;
        }
    }
}
