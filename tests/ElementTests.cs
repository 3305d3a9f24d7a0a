/*
 * Checks the field catalogue built from ini/label.ini: the groups and fields it yields, and how
 * switches in the file and the language id remove fields. It also checks caption translation,
 * saving and reloading the panel layout, and lookups in the property and font tables. Some tests
 * change the shipped file or the static Pub.CurrentlyLanguageId and put them back in finally
 * blocks, because other tests read the same state.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VELLAVO.Class;
using Xunit;

namespace LabelEditor.Tests
{
    public class ElementTests
    {
        static readonly string labelini = Path.Combine(Application.StartupPath, "ini", "label.ini");

        /// <summary>
        /// Builds the catalogue from label.ini with every switch set to value, then puts the shipped
        /// file back.
        /// </summary>
        static Element WithSwitches(string value)
        {
            // Replace turns every "=1" in the text into "=" plus value, so every switch gets the
            // same setting.
            string shipped = File.ReadAllText(labelini);
            File.WriteAllText(labelini, shipped.Replace("=1", "=" + value));
            try
            {
                return new Element();
            }
            finally
            {
                // The file is restored even when the constructor throws, as it does for "yes".
                File.WriteAllText(labelini, shipped);
            }
        }

        [Fact]
        public void TheShippedIniGivesEveryGroupAndField()
        {
            Element element = new Element();
            // Enumerable.Range(100, 18) gives 100 to 117, eltBarcode through eltOLDLabel6, and the
            // groups must come in this order.
            Assert.Equal(Enumerable.Range(100, 18).Select(i => ((ElementLabelType)i).ToString()),
                element.Select(g => g.Type.ToString()));
            Assert.Equal(11, element.IndexOfName("eltBarcode").Count);
            Assert.Equal(16, element.IndexOfName("eltText").Count);
            Assert.Equal("以太网ip", element.IndexOf(9201).Caption);
            Assert.Equal(LabelVersion.lvOLDLabel, element.IndexOfName("eltOLDLabel3").LVersion);
            // IndexOfItems returns the group that holds a field id, here the eltDate group.
            Assert.Same(element.IndexOfName("eltDate"), element.IndexOfItems(4002));
            Assert.Equal(DateFormatOption.YYMMDD, element.IndexOf(4002).DateFormat);
            Assert.Equal(TimeFormatOption.hhmm, element.IndexOf(5006).TimeFormat);
            Assert.True(element.IndexOf(2001).PrintUnit);
            Assert.Null(element.IndexOf(12345));
            Assert.Null(element.IndexOfItems(12345));
            Assert.Null(element.IndexOfName("eltUnknown"));
        }

        [Fact]
        public void SwitchesOffLeaveOnlyTheFieldsWithoutAKey()
        {
            Element element = WithSwitches("0");
            // With every switch at 0, the switched fields are gone, while fields without a key,
            // such as 1000, 3005 and 7044, stay.
            Assert.Null(element.IndexOf(1001));
            Assert.Null(element.IndexOf(9201));
            Assert.Null(element.IndexOf(2001));
            Assert.NotNull(element.IndexOf(1000));
            Assert.NotNull(element.IndexOf(3005));
            Assert.NotNull(element.IndexOf(7044));
            Assert.Single(element.IndexOfName("eltText"));
            // All 18 groups remain even when their fields vanish, and eltText keeps one field.
            Assert.Equal(18, element.Count);

            // A switch value that is not a number makes construction throw FormatException.
            Assert.Throws<FormatException>(() => WithSwitches("yes"));
        }

        [Fact]
        public void OnlineSellStatusOnlyForLanguageZero()
        {
            Pub.CurrentlyLanguageId = 1;
            try
            {
                // Field 6004 is built only while the language id is 0.
                Assert.Null(new Element().IndexOf(6004));
            }
            finally
            {
                Pub.CurrentlyLanguageId = 0;
            }
            Assert.Equal("Online sell status", new Element().IndexOf(6004).Caption);
        }

        [Fact]
        public void LoadLanguageTranslatesGroupsByTypeAndFieldsById()
        {
            Element element = new Element();
            // [Elements] keys are group type numbers, with 101 being eltWeight, and [Element] keys
            // are field ids. Entry 2002 holds only spaces, which trim to empty and leave the
            // caption as Tare.
            TestFiles.WithLanguage("[Elements]\r\n101=Poids\r\n[Element]\r\n2001=Net\r\n2002=  \r\n", () => element.LoadLanguage());
            Assert.Equal("Poids", element.IndexOfName("eltWeight").Caption);
            Assert.Equal("Price", element.IndexOfName("eltPrice").Caption);
            Assert.Equal("Net", element.IndexOf(2001).Caption);
            Assert.Equal("Tare", element.IndexOf(2002).Caption);
        }

        [Fact]
        public void SavedLayoutLoadsIntoAFreshCatalogue()
        {
            Element element = new Element();
            ElementItems weight = element.IndexOfName("eltWeight");
            weight.Row = 4;
            weight.X = 10;
            weight.Y = 20;
            element.IndexOfName("eltOLDLabel6").Index = 3;
            string file = Path.Combine(TestFiles.Folder(), "layout.txt");
            element.SaveToFile(file);
            // Each group is written as its name, Row, Index, X and Y.
            Assert.Contains("eltWeight,4,0,10,20", File.ReadAllLines(file));
            // A line naming no known group is expected to be skipped on load.
            File.AppendAllText(file, "eltUnknown,1,2,3,4\r\n");

            Element fresh = new Element();
            fresh.IndexOfName("eltWeight").Row = 1;
            fresh.LoadFormFile(file);
            // The loaded Row 4 replaces the 1 set just before.
            Assert.Equal(new[] { 4, 0, 10, 20 }, new[] { fresh.IndexOfName("eltWeight").Row, fresh.IndexOfName("eltWeight").Index, fresh.IndexOfName("eltWeight").X, fresh.IndexOfName("eltWeight").Y });
            Assert.Equal(3, fresh.IndexOfName("eltOLDLabel6").Index);
        }

        [Fact]
        public void PropertyAndFontTablesFindTheirEntries()
        {
            PropertyPeriodBars bars = new PropertyPeriodBars();
            PropertyPeriods barcode = bars.IndexOf(ElementLabelType.Barcode);
            Assert.Equal(ElementLabelType.Barcode, barcode.Option);
            Assert.Equal(36, barcode.Count);
            // An entry ending in ",0" is hidden; the Barcode table starts with two hidden entries.
            Assert.Equal(new[] { "PrintUnit,0", "DateFormatChar,0" }, barcode.Take(2));
            Assert.Equal(30, bars.IndexOf(ElementLabelType.SakuOrgLotNo).Count);
            // Group types from 100 up have no property table.
            Assert.Null(bars.IndexOf(ElementLabelType.eltBarcode));

            LabelFonttypeAntithesess fonts = new LabelFonttypeAntithesess();
            Assert.Equal(3, fonts.IndexOf(FontOption.Font3).Id);
            Assert.Equal(10, fonts.IndexOf(FontOption.Font10).Id);
            Assert.Null(fonts.IndexOf(FontOption.NULL));
        }
    }
}
