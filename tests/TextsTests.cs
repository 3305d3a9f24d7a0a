/*
 * Checks that a language file set through TestFiles.WithLanguage overrides built-in interface and
 * error texts for instances built while it is active, and that TLog writes timestamped text lines
 * and hex dumps but creates no file when debug is off.
 */
using System.IO;
using VELLAVO.Class;
using Xunit;

namespace LabelEditor.Tests
{
    public class TextsTests
    {
        [Fact]
        public void LanguageFileOverridesInterfaceTextsAndErrors()
        {
            // Declared outside the callback so the instances built while the language file is
            // active can be checked after WithLanguage has reset it.
            SystemStringDefines texts = null;
            ErrDefines errors = null;
            TestFiles.WithLanguage(
                "[systemstringdefines]\r\n 10 = Oui \r\n11=Non\r\n12=\r\n[ControlBar]\r\n10=Yes!\r\n[ErrDefines]\r\n24=No paper\r\n",
                () =>
                {
                    texts = new SystemStringDefines();
                    errors = new ErrDefines();
                });
            // "Yes" takes its text from the ControlBar section, not from the Oui entry.
            Assert.Equal("Yes!", texts.IndexOf("Yes"));
            Assert.Equal("Non", texts.IndexOf("no"));
            // A name the file does not mention keeps its built-in text, and an unknown name comes
            // back as itself.
            Assert.Equal("新秤(M3)", texts.IndexOf("lvM3Label"));
            Assert.Equal("Unknown", texts.IndexOf("Unknown"));
            Assert.Equal("No paper", errors.IndexOf(24));
            // Error codes fall back to the built-in text, and an unknown code gives an empty
            // string.
            Assert.Equal("没有此功能", errors.IndexOf(12));
            Assert.Equal("", errors.IndexOf(999));
            // Built after the reset, this instance shows built-in text again.
            Assert.Equal("是", new SystemStringDefines().IndexOf("Yes", "ControlBar"));
        }

        [Fact]
        public void LogWritesLinesAndHexDumps()
        {
            string file = Path.Combine(TestFiles.Folder(), "scale.log");
            TLog log = new TLog();
            log.setlogfile(file);
            log.addLog("connected");
            // A length of 2 dumps only the first two bytes, as uppercase hex with a space after
            // each.
            log.addLog("recv", new byte[] { 0x0A, 0xFF, 0x01 }, 2);
            log.addLogBuf(new byte[] { 0x0A, 0xFF });
            log.Closefs();
            string[] lines = File.ReadAllLines(file);
            Assert.EndsWith(":connected", lines[0]);
            Assert.EndsWith(":recv 0A FF ", lines[1]);
            // The raw buffer dump is written in lowercase hex without padding.
            Assert.EndsWith(": a ff", lines[3]);
            // Logging and closing again after Closefs must not throw.
            log.addLog("after close");
            log.Closefs();

            string off = Path.Combine(TestFiles.Folder(), "off.log");
            TLog quiet = new TLog();
            quiet.debug = false;
            quiet.setlogfile(off);
            quiet.addLog("connected");
            Assert.False(File.Exists(off));
        }
    }
}
