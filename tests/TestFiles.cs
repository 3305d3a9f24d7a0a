using System;
using System.IO;
using VELLAVO.Class;
using Xunit;

// Tests share Pub's language settings and ini/label.ini
[assembly: Xunit.v3.Parallelization(Mode = Xunit.Sdk.ParallelMode.None)]

namespace LabelEditor.Tests
{
    static class TestFiles
    {
        public static string Folder()
        {
            string path = Path.Combine(Path.GetTempPath(), "LabelEditorTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static string Write(string text)
        {
            string path = Path.Combine(Folder(), "file.ini");
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Runs action with text as the current language file, then goes back to the built-in texts.
        /// </summary>
        public static void WithLanguage(string text, Action action)
        {
            Pub.CurrentlyLanguage = Write(text);
            try
            {
                action();
            }
            finally
            {
                Pub.CurrentlyLanguage = "";
            }
        }
    }
}
