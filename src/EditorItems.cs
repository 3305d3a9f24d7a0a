/*
 * Holds the label elements of one label design as a list, together with label-wide settings
 * (version, print rotation, design state, grid and connecting-line display) that a property grid
 * edits through the nested converters. Setters that change what is drawn raise OnRefresh so a view
 * can redraw; LVersion, Suit and LabelIndex do not. New elements come from AddItem, which applies
 * defaults picked by id, and copies come from Assign, which rebuilds each element from a blank
 * one. UndoManager keeps copies made by Assign and moves a cursor over them in Back, Prior and
 * Next. It reports through Onundo which of undo and redo apply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DAL;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.ComponentModel;

namespace VELLAVO.Class
{
    /// <summary>
    /// 窗体对象集合
    /// </summary>
    [TypeConverterAttribute(typeof(EditorItems.PropertyConverter))]
    public class EditorItems : List<EditorItem>
    {
        #region 事件

        //窗体标签列表刷新事件
        public event EventHandler OnRefresh;

        #endregion

        #region Update

        /// <summary>
        /// Raises OnRefresh with null event data when a handler is attached. Setters call it after
        /// storing the new value, so handlers read the updated state.
        /// </summary>
        private void PrintRefresh()
        {
            if (OnRefresh != null)
                OnRefresh(this, null);
        }

        #endregion
    
        #region 属性
        /// <summary>
        ///  修改 标签窗体的版本 
        /// </summary>
        [TypeConverterAttribute(typeof(PropertyGridComboxItemLVersion))]
        [SRDisplayName("EditorItemsLVersion")]
        [SRDescription("EditorItemsLVersionDesc")]
        public int LVersion
        {
            get
            {
                return (int)lversion;
            }
            // The grid works with ints and the field is an enum. Casting to LabelVersion keeps any
            // int as it is, including values the enum does not name. No refresh is raised here.
            set
            {
                lversion = (LabelVersion)value;
            }
        }

        //标签索引
        [RefreshProperties(RefreshProperties.All)]
        private int labelindex=0;
        //标签数据标识
        private int pty=0;
        //标签类型(录入标签/PDA标签)
        private int elementtype=0;
        //标签的版本
        private LabelVersion lversion = LabelVersion.lvM3Label;
        //标签打印方向
        private LabelEddy eddy = LabelEddy.Eddy0;
        //标签设计状态
        private DesignOption option = DesignOption.doDesign;

        //是否显示网格线
        private bool isgridline = false;
        //是否显示连接线
        private bool isshowline = false;
        //锁定标签
        private bool suit = true;
        /// <summary>
        /// Kept in step with eddy by the Eddy setter. PagerOrientation exposes it with a getter
        /// only.
        /// </summary>
        private PagerOrientationOption pagerorientation = PagerOrientationOption.Top;


        /// <summary>
        /// Exposes the bool as 0 or 1 for PropertyGridBoolItem. The setter treats only 1 as true,
        /// so 2 or -1 become false. It is hidden from the grid and raises no refresh.
        /// </summary>
        [TypeConverterAttribute(typeof(PropertyGridBoolItem))]
        [SRDescription("EditorItemLocked")]
        [SRDisplayName("EditorItemLocked")]
        [Browsable(false)]
        public int Suit
        {
            get
            {
                return suit ? 1 : 0;

            }
            set
            {
                suit = value == 1 ? true : false;
            }
        
        }

        /// <summary>
        /// Elementtype and Pty are plain stored ints whose setters raise OnRefresh.
        /// </summary>
        public int Elementtype
        {
            get
            {
                return elementtype;
            }
            set
            {
                elementtype = value;
                PrintRefresh();
            }
        }
        [Browsable(false)]
        public int Pty
        {
            get
            {
                return pty;
            }
            set
            {
                pty = value;
                PrintRefresh();
            }
        }

        [SRDisplayName("EditorItemsEddy")]
        [TypeConverterAttribute(typeof(PropertyGridComboxItemEddy))]
        [SRDescription("EditorItemsEddyDesc")]
        public int Eddy
        {
            get
            {
                return (int)eddy;
            }
            // Setting the rotation also sets the page orientation: Eddy0 gives Top, Eddy90 Right,
            // Eddy180 Bottom and Eddy270 Left. A value outside these four cases is still stored in
            // eddy but leaves pagerorientation as it was.
            set
            {
                eddy = (LabelEddy)value;
                switch (eddy)
                {
                    case LabelEddy.Eddy0: pagerorientation = PagerOrientationOption.Top; break;
                    case LabelEddy.Eddy90: pagerorientation = PagerOrientationOption.Right; break;
                    case LabelEddy.Eddy180: pagerorientation = PagerOrientationOption.Bottom; break;
                    case LabelEddy.Eddy270: pagerorientation = PagerOrientationOption.Left; break;
                }
                PrintRefresh();
            }
        }
        /// <summary>
        /// With no setter the grid shows this read-only. The only way to change it is through Eddy.
        /// </summary>
        [TypeConverterAttribute(typeof(PropertyGridComboxItemPagerOrientation))]
        [SRDescription("EditorItemPagerOrientationDesc")]
        [SRDisplayName("EditorItemPagerOrientation")]
        public int PagerOrientation
        {
            get
            {
                return (int)pagerorientation;
            }
        }



        /// <summary>
        /// 设计状态
        /// 同时设置所有标签元素的设计状态
        /// </summary>
        [SRDisplayName("EditorItemsOption")]
        [TypeConverterAttribute(typeof(PropertyGridComboxItemOption))]
        [SRDescription("EditorItemsOptionDesc")]
        public int Option
        {
            get
            {
                return (int)option;
            }
            // The new design state is copied onto every element already in the list before the
            // refresh. Elements added afterwards are not touched by this setter.
            set
            {
                option = (DesignOption)value;
                for (int i = 0; i < this.Count; i++)
                {
                    this[i].Design = (DesignOption)value;
                }
                PrintRefresh();
            }
        }





        /// <summary>
        /// 是否显示网格线
        /// </summary>
        [SRDisplayName("EditorItemsIsGridLine")]
        [SRDescription("EditorItemsIsGridLineDesc")]
        [TypeConverterAttribute(typeof(PropertyGridBoolItem))]
        public int IsGridLine
        {
            get
            {
                return isgridline ? 1 : 0;
            }
            // As with Suit, only 1 is read as true.
            set
            {
                isgridline = value == 1 ? true : false;
                PrintRefresh();
            }
        }
        /// <summary>
        /// 是否显示连接线
        /// </summary>
        [TypeConverterAttribute(typeof(PropertyGridBoolItem))]
        [SRDisplayName("EditorItemsIsShowLine")]
        [SRDescription("EditorItemsIsShowLineDesc")]
        public int IsShowLine
        {
            get
            {
                return isshowline ? 1 : 0;
            }
            set
            {
                isshowline = value == 1 ? true : false;
                PrintRefresh();
            }
        }


        [SRDescription("EditorItemsLabelIndexDesc")]
        [SRDisplayName("EditorItemsLabelIndex")]
        public int LabelIndex
        {
            get
            {
                return labelindex;
            }
            // Stores the value without raising OnRefresh. It is also absent from the list
            // PropertyConverter shows.
            set
            {
                labelindex = value;
            }
        }


       

        #endregion

        #region 方法
        /// <summary>
        /// Clears this list, then, for each source element, creates a blank one through AddItem (id
        /// 0 at 0,0 with size 0) and lets EditorItem.Assign copy the source into it. The result
        /// holds new element objects in the source order. Label-wide fields such as eddy and option
        /// are not copied. If items is this same list, Clear empties it before the loop, so the
        /// result is empty.
        /// </summary>
        public void Assign(EditorItems items)
        {
            this.Clear();
            for (int i = 0; i < items.Count; i++)
            {
                EditorItem item = AddItem(0,0,0,0,0,string.Empty);
                item.Assign(items[i]);
            }
        }

        //增加签签元素
        public void Additem(EditorItem item)
        {
            // The element is added only when the list's default equality finds no match, so
            // repeating the call with the same element adds nothing. Unlike AddItem, no defaults
            // are applied.
            if (this.IndexOf(item) == -1)
            {
                this.Add(item);
            }
        }

        /// <summary>
        /// 增加标签元素
        /// </summary>
        /// <param name="id">类型</param>
        /// <param name="x">位置</param>
        /// <param name="y">位置</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="displayname">显示名称</param>
        public EditorItem AddItem(int id,int x,int y,int width,int height,string displayname)
        {
            // After Id, position and caption are set, the id picks defaults. 3002 gets Fonttype
            // 12; 3001 and 2001 to 2005 get 14; 7001 to 7003 get 6; 4001 to 4006 and 5001 to 5006
            // get 0. 1001, 1002 and 1004 get Eddy 1, and 1003 gets a QR code barcode. The ranges
            // do not overlap, so each id matches at most one rule; for example, 4003 only gets
            // Fonttype 0. Any other id keeps EditorItem's own defaults.
            EditorItem item = new EditorItem();
            item.Id = id;
            item.X = x;
            item.Y = y;
            item.Caption = displayname;
            if (id == 3002)
            {
                item.Fonttype = 12;
            }
            if (id == 3001)
            {
                item.Fonttype = 14;
            }
            if
                (id == 7001 ||
                id == 7002 ||
                id == 7003)
            {
                item.Fonttype = 6;
            }
            if (
                (id >= 4001 && id <= 4006) ||
                (id >= 5001 && id <= 5006)
                )
            {
                item.Fonttype = 0;
            }
            if
                (id >= 2001 && id <= 2005)
            {
                item.Fonttype = 14;
            }

            if (id == 1001 ||
                id == 1002 ||
                id == 1004)
            {
                item.Eddy = 1;
            }
            if (id == 1003)
            {
                item.BarcodeType = BarcodeTypeOption.QRCode;
            }

            // SetRect runs after the defaults and receives only the size. The item is then
            // appended without the duplicate check Additem makes.
            item.SetRect(width, height);
            this.Add(item);
            return item;
        }



        /// <summary>
        /// 通过种类查找标签
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public EditorItem IndexOfType(int type)
        {
            // Scans in list order and returns the first element whose Type matches, or null when
            // none does.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Type == type)
                {
                    return this[i];
                }

            }
            return null;
        }

        /// <summary>
        /// 通过序号查找标签
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EditorItem IndexOf(int id)
        {
            // Find returns the first element with this Id or null. When ids repeat, later elements
            // with the same id are never returned.
            return this.Find(s => s.Id == id);
            
        }


        /// <summary>
        /// 通过指定的位置得到标签
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public EditorItem IndexOf(Point p)
        {
            // Hit testing runs in two passes. Selected elements are checked first in list order,
            // so a selected element wins even when it lies under another. Only then are unselected
            // elements checked from the end of the list backwards, so among overlapping ones the
            // later element is found. For example, with A selected and B unselected both covering
            // p, A is returned whatever their order.
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Option == SelectOption.soSelected)
                {
                    if (this[i].PtInRect(p))
                    {
                        return this[i];
                    }
                }
            }

            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].Option != SelectOption.soSelected)
                {
                    if (this[i].PtInRect(p))
                    {
                        return this[i];
                    }
                }
            }

            return null;

 
        }

        /// <summary>
        /// 将控件区域在指定矩形中的标签选中
        /// </summary>
        /// <param name="e"></param>
        /// <param name="rect"></param>
        public void Intersects(EditorItems e, Rectangle rect)
        {
            // Every element whose Rect touches rect is marked soSelected and appended to e.
            // Elements outside rect keep their state. e is not cleared first, so a second call
            // appends the same elements again.
            EditorItem item = null;
            for (int i = 0; i < this.Count; i++)
            {
                item = this[i];
                if (item.Rect.IntersectsWith(rect))
                {
                    item.Option = SelectOption.soSelected;
                    e.Add(item);
                }
            }


        }

        #endregion

        #region typeconverter
        /// <summary>
        /// 属性转化器
        /// </summary>
        private class PropertyConverter : ExpandableObjectConverter
        {
            /// <summary>
            /// Shows only these six properties, in this fixed order, and ignores the attributes
            /// filter; Suit, Elementtype, Pty and LabelIndex stay hidden. Each name must match a
            /// property of this class, since the collection's indexer gives null for an unknown
            /// name.
            /// </summary>
            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
            {
                PropertyDescriptorCollection p = TypeDescriptor.GetProperties(value, true);
                List<PropertyDescriptor> list = new List<PropertyDescriptor>();
                list.Add(p["LVersion"]);
                list.Add(p["Eddy"]);
                list.Add(p["Option"]);
                list.Add(p["IsGridLine"]);
                list.Add(p["IsShowLine"]);
                list.Add(p["PagerOrientation"]);
                return new PropertyDescriptorCollection(list.ToArray());
            }
        }  
        /// <summary>
        /// 标签版本
        /// </summary>
        public class PropertyGridComboxItemLVersion : ComboboxItemTypeConvert
        {

            /// <summary>
            /// Each converter fills _hash with a map from the stored int to the position of a name
            /// in Pub.systemstringdefine1. The keys are the ints the matching property receives and
            /// returns.
            /// </summary>
            public override void GetConvertHash()
            {
                _hash.Add(0, Pub.systemstringdefine1.IndexOf("lvM3Label"));
                _hash.Add(1, Pub.systemstringdefine1.IndexOf("lvOLDLabel"));
            }

        }
        /// <summary>
        /// 方向
        /// </summary>
        public class PropertyGridComboxItemEddy : ComboboxItemTypeConvert
        {



            public override void GetConvertHash()
            {
                // Keys 0 to 3 follow the same order as the orientation keys below, matching how
                // the Eddy setter pairs each rotation with a side.
                _hash.Add(0, Pub.systemstringdefine1.IndexOf("Eddy0"));
                _hash.Add(1, Pub.systemstringdefine1.IndexOf("Eddy90"));
                _hash.Add(2, Pub.systemstringdefine1.IndexOf("Eddy180"));
                _hash.Add(3, Pub.systemstringdefine1.IndexOf("Eddy270"));
            }
        }
        public class PropertyGridComboxItemPagerOrientation : ComboboxItemTypeConvert
        {

            public override void GetConvertHash()
            {
                _hash.Add(0, Pub.systemstringdefine1.IndexOf("Top"));
                _hash.Add(1, Pub.systemstringdefine1.IndexOf("Right"));
                _hash.Add(2, Pub.systemstringdefine1.IndexOf("Bottom"));
                _hash.Add(3, Pub.systemstringdefine1.IndexOf("Left"));
            }
        }






        /// <summary>
        /// 视图设计状态
        /// </summary>
        public class PropertyGridComboxItemOption : ComboboxItemTypeConvert
        {


            public override void GetConvertHash()
            {
                _hash.Add(0, Pub.systemstringdefine1.IndexOf("doNULL"));
                _hash.Add(1, Pub.systemstringdefine1.IndexOf("doDesign"));
            }
        }


        #endregion

    }
    /// <summary>
    /// 撤消管理器
    /// </summary>
    public class UndoManager:List<EditorItems>
    {
        #region 事件
        //撤消的事件，通知按钮显示状态
        public event UndoEvent Onundo;
        #endregion
        /// <summary>
        /// Cursor into the list of snapshots. Back leaves it on the newest snapshot; Prior returns
        /// the snapshot at the cursor and then steps back; Next steps forward and returns that
        /// snapshot.
        /// </summary>
        private int index=0;

        #region 方法
        //触发事件的方法

        private  void Printevent()
        {
            // At index 0 only redo applies, at the last snapshot only undo, and in between both.
            // With a single snapshot, index 0 is also the last and the first test wins, giving
            // uoRedo. A negative index matches no case and reports uoNULL. Nothing is raised when
            // the list is empty.
            UndoOption option=UndoOption.uoNULL;
            if (Count > 0)
            {
                if (index == 0)
                {
                    option=UndoOption.uoRedo;
                }
                else if (index == (Count - 1))
                {
                    option = UndoOption.uoUndo;
                }
                else if (index > 0)
                {
                    option = UndoOption.uoUndoRedo;
                }
                if (Onundo != null)
                    this.Onundo(this,option);
            }
        }

        /// <summary>
        /// 将标签返回撤消管理器
        /// </summary>
        /// <param name="items"></param>
        public void Back(EditorItems items)
        {
            // The snapshot is a copy built by Assign, not items itself, so it holds its own
            // element objects.
            EditorItems newitems = new EditorItems();
            newitems.Assign(items);
            // Drops the snapshots after the cursor, which an undo left behind, then appends. The
            // cursor then moves to the last one.
            if (index + 1 < this.Count)
                this.RemoveRange(index + 1, this.Count - index - 1);
            this.Add(newitems);
            index = this.Count-1;
            Printevent();
           
        }

        /// <summary>
        /// Replaces the elements of descource with copies from sourceitems. The label-wide settings
        /// of descource stay as they are.
        /// </summary>
        public void Resume(EditorItems sourceitems, EditorItems descource)
        {
            descource.Clear();
            descource.Assign(sourceitems);
        }

        /// <summary>
        /// 撤消管理器向回游标
        /// </summary>
        /// <returns></returns>
        public EditorItems Prior()
        {
            // Returns the snapshot at the cursor and only then moves the cursor back, so the first
            // Prior after Back returns the newest snapshot. With three snapshots, index 2 returns
            // the third and leaves index at 1. A negative cursor is raised to 0 first, and the
            // event reports the position before the move.
            EditorItems items=null;
            if (index < 0) index = 0;
            if (index >= this.Count)
            {
                Printevent();
                items = null;
            }
            else
            {
                Printevent();
                items = this[index];
            }
            index--;
            return items;

        }
        /// <summary>
        /// 获得撤消管理器下一个对象
        /// </summary>
        /// <returns></returns>
        public EditorItems Next()
        {
            // Steps forward and clamps at the last snapshot, so repeated calls keep returning the
            // newest one. On an empty list the clamp sets index to -1 and null is returned.
            index++;
            if (index >= this.Count)
                index = this.Count-1;
            if (index < 0 || index >= this.Count)
            {
                Printevent();
                return null;
            }
            Printevent();
            return this[index];

        }
        #endregion
    }
}
