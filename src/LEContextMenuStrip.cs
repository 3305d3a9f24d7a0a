/*
 * Builds the editor's right-click menu. Execute adds New, Edit, Copy, Paste and Delete items with
 * two separators, then replaces the item texts from the current language file. Each item is wired
 * to the handler held for the matching event at the time Execute runs, so subscribers to
 * OnNewElement and the others must attach first. Every item also raises OnClick, so one handler
 * can react to any choice.
 */
using System;
using System.Windows.Forms;


namespace VELLAVO.Class
{
    public class LEContextMenuStrip
    {
        //绘制菜单
        private ContextMenuStrip fruitContextMenuStrip = new ContextMenuStrip();
        public ContextMenuStrip FruitContextMenuStrip
        {
            get { return fruitContextMenuStrip; }
        }

        #region 事件


        //菜单鼠标事件
        public event EventHandler OnClick;

        #endregion

        /// <summary>
        /// The event accessors below store handlers in these fields, so Execute can pass the
        /// combined delegate to AddContextMenu.
        /// </summary>
        private EventHandler newElement=null;
        private EventHandler editElement=null;
        private EventHandler deleteElement=null;
        private EventHandler copyElement=null;
        private EventHandler pasteElement = null;
        public event EventHandler OnNewElement//新增元素
        {
            add { newElement += value; }
            remove { newElement -= value; }
        }
        public event EventHandler OnEditElement//编辑当前元素
        {
            add { editElement += value; }
            remove { editElement -= value; }
        }
        public event EventHandler OnDelete//删除
        {
            add { deleteElement += value; }
            remove { deleteElement -= value; }
        }
        public event EventHandler OnCopyElement//复制
        {
            add { copyElement += value; }
            remove { copyElement -= value; }
        }
        public event EventHandler OnPasteElement//粘贴
        {
            add { pasteElement += value; }
            remove { pasteElement -= value; }
        }

        //定义私有方法
        private void LoadLanguage()
        {
            // Texts are looked up in the LEContextMenuStrip section, keyed by the item's position
            // with separators counted, so the keys run 0 to 6 here. A blank result keeps the
            // English text.
            inifiles inf = new inifiles(Pub.CurrentlyLanguage);
            for (int i = 0; i < fruitContextMenuStrip.Items.Count; i++)
            {
                string itemstr = inf.IniReadValue("LEContextMenuStrip",
                    i.ToString(), fruitContextMenuStrip.Items[i].Text);
                if (itemstr.Trim() != "")
                {
                    fruitContextMenuStrip.Items[i].Text = itemstr;
                }
            }
        }




        /// <summary>
        /// Nothing is cleared first, so calling this twice appends a second set of items. Every
        /// item is tagged with id 0.
        /// </summary>
        public void Execute()
        {
             AddContextMenu(0, "New Element", fruitContextMenuStrip.Items, newElement);
             AddContextMenu(0, "Edit Element", fruitContextMenuStrip.Items, editElement);
             AddContextMenu(0, "-", fruitContextMenuStrip.Items, null);
             AddContextMenu(0, "Copy Element", fruitContextMenuStrip.Items, copyElement);
             AddContextMenu(0, "Paste Element", fruitContextMenuStrip.Items, pasteElement);
                        AddContextMenu(0, "-", fruitContextMenuStrip.Items, null);
            AddContextMenu(0, "Delete", fruitContextMenuStrip.Items, deleteElement);
            LoadLanguage();
        }


        private ToolStripMenuItem AddContextMenu(int id, string text, ToolStripItemCollection cms, EventHandler callback)
        {
            // A "-" text yields a separator, which gets no handlers, and the method returns null.
            // An empty or null text adds nothing.
            if (text == "-")
            {
                ToolStripSeparator ts = new ToolStripSeparator();
                ts.Tag = id.ToString();
                cms.Add(ts);
                return null;
            }
            else
                if (!string.IsNullOrEmpty(text))
                {
                    ToolStripMenuItem toolmenu = new ToolStripMenuItem(text);
                    toolmenu.Tag = id.ToString();
                    // The callback is the delegate as it stands now; the item gets no click
                    // handler of its own when it is null; MenuClicked still raises OnClick.
                    if (callback != null) toolmenu.Click += callback;
                    toolmenu.Click += MenuClicked;

                    cms.Add(toolmenu);
                    return toolmenu;
                }
                else return null;
        }

        #region private function
        /// <summary>
        /// AddContextMenu attaches this handler to every item, so OnClick is raised by any click.
        /// </summary>
        private void MenuClicked(object sender, EventArgs e)
        {
            if (OnClick != null)
            {
                OnClick(sender, e);
            }
        }
        #endregion

    }
}
