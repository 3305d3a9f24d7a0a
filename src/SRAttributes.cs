using System.ComponentModel;

namespace VELLAVO.Class
{
    /// <summary>
    /// Display name read from section SR of the current language file, else the key itself.
    /// </summary>
    public class SRDisplayNameAttribute : DisplayNameAttribute
    {
        public SRDisplayNameAttribute(string key)
            : base(new inifiles(Pub.CurrentlyLanguage).IniReadValue("SR", key, key))
        {
        }
    }

    /// <summary>
    /// Description read from section SR of the current language file, else the key itself.
    /// </summary>
    public class SRDescriptionAttribute : DescriptionAttribute
    {
        public SRDescriptionAttribute(string key)
            : base(new inifiles(Pub.CurrentlyLanguage).IniReadValue("SR", key, key))
        {
        }
    }
}
