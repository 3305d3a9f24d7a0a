/*
 * Checks the compression helpers. FileZip gzips one file next to itself and unpacks it into the
 * temp folder under Application.StartupPath. ZipClass packs a folder or a single file, with an
 * optional password, and returns false without writing an archive when the source is missing.
 * UnZipClass extracts an archive under a target folder. It recreates the packed folder's own name,
 * and it skips entries whose path would land outside the target.
 */
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using VELLAVO.Class;
using VELLAVO.Class.SharpZipLib;
using Xunit;

namespace LabelEditor.Tests
{
    public class ZipTests
    {
        [Fact]
        public void GzipPacksAFileAndUnpacksItIntoTheTempFolder()
        {
            string file = Path.Combine(TestFiles.Folder(), "label.lab");
            byte[] data = new byte[5000];
            // A fixed seed gives the same 5000 bytes on every run, so the round trip is compared
            // against known data.
            new System.Random(1).NextBytes(data);
            File.WriteAllBytes(file, data);

            FileZip zip = new FileZip();
            Assert.True(zip.Zip(file));
            Assert.Equal(file + ".gz", zip.FileName);
            // A file that already ends in .gz is refused.
            Assert.False(new FileZip().Zip(zip.FileName));

            FileZip unzip = new FileZip();
            Assert.True(unzip.UnZip(zip.FileName));
            // The unpacked file keeps the .gz name but holds the original bytes.
            Assert.Equal(Path.Combine(Application.StartupPath, "temp", "label.lab.gz"), unzip.FileName);
            Assert.Equal(data, File.ReadAllBytes(unzip.FileName));
        }

        [Fact]
        public void ZipsAFolderWithAPasswordAndUnzipsIt()
        {
            string root = TestFiles.Folder();
            string folder = Path.Combine(root, "labels");
            Directory.CreateDirectory(Path.Combine(folder, "old"));
            File.WriteAllText(Path.Combine(folder, "a.lab"), "first");
            File.WriteAllText(Path.Combine(folder, "old", "b.lab"), "second");
            string archive = Path.Combine(root, "labels.zip");

            // Packing a folder stores its name as the top level, so extraction recreates labels
            // and its old subfolder under the target.
            Assert.True(ZipClass.Zip(folder, archive, "secret"));
            string target = Path.Combine(root, "out");
            UnZipClass.UnZip(archive, target, "secret");
            Assert.Equal("first", File.ReadAllText(Path.Combine(target, "labels", "a.lab")));
            Assert.Equal("second", File.ReadAllText(Path.Combine(target, "labels", "old", "b.lab")));

            // A single file with no password extracts straight into the target folder.
            Assert.True(ZipClass.Zip(Path.Combine(folder, "a.lab"), Path.Combine(root, "a.zip"), null));
            UnZipClass.UnZip(Path.Combine(root, "a.zip"), Path.Combine(root, "single"), null);
            Assert.Equal("first", File.ReadAllText(Path.Combine(root, "single", "a.lab")));

            Assert.False(ZipClass.Zip(Path.Combine(root, "missing"), Path.Combine(root, "m.zip"), null));
            Assert.False(File.Exists(Path.Combine(root, "m.zip")));
        }

        [Fact]
        public void UnZipSkipsEntriesOutsideTheTarget()
        {
            string root = TestFiles.Folder();
            string archive = Path.Combine(root, "bad.zip");
            // Written directly with SharpZipLib, so the archive can hold entry names that climb
            // out of the target with "../".
            using (ZipOutputStream s = new ZipOutputStream(File.Create(archive)))
            {
                foreach (string name in new[] { "../x.txt", "../out2/y.txt", "in.txt", "sub/in.txt" })
                {
                    s.PutNextEntry(new ZipEntry(name));
                    s.Write(new byte[] { 65 }, 0, 1);
                }
            }
            // The out2 folder exists and shares the "out" prefix, so only a real containment check
            // keeps y.txt from being written there.
            Directory.CreateDirectory(Path.Combine(root, "out2"));
            UnZipClass.UnZip(archive, Path.Combine(root, "out"), null);
            Assert.True(File.Exists(Path.Combine(root, "out", "in.txt")));
            Assert.True(File.Exists(Path.Combine(root, "out", "sub", "in.txt")));
            Assert.False(File.Exists(Path.Combine(root, "x.txt")));
            Assert.False(File.Exists(Path.Combine(root, "out2", "y.txt")));
        }
    }
}
