/*
 * Builds a catalogue of label elements as a list of groups (ElementItems), each holding individual
 * items (ElementItem) with numeric Ids. The constructor fills the groups in a fixed order, and for
 * most items it reads a flag from ini\label.ini to decide whether to include them. Lookups find an
 * item by Id, the group that owns an Id, or a group by its enum type name. SaveToFile and
 * LoadFormFile store and restore only each group's Row, Index, X and Y as comma-separated lines
 * keyed by type name. LoadLanguage replaces captions from the current language ini, and a static
 * hide flag is shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.IO;

namespace VELLAVO.Class
{
    /// <summary>
    /// 元素集
    /// </summary>
    public class Element : List<ElementItems>
    {
        /// <summary>
        /// Backing store for the static hide property, so the value is shared by every Element
        /// instance rather than held per object.
        /// </summary>
        static bool m_hide;
        /// <summary>
        /// Creates a group, stamps its label version (M3 unless told otherwise), appends it through
        /// List.Add and returns it so the caller can add items to it. Because it is an overload
        /// with a different signature, List&lt;T&gt;.Add stays available to outside callers.
        /// </summary>
        private ElementItems Add(ElementLabelType mode, string cap, int row, int idx, LabelVersion lversion = LabelVersion.lvM3Label)
        {
            ElementItems e = new ElementItems(mode, cap, row, idx);
            e.LVersion = lversion;
            base.Add(e);
            return e;
        }

        /// <summary>
        /// Scans the groups in list order and returns the first whose enum Type, turned into text,
        /// equals id, or null if none match. LoadFormFile passes the first field of each saved line
        /// here, and SaveToFile writes that field with the same ToString call, so saved names
        /// resolve back to their groups.
        /// </summary>
        public ElementItems IndexOfName(string id)
        {
            for (int i = 0; i < Count; i++) if (this[i].Type.ToString() == id) return this[i];
            return null;
        }


        /// <summary>
        /// Walks every item of every group and returns the first item whose Id equals id, or null.
        /// The constructor gives each item a distinct Id, so within its set the first match is the
        /// only match. Cost grows with the total number of items, because nothing is indexed.
        /// </summary>
        public ElementItem IndexOf(int id)
        {
            for (int i = 0; i < Count; i++)
            {
                for (int j = 0; j < this[i].Count; j++)
                {
                    if (this[i][j].Id == id) return this[i][j];
                }
            }
            return null;
        }
        /// <summary>
        /// Same double scan as IndexOf, but returns the group that owns the matching item rather
        /// than the item itself. It returns null when no item has that Id, even if a group exists
        /// for the matching category.
        /// </summary>
        public ElementItems IndexOfItems(int id)
        {
            for (int i = 0; i < Count; i++)
            {
                for (int j = 0; j < this[i].Count; j++)
                {
                    if (this[i][j].Id == id) return this[i];
                }
            }
            return null;
        }


        /// <summary>
        /// Writes one line per group in list order. FileMode.Create replaces any existing file, and
        /// FileShare.None keeps other openers out while writing. Items and captions are not
        /// written, only group placement.
        /// </summary>
        public void SaveToFile(string filename)
        {
            using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write, System.IO.FileShare.None))
            {
                using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8))
                {
                    for (int i = 0; i < Count; i++)
                    {
                        // Field order is Type,Row,Index,X,Y. LoadFormFile reads fields 0 to 4 in
                        // exactly this order, so the two must change together. For example, a
                        // weight group at row 4, index 0, placed at 10,20 becomes
                        // "eltWeight,4,0,10,20".
                        string str = this[i].Type.ToString() + "," + this[i].Row + "," + this[i].Index + "," + this[i].X + "," + this[i].Y;
                        sw.WriteLine(str);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the file line by line and updates the group named in the first field. Lines naming
        /// no known type are skipped, groups absent from the file keep their constructor values,
        /// and a repeated type name means the last line wins. A line with fewer than five fields
        /// makes the array index throw, and a non-numeric field makes Convert.ToInt32 throw; either
        /// stops the load partway, leaving earlier lines applied.
        /// </summary>
        public void LoadFormFile(string filename)
        {
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, System.IO.FileShare.None))
            {
                using (StreamReader sr = new StreamReader(fs, System.Text.Encoding.UTF8))
                {
                    string str = "";
                    while ((str = sr.ReadLine()) != null)
                    {
                        var strs = str.Split(',');
                        ElementItems item = IndexOfName(strs[0]);
                        if (item != null)
                        {
                            item.Row = System.Convert.ToInt32(strs[1], 10);
                            item.Index = System.Convert.ToInt32(strs[2], 10);
                            item.X = System.Convert.ToInt32(strs[3], 10);
                            item.Y = System.Convert.ToInt32(strs[4], 10);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the ini named by Pub.CurrentlyLanguage. It reads group captions from section
        /// "Elements", keyed by the group's enum value as a number, and item captions from section
        /// "Element", keyed by the item Id; for example item 2001 reads key "2001". The current
        /// caption is passed as the default in both cases.
        /// </summary>
        public void LoadLanguage()
        {
            var m = new inifiles(Pub.CurrentlyLanguage);
            for (int i = 0; i < Count; i++)
            {
                ElementItems et = this[i];
                int et_id = (int)(et.Type);
                // Unlike the item captions below, this value is assigned without a blank check.
                et.Caption = m.IniReadValue("Elements", et_id.ToString(), et.Caption);

                for (int j = 0; j < et.Count; j++)
                {
                    ElementItem ei = et[j];
                    string str = m.IniReadValue("Element", ei.Id.ToString(), ei.Caption);
                    // An item caption is replaced only when the read value is not blank after
                    // trimming, so an empty entry keeps the built-in caption.
                    if (str.Trim() != "") ei.Caption = str;
                }
            }
        }


        /// <summary>
        /// Field initializers run before the constructor body, so this instance is ready when the
        /// constructor calls ppbar1.IndexOf. Its result for the group's type becomes the seventh
        /// argument of every item.
        /// </summary>
        PropertyPeriodBars ppbar1 = new PropertyPeriodBars();
        /// <summary>
        /// Groups are appended in the order of these calls, and that order is what the lookups scan
        /// and what SaveToFile writes. A group is always added even when its ini flags exclude
        /// every item; for instance, if Nutrition0 is not 1, the Nutrition group stays empty.
        /// Within a group, items appear in insertion order, not Id order.
        /// </summary>
        public Element()
        {

            ElementItems ei;
            // Every optional item below reads its flag from this file. Each flag value must parse
            // as a base-10 integer, or Convert.ToInt32 throws and construction fails. Only the
            // value 1 includes the item; any other number leaves it out.
            inifiles ini = new inifiles(System.Windows.Forms.Application.StartupPath + "\\ini\\label.ini");
            #region 条码
            // Item 1000 is added unconditionally with an empty caption and sample value, and with
            // false as its last argument. Only the old-label item 90000 is added the same way.
            ei = this.Add(ElementLabelType.eltBarcode, "Code", 4, 0, LabelVersion.lvM3Label);
            ei.Add(1000, 0, 0, "", "", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL, false);
            // Keys Barcode0 to Barcode9 map to Ids 1001 to 1005, then 1010, 1009, 1013, 1014 and
            // 1017. Barcode5 and Barcode6 are out of Id order, so the list order differs from Id
            // order there.
            int AddBarcode = Convert.ToInt32(ini.IniReadValue("Barcode", "Barcode0", ""));
            if (AddBarcode == 1)
                ei.Add(1001, 1, 1, "Barcode(1)", "2010011000900000", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL);
            AddBarcode = Convert.ToInt32(ini.IniReadValue("Barcode", "Barcode1", ""));
            if (AddBarcode == 1)
                ei.Add(1002, 1, 2, "Barcode(2)", "2010011000900000", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL);
            AddBarcode = Convert.ToInt32(ini.IniReadValue("Barcode", "Barcode2", ""));
            if (AddBarcode == 1)
                ei.Add(1003, 1, 3, "PCode", "AS11332652", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL);
            AddBarcode = Convert.ToInt32(ini.IniReadValue("Barcode", "Barcode3", ""));
            if (AddBarcode == 1)
                ei.Add(1004, 1, 4, "LFCode", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL);
            AddBarcode = Convert.ToInt32(ini.IniReadValue("Barcode", "Barcode4", ""));
            if (AddBarcode == 1)
                ei.Add(1005, 1, 5, "Code", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL);
            AddBarcode = Convert.ToInt32(ini.IniReadValue("Barcode", "Barcode5", ""));
            if (AddBarcode == 1)
                ei.Add(1010, 1, 10, "SaleMessage", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL);
            AddBarcode = Convert.ToInt32(ini.IniReadValue("Barcode", "Barcode6", ""));
            if (AddBarcode == 1)
                ei.Add(1009, 1, 9, "Ingredients", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL);
            AddBarcode = Convert.ToInt32(ini.IniReadValue("Barcode", "Barcode7", ""));
            if (AddBarcode == 1)
                ei.Add(1013, 1, 13, "NOTE3", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL);
            AddBarcode = Convert.ToInt32(ini.IniReadValue("Barcode", "Barcode8", ""));
            if (AddBarcode == 1)
                ei.Add(1014, 1, 14, "NOTE4", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL);
            AddBarcode = Convert.ToInt32(ini.IniReadValue("Barcode", "Barcode9", ""));
            if (AddBarcode == 1)
                ei.Add(1017, 1, 17, "Advertisement", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltBarcode), true, 233, 50, LabelDataOption.ldoNULL);
            #endregion

            #region 重量
            // Weight flags Weight0 to Weight4 map in order to Ids 2001 to 2005; none of these
            // items is added without a flag.
            ei = this.Add(ElementLabelType.eltWeight, "Weight", 4, 0, LabelVersion.lvM3Label);

            int AddWeight = Convert.ToInt32(ini.IniReadValue("Weight", "Weight0", ""));
            if (AddWeight == 1)
                ei.Add(2001, 2, 1, "Weight", "999999.999kg", 0, ppbar1.IndexOf(ElementLabelType.eltWeight), true, 50, 30);
            AddWeight = Convert.ToInt32(ini.IniReadValue("Weight", "Weight1", ""));
            if (AddWeight == 1)
                ei.Add(2002, 2, 2, "Tare", "999999.999kg", 0, ppbar1.IndexOf(ElementLabelType.eltWeight), true, 50, 30);
            AddWeight = Convert.ToInt32(ini.IniReadValue("Weight", "Weight2", ""));
            if (AddWeight == 1)
                ei.Add(2003, 2, 3, "Ice content", "999999.999kg", 0, ppbar1.IndexOf(ElementLabelType.eltWeight), true, 50, 30);
            AddWeight = Convert.ToInt32(ini.IniReadValue("Weight", "Weight3", ""));
            if (AddWeight == 1)
                ei.Add(2004, 2, 4, "Ice content Net weight", "999999.999kg", 0, ppbar1.IndexOf(ElementLabelType.eltWeight), true, 50, 30);
            AddWeight = Convert.ToInt32(ini.IniReadValue("Weight", "Weight4", ""));
            if (AddWeight == 1)
                ei.Add(2005, 2, 5, "Gross Weight", "999999.999kg", 0, ppbar1.IndexOf(ElementLabelType.eltWeight), true, 50, 30);
            // InitProperty is called after the flagged items are added. Weight, Price, Date and
            // Time call it, but Barcode, Number, Text and the later groups do not.
            ei.InitProperty(true);
            #endregion

            #region 价格
            // Price0 to Price3 control Ids 3001 to 3004. The last three price items are outside
            // any flag.
            ei = this.Add(ElementLabelType.eltPrice, "Price", 4, 0, LabelVersion.lvM3Label);
            int AddPrice = Convert.ToInt32(ini.IniReadValue("Price", "Price0", ""));
            if (AddPrice == 1)
                ei.Add(3001, 3, 1, "Price", "999999.999/kg", 0, ppbar1.IndexOf(ElementLabelType.eltPrice), true, 50, 30);
            AddPrice = Convert.ToInt32(ini.IniReadValue("Price", "Price1", ""));
            if (AddPrice == 1)
                ei.Add(3002, 3, 2, "Total price", "999999.999", 0, ppbar1.IndexOf(ElementLabelType.eltPrice), true, 50, 30);
            AddPrice = Convert.ToInt32(ini.IniReadValue("Price", "Price2", ""));
            if (AddPrice == 1)
                ei.Add(3003, 3, 3, "Non-discout price", "999999.999/kg", 0, ppbar1.IndexOf(ElementLabelType.eltPrice), true, 50, 30);
            AddPrice = Convert.ToInt32(ini.IniReadValue("Price", "Price3", ""));
            if (AddPrice == 1)
                ei.Add(3004, 3, 4, "Total non-discout price", "999999.999/kg", 0, ppbar1.IndexOf(ElementLabelType.eltPrice), true, 50, 30);
            // Ids 3005, 3006 and 3007 are always added, whatever label.ini contains.
            ei.Add(3005, 3, 5, "Pre Tax Total price", "99999.99", 0, ppbar1.IndexOf(ElementLabelType.eltPrice), true, 50, 30);
            ei.Add(3006, 3, 6, "Should Pay Tax", "99999.99", 0, ppbar1.IndexOf(ElementLabelType.eltPrice), true, 50, 30);
            ei.Add(3007, 3, 7, "Tax Rate", "99999.99", 0, ppbar1.IndexOf(ElementLabelType.eltPrice), true, 50, 30);
            ei.InitProperty(true);
            #endregion
            #region 日期
            // Date keys are read in the order Date0, Date2, Date3, Date4, Date1, Date5. As a
            // result, Sale date (4002) sits after Id 4005 in the list, though its third argument
            // is still 2.
            ei = this.Add(ElementLabelType.eltDate, "Date", 5, 0, LabelVersion.lvM3Label);
            int AddDate = Convert.ToInt32(ini.IniReadValue("Date", "Date0", ""));
            if (AddDate == 1)
                ei.Add(4001, 4, 1, "Produce date", "2018-01-01", 0, ppbar1.IndexOf(ElementLabelType.eltDate), true);

            AddDate = Convert.ToInt32(ini.IniReadValue("Date", "Date2", ""));
            if (AddDate == 1)
                ei.Add(4003, 4, 3, "Package date", "2018-01-01", 0, ppbar1.IndexOf(ElementLabelType.eltDate), true);

            AddDate = Convert.ToInt32(ini.IniReadValue("Date", "Date3", ""));
            if (AddDate == 1)
                ei.Add(4004, 4, 4, "Antistaling agent date", "2018-01-01", 0, ppbar1.IndexOf(ElementLabelType.eltDate), true);

            AddDate = Convert.ToInt32(ini.IniReadValue("Date", "Date4", ""));
            if (AddDate == 1)
                ei.Add(4005, 4, 5, "Term of validity)", "2018-01-01", 0, ppbar1.IndexOf(ElementLabelType.eltDate), true);

            AddDate = Convert.ToInt32(ini.IniReadValue("Date", "Date1", ""));
            if (AddDate == 1)
                ei.Add(4002, 4, 2, "Sale date", "2018-01-01", 0, ppbar1.IndexOf(ElementLabelType.eltDate), true);

            AddDate = Convert.ToInt32(ini.IniReadValue("Date", "Date5", ""));
            if (AddDate == 1)
                ei.Add(4006, 4, 6, "Current date", "2018-01-01", 0, ppbar1.IndexOf(ElementLabelType.eltDate), true);

            // The Date group passes DateFormatOption.YYMMDD with TimeFormatOption.NULL, while the
            // Time group below passes only TimeFormatOption.hhmm.
            ei.InitProperty(false, TimeFormatOption.NULL, DateFormatOption.YYMMDD);

            #endregion
            #region 时间
            // Time uses the same key order as Date, so Time1 (Id 5002) is appended after Id 5005.
            ei = this.Add(ElementLabelType.eltTime, "Time", 5, 0, LabelVersion.lvM3Label);
            int AddTime = Convert.ToInt32(ini.IniReadValue("Time", "Time0", ""));
            if (AddTime == 1)
                ei.Add(5001, 5, 1, "Produce time", "00:00:00", 0, ppbar1.IndexOf(ElementLabelType.eltTime), true);
            AddTime = Convert.ToInt32(ini.IniReadValue("Time", "Time2", ""));
            if (AddTime == 1)
                ei.Add(5003, 5, 3, "Package time", "00:00:00", 0, ppbar1.IndexOf(ElementLabelType.eltTime), true);
            AddTime = Convert.ToInt32(ini.IniReadValue("Time", "Time3", ""));
            if (AddTime == 1)
                ei.Add(5004, 5, 4, "Antistaling agent time", "00:00:00", 0, ppbar1.IndexOf(ElementLabelType.eltTime), true);
            AddTime = Convert.ToInt32(ini.IniReadValue("Time", "Time4", ""));
            if (AddTime == 1)
                ei.Add(5005, 5, 5, "Quality time", "00:00:00", 0, ppbar1.IndexOf(ElementLabelType.eltTime), true);
            AddTime = Convert.ToInt32(ini.IniReadValue("Time", "Time1", ""));
            if (AddTime == 1)
                ei.Add(5002, 5, 2, "Sale time", "00:00:00", 0, ppbar1.IndexOf(ElementLabelType.eltTime), true);
            AddTime = Convert.ToInt32(ini.IniReadValue("Time", "Time5", ""));
            if (AddTime == 1)
                ei.Add(5006, 5, 6, "Current time", "00:00:00", 0, ppbar1.IndexOf(ElementLabelType.eltTime), true);
            ei.InitProperty(false, TimeFormatOption.hhmm);
            #endregion
            #region 数字
            // Number flags add Ids 6001 to 6006. The group gets no InitProperty call.
            ei = this.Add(ElementLabelType.eltNumber, "Number", 5, 0, LabelVersion.lvM3Label);
            int AddNumber = Convert.ToInt32(ini.IniReadValue("Number", "Number0", ""));
            if (AddNumber == 1)
                ei.Add(6001, 6, 1, "Antistaling agent day", "5/Day", 0, ppbar1.IndexOf(ElementLabelType.eltNumber), true);
            AddNumber = Convert.ToInt32(ini.IniReadValue("Number", "Number1", ""));
            if (AddNumber == 1)
                ei.Add(6002, 6, 2, "Quality day", "5/Day", 0, ppbar1.IndexOf(ElementLabelType.eltNumber), true);
            AddNumber = Convert.ToInt32(ini.IniReadValue("Number", "Number2", ""));
            if (AddNumber == 1)
                ei.Add(6003, 6, 3, "Label No.", "1", 0, ppbar1.IndexOf(ElementLabelType.eltNumber), true);
            // Key Number3 is read only when Pub.CurrentlyLanguageId is 0. For any other language,
            // Id 6004 is never added and the key is not consulted.
            if (Pub.CurrentlyLanguageId == 0)
            {
                AddNumber = Convert.ToInt32(ini.IniReadValue("Number", "Number3", ""));
                if (AddNumber == 1)
                    ei.Add(6004, 6, 4, "Online sell status", "1", 0, ppbar1.IndexOf(ElementLabelType.eltNumber), true);
            }

            AddNumber = Convert.ToInt32(ini.IniReadValue("Number", "Number4", ""));
            if (AddNumber == 1)
                ei.Add(6005, 6, 5, "Department", "1", 0, ppbar1.IndexOf(ElementLabelType.eltNumber), true);

            AddNumber = Convert.ToInt32(ini.IniReadValue("Number", "Number5", ""));
            if (AddNumber == 1)
                ei.Add(6006, 6, 6, "Divide Group Number", "1", 0, ppbar1.IndexOf(ElementLabelType.eltNumber), true);

            #endregion
            #region 文本
            // Text keys do not follow Id order: Text5 adds 7039 with third argument 42, and Text6
            // adds 7043 with 46. Text7 and Text8 add 7006 and 7007, which reuse the captions and
            // third arguments (4 and 5) of 7004 and 7005, so only the Id tells those pairs apart.
            ei = this.Add(ElementLabelType.eltText, "Text", 6, 0, LabelVersion.lvM3Label);
            int AddText = Convert.ToInt32(ini.IniReadValue("Text", "Text0", ""));
            if (AddText == 1)
                ei.Add(7001, 7, 1, "Name(1)", "Apple01", 0, ppbar1.IndexOf(ElementLabelType.eltText), true);

            AddText = Convert.ToInt32(ini.IniReadValue("Text", "Text1", ""));
            if (AddText == 1)
                ei.Add(7002, 7, 2, "Name(2)", "Apple02", 0, ppbar1.IndexOf(ElementLabelType.eltText), true);

            AddText = Convert.ToInt32(ini.IniReadValue("Text", "Text2", ""));
            if (AddText == 1)
                ei.Add(7003, 7, 3, "Name(3)", "Apple03", 0, ppbar1.IndexOf(ElementLabelType.eltText), true);

            AddText = Convert.ToInt32(ini.IniReadValue("Text", "Text3", ""));
            if (AddText == 1)
                ei.Add(7004, 7, 4, "Sale message", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true);

            AddText = Convert.ToInt32(ini.IniReadValue("Text", "Text4", ""));
            if (AddText == 1)
                ei.Add(7005, 7, 5, "Material message", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true);

            AddText = Convert.ToInt32(ini.IniReadValue("Text", "Text5", ""));
            if (AddText == 1)
                ei.Add(7039, 7, 42, "Nutrition information", " Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true);

            AddText = Convert.ToInt32(ini.IniReadValue("Text", "Text6", ""));
            if (AddText == 1)
                ei.Add(7043, 7, 46, "NOTE4", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true);

            AddText = Convert.ToInt32(ini.IniReadValue("Text", "Text7", ""));
            if (AddText == 1)
                ei.Add(7006, 7, 4, "Sale message", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true);

            AddText = Convert.ToInt32(ini.IniReadValue("Text", "Text8", ""));
            if (AddText == 1)
                ei.Add(7007, 7, 5, "Material message", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true);

            AddText = Convert.ToInt32(ini.IniReadValue("Text", "Text9", ""));
            if (AddText == 1)
                ei.Add(7032, 7, 39, "Advertisement", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true);

            AddText = Convert.ToInt32(ini.IniReadValue("Text", "Text10", ""));
            if (AddText == 1)
                ei.Add(7022, 7, 22, "Head message", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true);

            AddText = Convert.ToInt32(ini.IniReadValue("Text", "Text11", ""));
            if (AddText == 1)
                ei.Add(7023, 7, 23, "Tail message", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true);

            AddText = Convert.ToInt32(ini.IniReadValue("Text", "Text12", ""));
            if (AddText == 1)
                ei.Add(7024, 7, 24, "Country of origin", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true);

            AddText = Convert.ToInt32(ini.IniReadValue("Text", "Text13", ""));
            if (AddText == 1)
                ei.Add(7041, 7, 44, "Message 1", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true);

            AddText = Convert.ToInt32(ini.IniReadValue("Text", "Text14", ""));
            if (AddText == 1)
                ei.Add(7042, 7, 45, "Message 2", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltText), true);

            // Id 7044 is added unconditionally, with third argument 47.
            ei.Add(7044, 7, 47, "Departmentname", "Name", 0, ppbar1.IndexOf(ElementLabelType.eltText), true);
            #endregion
            #region 其它類型文本
            // The group holds one fixed item, Id 7031, with third argument 255 and
            // LabelDataOption.ldoText.
            ei = this.Add(ElementLabelType.eltMltOther, "Other text", 6, 0, LabelVersion.lvM3Label);
            ei.Add(7031, 7, 255, "Text", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltMltOther), true, 50, 30, LabelDataOption.ldoText);
            #endregion
            #region 图片
            // The single fixed image item, Id 8001, uses second argument 241 and
            // LabelDataOption.ldoImage.
            ei = this.Add(ElementLabelType.eltImage, "Image", 6, 0, LabelVersion.lvM3Label);
            ei.Add(8001, 241, 1, "backImage", "backImage", 0, ppbar1.IndexOf(ElementLabelType.eltImage), true, 50, 30, LabelDataOption.ldoImage);
            #endregion
            #region 营养标签
            // Nutrition has one optional item, Id 9001, controlled by key Nutrition0.
            ei = this.Add(ElementLabelType.eltNutrition, "Nutrition", 7, 0, LabelVersion.lvM3Label);

            int AddNutrition = Convert.ToInt32(ini.IniReadValue("Nutrition", "Nutrition0", ""));
            if (AddNutrition == 1)
                ei.Add(9001, 10, 1, "Nutritional", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltNutrition), true, 50, 30);
            #endregion
            #region 特殊
            // TextCode2 and TextCode3 add Ids 9106 and 9107 before TextCode4 adds 9103, so list
            // order differs from Id order here.
            ei = this.Add(ElementLabelType.eltTextCode, "TextCode", 6, 0, LabelVersion.lvM3Label);

            int AddTC = Convert.ToInt32(ini.IniReadValue("TextCode", "TextCode0", ""));
            if (AddTC == 1)
                ei.Add(9101, 9, 1, "LFCode", "100100", 0, ppbar1.IndexOf(ElementLabelType.eltTextCode), true, 50, 30);

            AddTC = Convert.ToInt32(ini.IniReadValue("TextCode", "TextCode1", ""));
            if (AddTC == 1)
                ei.Add(9102, 9, 2, "Code", "100100", 0, ppbar1.IndexOf(ElementLabelType.eltTextCode), true, 50, 30);

            AddTC = Convert.ToInt32(ini.IniReadValue("TextCode", "TextCode2", ""));
            if (AddTC == 1)
                ei.Add(9106, 9, 6, "BarCode1", "1001000000000", 0, ppbar1.IndexOf(ElementLabelType.eltTextCode), true, 50, 30);
            AddTC = Convert.ToInt32(ini.IniReadValue("TextCode", "TextCode3", ""));
            if (AddTC == 1)
                ei.Add(9107, 9, 7, "BarCode2", "1001000000000", 0, ppbar1.IndexOf(ElementLabelType.eltTextCode), true, 50, 30);

            AddTC = Convert.ToInt32(ini.IniReadValue("TextCode", "TextCode4", ""));
            if (AddTC == 1)
                ei.Add(9103, 9, 3, "PCode", "100100", 0, ppbar1.IndexOf(ElementLabelType.eltTextCode), true, 50, 30);
            #endregion
            #region 硬件信息
            // The ini section and key names contain a space ("hardware info", "hardware info0" and
            // so on). The built-in captions are replaced only if LoadLanguage finds a non-blank
            // entry for Ids 9201, 9203, 9204 or 9206.
            ei = this.Add(ElementLabelType.eltHardwareInfo, "hardware info", 6, 0, LabelVersion.lvM3Label);

            int AddHardware = Convert.ToInt32(ini.IniReadValue("hardware info", "hardware info0", ""));
            if (AddHardware == 1)
                ei.Add(9201, 11, 1, "以太网ip", "192.168.1.15", 0, ppbar1.IndexOf(ElementLabelType.eltHardwareInfo), true, 50, 30);

            AddHardware = Convert.ToInt32(ini.IniReadValue("hardware info", "hardware info1", ""));
            if (AddHardware == 1)
                ei.Add(9203, 11, 3, "机器号", "12345678", 0, ppbar1.IndexOf(ElementLabelType.eltHardwareInfo), true, 50, 30);

            AddHardware = Convert.ToInt32(ini.IniReadValue("hardware info", "hardware info2", ""));
            if (AddHardware == 1)
                ei.Add(9204, 11, 4, "店内机器号", "ABC123456789", 0, ppbar1.IndexOf(ElementLabelType.eltHardwareInfo), true, 50, 30);
            AddHardware = Convert.ToInt32(ini.IniReadValue("hardware info", "hardware info3", ""));
            if (AddHardware == 1)
                ei.Add(9206, 11, 6, "当前标签号", "1", 0, ppbar1.IndexOf(ElementLabelType.eltHardwareInfo), true, 50, 30);
            #endregion
            #region 老标签
            // From here the groups use LabelVersion.lvOLDLabel, occupy rows 8 to 13, and add every
            // item unconditionally, with no label.ini flags. Every item passes 0 as its third
            // argument and is told apart by its second argument. This group shares the caption
            // "Code" with the barcode group, but IndexOfName matches on Type, so the two stay
            // distinct.
            ei = this.Add(ElementLabelType.eltOLDLabel1, "Code", 8, 0, LabelVersion.lvOLDLabel);
            // Ids 90000 and 90001 pass false as the eighth argument, while every other old-label
            // item passes true. Id 90000 also mirrors item 1000's empty caption and trailing
            // false.
            ei.Add(90000, 0, 0, "", "", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel1), false, 233, 50, LabelDataOption.ldoNULL, false);
            ei.Add(90001, 1, 0, "Barcode", "20365821000023532", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel1), false, 233, 50, LabelDataOption.ldoNULL);

            ei.Add(90002, 10, 0, "LFCode", "123456", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel1), true, 50, 30);
            ei.Add(90003, 15, 0, "Number", "1234567890", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel1), true, 50, 30);
            ei.Add(90004, 16, 0, "Ascend", "Code:123456", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel1), true, 50, 30);
            ei.Add(90005, 17, 0, "Salenub", "1", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel1), true, 50, 30);
            ei.Add(90006, 27, 0, "Clerknum", "No.1", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel1), true, 50, 30);
            // Name and message group. Id 90031 uses second argument 240 and
            // LabelDataOption.ldoText, matching the pattern of the newer "Other text" item.
            ei = this.Add(ElementLabelType.eltOLDLabel2, "Name", 9, 0, LabelVersion.lvOLDLabel);
            ei.Add(90007, 2, 0, "Name", "Apple", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel2), true, 50, 30);
            ei.Add(90008, 8, 0, "Message1", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel2), true, 50, 30);
            ei.Add(90009, 9, 0, "Message2", "ABC", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel2), true, 50, 30);
            ei.Add(90010, 11, 0, "Head", "Head", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel2), true, 50, 30);
            ei.Add(90011, 12, 0, "Bottom", "Bottom", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel2), true, 50, 30);
            ei.Add(90031, 240, 0, "Other text", "Text", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel2), true, 50, 30, LabelDataOption.ldoText);


            // Old price group with four fixed items, Ids 90012 to 90015.
            ei = this.Add(ElementLabelType.eltOLDLabel3, "Price", 10, 0, LabelVersion.lvOLDLabel);
            ei.Add(90012, 3, 0, "Unit Price", "99.99", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel3), true, 50, 30);
            ei.Add(90013, 5, 0, "Price", "99.99", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel3), true, 50, 30);
            ei.Add(90014, 14, 0, "UnitPriceRebate", "99.99", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel3), true, 50, 30);
            ei.Add(90015, 13, 0, "Rebate", "10", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel3), true, 50, 30);

            // Old weight group. Id 90019 ends with ldoNULL and false, and the fabricateDate item
            // 90029 below does the same.
            ei = this.Add(ElementLabelType.eltOLDLabel4, "Weight", 11, 0, LabelVersion.lvOLDLabel);
            ei.Add(90016, 4, 0, "Weight", "1.000Kg", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel4), true, 50, 30);
            ei.Add(90017, 19, 0, "Tare", "1.000Kg", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel4), true, 50, 30);
            ei.Add(90018, 20, 0, "Gross", "1.000Kg", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel4), true, 50, 30);
            ei.Add(90019, 21, 0, "Infortep", "1.000Kg", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel4), true, 50, 30, LabelDataOption.ldoNULL, false);
            ei.Add(90020, 22, 0, "IceWeight", "1.000Kg", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel4), true, 50, 30);
            ei.Add(90021, 28, 0, "NetWeight", "1.000Kg", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel4), true, 50, 30);


            // Old date and time group. Dates, times and day counts share this one group, unlike
            // the newer layout, which splits them into Date, Time and Number.
            ei = this.Add(ElementLabelType.eltOLDLabel5, "Date", 12, 0, LabelVersion.lvOLDLabel);
            ei.Add(90022, 6, 0, "Valid Date", "2012-01-01", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30);
            ei.Add(90023, 7, 0, "Package Date", "2012-01-01", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30);
            ei.Add(90024, 18, 0, "Date", "2012-01-01", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30);
            ei.Add(90025, 29, 0, "ProductionDate", "2012-01-01", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30);
            ei.Add(90026, 23, 0, "AvaTime", "00:00", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30);
            ei.Add(90027, 24, 0, "PackTime", "00:00", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30);
            ei.Add(90028, 25, 0, "Shelflife", "5/Day", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30);
            ei.Add(90029, 26, 0, "fabricateDate", "5/Day", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel5), true, 50, 30, LabelDataOption.ldoNULL, false);

            // Old image group with a single item, Id 90030, using LabelDataOption.ldoImage and an
            // empty sample value.
            ei = this.Add(ElementLabelType.eltOLDLabel6, "Image", 13, 0, LabelVersion.lvOLDLabel);
            ei.Add(90030, 30, 0, "traceImage", "", 0, ppbar1.IndexOf(ElementLabelType.eltOLDLabel6), true, 50, 30, LabelDataOption.ldoImage);
            #endregion
        }
        /// <summary>
        /// Static flag for the label element panel, shared by all instances.
        /// </summary>
        public static bool hide//标签元素面板
        {
            get => m_hide;
            set => m_hide = value;
        }
    }


}
