/*
 * Holds the position, size and settings of one element placed on a label, and answers hit tests
 * against its rectangle. Width and height have no property setters. SetRect stores them after
 * applying the element's turn and barcode kind, so Eddy and BarcodeType must be set before SetRect
 * for them to count. Assign copies another element field by field.
 */
using System.Drawing;
using VELLAVO.Class;

namespace DAL
{
    /// <summary>
    /// 标签元素: one element placed on the label
    /// </summary>
    public class EditorItem
    {
        private int id = 0;
        private int x = 0;
        private int y = 0;
        /// <summary>
        /// Written only by SetRect and Assign.
        /// </summary>
        private int width = 0;
        private int height = 0;
        private int fonttype = 0;
        private int eddy = 0;
        private int type = 0;
        private string caption = "";
        private BarcodeTypeOption barcodetype = BarcodeTypeOption.NULL;
        private SelectOption option = SelectOption.soNULL;
        private DesignOption design = DesignOption.doNULL;

        public int Id
        {
            get { return id; }
            set { id = value; }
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

        public int Fonttype
        {
            get { return fonttype; }
            set { fonttype = value; }
        }

        public int Eddy
        {
            get { return eddy; }
            set { eddy = value; }
        }

        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        public BarcodeTypeOption BarcodeType
        {
            get { return barcodetype; }
            set { barcodetype = value; }
        }

        public SelectOption Option
        {
            get { return option; }
            set { option = value; }
        }

        public DesignOption Design
        {
            get { return design; }
            set { design = value; }
        }

        public Rectangle Rect
        {
            // The rectangle is built anew on each read, so changing X or Y moves the hit area at
            // once.
            get { return new Rectangle(x, y, width, height); }
        }

        /// <summary>
        /// Stores the size: a quarter turn (Eddy 1 or 3) swaps width and height, and a QR code is
        /// made square on the smaller side.
        /// </summary>
        public void SetRect(int width, int height)
        {
            // Example: SetRect(233, 50) with Eddy 1 swaps to width 50 and height 233, which the
            // tests see as Rectangle(5, 6, 50, 233). Changing Eddy later does not swap again.
            if (eddy == 1 || eddy == 3)
            {
                int w = width;
                width = height;
                height = w;
            }
            if (barcodetype == BarcodeTypeOption.QRCode)
            {
                // Squaring comes after the swap; for 233 by 50 the side is 50 either way.
                width = height = System.Math.Min(width, height);
            }
            this.width = width;
            this.height = height;
        }

        public bool PtInRect(Point p)
        {
            // Rectangle.Contains counts the left and top edges but not the right and bottom ones.
            return Rect.Contains(p);
        }

        public void Assign(EditorItem item)
        {
            id = item.id;
            x = item.x;
            y = item.y;
            width = item.width;
            height = item.height;
            fonttype = item.fonttype;
            eddy = item.eddy;
            type = item.type;
            caption = item.caption;
            barcodetype = item.barcodetype;
            option = item.option;
            design = item.design;
        }
    }
}
