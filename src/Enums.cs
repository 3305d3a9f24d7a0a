/*
 * Declares the option values shared by the label editor, the field catalogue and the property
 * tables. Several of them are held as plain ints elsewhere, so their numeric order matters.
 */
namespace VELLAVO.Class
{
    /// <summary>
    /// 标签的版本
    /// </summary>
    public enum LabelVersion
    {
        lvM3Label,
        lvOLDLabel
    }

    /// <summary>
    /// 标签打印方向
    /// </summary>
    public enum LabelEddy
    {
        /// <summary>
        /// Eddy0 to Eddy270 are 0 to 3, the numbers EditorItem.Eddy holds; 1 and 3 are the quarter
        /// turns for which SetRect swaps width and height.
        /// </summary>
        Eddy0,
        Eddy90,
        Eddy180,
        Eddy270
    }

    public enum PagerOrientationOption
    {
        /// <summary>
        /// The tests expect Eddy 2 to give Bottom and Eddy 3 to give Left, so these values line up
        /// with LabelEddy.
        /// </summary>
        Top,
        Right,
        Bottom,
        Left
    }

    /// <summary>
    /// 标签设计状态
    /// </summary>
    public enum DesignOption
    {
        doNULL,
        doDesign
    }

    public enum SelectOption
    {
        soNULL,
        soSelected
    }

    public enum BarcodeTypeOption
    {
        NULL,
        QRCode
    }

    public enum UndoOption
    {
        uoNULL,
        uoUndo,
        uoRedo,
        uoUndoRedo
    }

    public delegate void UndoEvent(object sender, UndoOption option);

    public enum LabelDataOption
    {
        ldoNULL,
        ldoText,
        ldoImage
    }

    public enum TimeFormatOption
    {
        NULL,
        hhmm
    }

    public enum DateFormatOption
    {
        NULL,
        YYMMDD
    }

    public enum FontOption
    {
        /// <summary>
        /// NULL is 0, so Font1 to Font10 are 1 to 10; the font table test expects Font3 and Font10
        /// to find ids 3 and 10.
        /// </summary>
        NULL,
        Font1,
        Font2,
        Font3,
        Font4,
        Font5,
        Font6,
        Font7,
        Font8,
        Font9,
        Font10
    }

    public enum OldElementLabelOption
    {
        tpnNull
    }

    /// <summary>
    /// 表示物タイプ (PropertyPeriodBars) and the field groups that Element builds
    /// </summary>
    public enum ElementLabelType
    {
        /// <summary>
        /// Numbers 1 to 23 skip 19 and name the property tables.
        /// </summary>
        Barcode = 1,
        BarcodeLine = 2,
        Character = 3,
        Character1 = 4,
        Date = 5,
        Hours = 6,
        Line = 7,
        Mgatsu = 8,
        Shape = 9,
        Number = 10,
        TextBox = 11,
        Message = 12,
        ManufacturingDay = 13,
        Message1 = 14,
        Lot = 15,
        Nen = 16,
        Tu = 17,
        SakuOrgLotNo = 18,
        ImageNo = 20,
        TextNo = 21,
        Max = 22,
        Te = 23,
        /// <summary>
        /// The values after 100 count up by one, so eltWeight is 101 and eltOLDLabel6 is 117; the
        /// catalogue test expects groups 100 to 117 in this order.
        /// </summary>
        eltBarcode = 100,
        eltWeight,
        eltPrice,
        eltDate,
        eltTime,
        eltNumber,
        eltText,
        eltMltOther,
        eltImage,
        eltNutrition,
        eltTextCode,
        eltHardwareInfo,
        eltOLDLabel1,
        eltOLDLabel2,
        eltOLDLabel3,
        eltOLDLabel4,
        eltOLDLabel5,
        eltOLDLabel6
    }
}
