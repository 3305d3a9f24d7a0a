using System.Collections.Generic;

namespace VELLAVO.Class
{
    /// <summary>
    /// 表示物タイプのプロパティー: entries "Name,1" are shown, "Name,0" hidden, kept in order
    /// </summary>
    public class PropertyPeriods : List<string>
    {
        private ElementLabelType option;

        public PropertyPeriods(ElementLabelType option, string[] strs)
        {
            this.option = option;
            this.AddRange(strs);
        }

        public ElementLabelType Option
        {
            get { return option; }
            set { option = value; }
        }
    }
}
