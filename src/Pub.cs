using System.IO;
using System.Windows.Forms;

namespace VELLAVO.Class
{
    /// <summary>
    /// 公共设置: the current language file and the interface texts
    /// </summary>
    public static class Pub
    {
        //当前语言文件, empty keeps the built-in texts
        private static string currentlyLanguage = "";
        private static int currentlyLanguageId = 0;
        private static SystemStringDefines systemstringdefine = null;

        public static string CurrentlyLanguage
        {
            get { return currentlyLanguage; }
            set { currentlyLanguage = value; }
        }

        public static int CurrentlyLanguageId
        {
            get { return currentlyLanguageId; }
            set { currentlyLanguageId = value; }
        }

        /// <summary>
        /// Made on first use, so a language file set before then is read.
        /// </summary>
        public static SystemStringDefines systemstringdefine1
        {
            get
            {
                if (systemstringdefine == null)
                {
                    systemstringdefine = new SystemStringDefines();
                }
                return systemstringdefine;
            }
        }

        /// <summary>
        /// Returns the path of filename in folder under the program's folder, making the folder
        /// when it is missing.
        /// </summary>
        public static string engendertmpfile(string folder, string filename)
        {
            string path = Path.Combine(Application.StartupPath, folder);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return Path.Combine(path, filename);
        }
    }
}
