/*
 * Exercises EditorItems, the element list behind the label. It covers the defaults applied per
 * field id, settings that raise OnRefresh, and the PropertyGrid view with its drop-down
 * converters. It also covers language lookups for names and descriptions, and searches by id,
 * kind, point and rectangle.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DAL;
using VELLAVO.Class;
using Xunit;

namespace LabelEditor.Tests
{
    public class EditorItemsTests
    {
        [Fact]
        public void AddItemAppliesTheDefaultsOfItsId()
        {
            EditorItems items = new EditorItems();
            EditorItem barcode = items.AddItem(1001, 5, 6, 233, 50, "Barcode(1)");
            EditorItem qrcode = items.AddItem(1003, 0, 0, 233, 50, "PCode");
            EditorItem total = items.AddItem(3002, 0, 0, 50, 30, "Total price");

            // The test expects id 1001 to bring Eddy 1, so SetRect swaps 233 by 50 into width 50
            // and height 233 at position 5, 6.
            Assert.Equal(1, barcode.Eddy);
            Assert.Equal(new Rectangle(5, 6, 50, 233), barcode.Rect);
            Assert.Equal(BarcodeTypeOption.QRCode, qrcode.BarcodeType);
            // The QR code is squared on its smaller side: min(233, 50) = 50.
            Assert.Equal(new Size(50, 50), qrcode.Rect.Size);
            Assert.Equal(12, total.Fonttype);
            // IndexOf with an int finds an element by id and returns the same object.
            Assert.Same(total, items.IndexOf(3002));
            Assert.Equal(3, items.Count);
        }

        [Fact]
        public void SettingsRaiseOnRefreshAndEddyPicksThePageOrientation()
        {
            EditorItems items = new EditorItems();
            items.AddItem(7001, 0, 0, 50, 30, "Name(1)");
            items.AddItem(7002, 0, 0, 50, 30, "Name(2)");
            int refreshed = 0;
            items.OnRefresh += (sender, e) => refreshed++;

            // Eddy 2 and 3 map to the PagerOrientationOption with the same number.
            items.Eddy = 2;
            Assert.Equal((int)PagerOrientationOption.Bottom, items.PagerOrientation);
            items.Eddy = 3;
            Assert.Equal((int)PagerOrientationOption.Left, items.PagerOrientation);
            items.Option = (int)DesignOption.doNULL;
            Assert.All(items, s => Assert.Equal(DesignOption.doNULL, s.Design));
            items.IsGridLine = 1;
            items.IsShowLine = 2;
            Assert.Equal(1, items.IsGridLine);
            // A value outside 0 and 1 is expected to read back as 0.
            Assert.Equal(0, items.IsShowLine);
            // Five settings were assigned, and each raises OnRefresh once.
            Assert.Equal(5, refreshed);
        }

        [Fact]
        public void PropertyGridShowsSixSettingsWithDropDownTexts()
        {
            EditorItems items = new EditorItems();
            // Asks the type's converter for its properties, as a PropertyGrid does, and expects
            // exactly these six in this order.
            PropertyDescriptorCollection shown = TypeDescriptor.GetConverter(items).GetProperties(null, items, null);
            Assert.Equal(new[] { "LVersion", "Eddy", "Option", "IsGridLine", "IsShowLine", "PagerOrientation" },
                shown.Cast<PropertyDescriptor>().Select(p => p.Name));

            TypeConverter eddy = shown["Eddy"].Converter;
            string text = eddy.ConvertToString(1);
            Assert.Equal(Pub.systemstringdefine1.IndexOf("Eddy90"), text);
            // The round trip goes through ComboboxItemTypeConvert: key 1 becomes its text, and
            // that text converts back to 1.
            Assert.Equal(1, eddy.ConvertFromString(text));
            Assert.True(eddy.GetStandardValuesExclusive());
            Assert.Equal(new[] { 0, 1, 2, 3 }, eddy.GetStandardValues().Cast<int>());
            // Unknown text falls through to the base TypeConverter, which throws.
            Assert.Throws<System.NotSupportedException>(() => eddy.ConvertFromString("no such text"));

            TypeConverter grid = shown["IsGridLine"].Converter;
            Assert.Equal(Pub.systemstringdefine1.IndexOf("Yes"), grid.ConvertToString(1));
            Assert.Equal(0, grid.ConvertFromString(Pub.systemstringdefine1.IndexOf("No")));
        }

        [Fact]
        public void NamesAndDescriptionsComeFromSectionSR()
        {
            PropertyInfo eddy = typeof(EditorItems).GetProperty("Eddy");
            // The section name is lower case and the key line has spaces around '=', and inifiles
            // ignores both. The description key is absent, so the key itself comes back.
            TestFiles.WithLanguage("[sr]\r\nEditorItemsEddy = Print direction\r\n", () =>
            {
                Assert.Equal("Print direction", eddy.GetCustomAttribute<SRDisplayNameAttribute>().DisplayName);
                Assert.Equal("EditorItemsEddyDesc", eddy.GetCustomAttribute<SRDescriptionAttribute>().Description);
            });
        }

        [Fact]
        public void FindsElementsByIdKindAndPoint()
        {
            EditorItems items = new EditorItems();
            EditorItem below = items.AddItem(7001, 0, 0, 100, 100, "Name(1)");
            EditorItem above = items.AddItem(7002, 50, 50, 100, 100, "Name(2)");
            above.Type = 7;
            EditorItem apart = items.AddItem(7003, 500, 500, 10, 10, "Name(3)");

            // Both rectangles hold (60, 60); with nothing selected, the element added later wins.
            Assert.Same(above, items.IndexOf(new Point(60, 60)));
            below.Option = SelectOption.soSelected;
            // A selected element is preferred over one added later.
            Assert.Same(below, items.IndexOf(new Point(60, 60)));
            Assert.Null(items.IndexOf(new Point(300, 300)));
            Assert.Same(above, items.IndexOfType(7));
            Assert.Null(items.IndexOfType(9));
            Assert.Null(items.IndexOf(9999));
        }

        [Fact]
        public void IntersectsSelectsWhatTheRectangleTouchesAndAdditemAddsOnce()
        {
            EditorItems items = new EditorItems();
            EditorItem inside = items.AddItem(7001, 10, 10, 20, 20, "Name(1)");
            EditorItem outside = items.AddItem(7002, 200, 200, 20, 20, "Name(2)");
            EditorItems selected = new EditorItems();

            // The rectangle overlaps only the first element, whose area starts at 10, 10. Only
            // that element is appended to selected and marked soSelected.
            items.Intersects(selected, new Rectangle(0, 0, 15, 15));
            Assert.Equal(new List<EditorItem> { inside }, selected);
            Assert.Equal(SelectOption.soSelected, inside.Option);
            Assert.Equal(SelectOption.soNULL, outside.Option);

            // Adding an element already in the list leaves a single copy.
            selected.Additem(inside);
            selected.Additem(outside);
            Assert.Equal(new List<EditorItem> { inside, outside }, selected);
        }
    }
}
