using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VELLAVO.Class;

namespace VELLAVO.Example
{
    /// <summary>
    /// Shows a label's settings in a PropertyGrid; the grid's context menu adds the next field of
    /// the catalogue to the label.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // 字段目录, read from ini/label.ini beside the program
            Element element = new Element();
            List<ElementItem> fields = new List<ElementItem>();
            foreach (ElementItems group in element)
            {
                fields.AddRange(group.FindAll(s => s.Visible));
            }

            EditorItems label = new EditorItems();
            int next = 0;
            for (; next < 3 && next < fields.Count; next++)
            {
                label.AddItem(fields[next].Id, 10, 10 + next * 40, fields[next].Width, fields[next].Height, fields[next].Caption);
            }

            Form form = new Form();
            PropertyGrid grid = new PropertyGrid();
            grid.Dock = DockStyle.Fill;
            grid.SelectedObject = label;
            form.Controls.Add(grid);
            form.Text = "Elements: " + label.Count;
            label.OnRefresh += (sender, e) => grid.Refresh();

            LEContextMenuStrip menu = new LEContextMenuStrip();
            menu.OnNewElement += (sender, e) =>
            {
                if (next < fields.Count)
                {
                    ElementItem field = fields[next++];
                    label.AddItem(field.Id, 10, 10 + label.Count * 40, field.Width, field.Height, field.Caption);
                }
                grid.Refresh();
                form.Text = "Elements: " + label.Count;
            };
            menu.Execute();
            // Mono's PropertyGrid brings a ContextMenu of its own, which would hide the strip
            grid.ContextMenu = null;
            grid.ContextMenuStrip = menu.FruitContextMenuStrip;

            Application.Run(form);
        }
    }
}
