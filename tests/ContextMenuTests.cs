/*
 * Checks that Execute fills the strip with seven entries, two of them separators. It also checks
 * that clicks reach the right events and that item texts can be replaced by position from a
 * language file.
 */
using System.Linq;
using System.Windows.Forms;
using VELLAVO.Class;
using Xunit;

namespace LabelEditor.Tests
{
    public class ContextMenuTests
    {
        [Fact]
        public void ExecuteBuildsTheMenuAndAClickReachesTheHandler()
        {
            LEContextMenuStrip menu = new LEContextMenuStrip();
            int added = 0, deleted = 0, clicked = 0;
            menu.OnClick += (sender, e) => clicked++;
            menu.OnNewElement += (sender, e) => added++;
            menu.OnDelete += (sender, e) => deleted++;
            menu.Execute();

            ToolStripItemCollection items = menu.FruitContextMenuStrip.Items;
            Assert.Equal(new[] { "New Element", "Edit Element", "", "Copy Element", "Paste Element", "", "Delete" },
                items.Cast<ToolStripItem>().Select(i => i is ToolStripSeparator ? "" : i.Text));
            // Every click raises OnClick, so three clicks count 3, while New Element and Delete
            // each raise their own event once.
            items[0].PerformClick();
            items[6].PerformClick();
            items[1].PerformClick();
            Assert.Equal(1, added);
            Assert.Equal(1, deleted);
            Assert.Equal(3, clicked);
        }

        [Fact]
        public void TextsComeFromTheLanguageFileByPosition()
        {
            LEContextMenuStrip menu = new LEContextMenuStrip();
            // Key 1 has an empty value, and the test expects that to keep the built-in text.
            TestFiles.WithLanguage("[LEContextMenuStrip]\r\n0=Nouveau\r\n1=\r\n6=Supprimer\r\n", () => menu.Execute());
            ToolStripItemCollection items = menu.FruitContextMenuStrip.Items;
            Assert.Equal("Nouveau", items[0].Text);
            Assert.Equal("Edit Element", items[1].Text);
            Assert.Equal("Supprimer", items[6].Text);
        }
    }
}
