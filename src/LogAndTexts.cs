/*
 * Provides a timestamped text logger that writes under a Log folder beside the executable, and two
 * lookup lists that map keys to display captions: interface strings, and error codes numbered 1–27
 * plus 1001. TLog opens its file lazily: a write finds no open stream, calls setlogfile(""), and
 * gets a file named from the current time. Closefs clears the open flag, so the next write opens a
 * file again. Each list constructor adds built-in Chinese defaults and then overwrites captions
 * with non-empty values from the language ini file. Lookups scan the list in order and return the
 * first match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace  VELLAVO.Class
{
    public class TLog
    {
        /// <summary>
        /// Path of the file opened last, either the caller's name or one built by GetLogPath.
        /// </summary>
        private string logfilename;
        private FileStream fs;
        private StreamWriter sw;
        /// <summary>
        /// Relative until the constructor prefixes the startup path; GetLogPath relies on it being
        /// absolute by then.
        /// </summary>
        private string logpath="\\Log";
        /// <summary>
        /// True only after fs and sw were both created; every write checks it before touching the
        /// streams, which are null otherwise.
        /// </summary>
        private bool m_ok = false;
        /// <summary>
        /// Gates only the opening of a file: switching it off while a file is open does not stop
        /// writes to that file.
        /// </summary>
        private bool m_debug = true;
        public TLog()
        {
            logpath = Application.StartupPath + logpath;
            if (!System.IO.Directory.Exists(logpath))
                System.IO.Directory.CreateDirectory(logpath);
        }
        ~TLog()
        {
            Closefs();
        }
        public bool debug { set { m_debug = value; } get { return m_debug; } }
         private string GetLogPath()
        {
            // Builds the name from hour, minute and millisecond, each zero-padded; at 09:05 and 7
            // ms this gives Log0905007.log. The name carries no date or seconds, so it can repeat;
            // OpenOrCreate then reopens the existing file.
            return logpath + "\\" + "Log" + string.Format("{0,2:00}", DateTime.Now.Hour) + string.Format("{0,2:00}", DateTime.Now.Minute)+ string.Format("{0,3:000}", DateTime.Now.Millisecond) + ".log"; 
        }
        public void setlogfile(string filename)
        {
            // With debug off nothing is opened and m_ok keeps its value, so the writes that called
            // this return without logging.
            if (!m_debug)
                return;
            // Releases any current stream before opening another, so one instance never holds two
            // handles.
            Closefs();
            try
            {
                // A null name throws here inside the try, so it ends as a failed open, not an
                // exception to the caller.
                if (filename.Trim() != "")
                {
                    this.logfilename = filename;
                }
                else
                {
                    this.logfilename = GetLogPath();
                }
                // OpenOrCreate keeps existing content and starts at position 0, which is why both
                // writers seek to the end first.
                fs = new FileStream(this.logfilename, FileMode.OpenOrCreate);
                sw = new StreamWriter(fs);
                m_ok = true;
            }
            catch
            {
                // Any failure, such as a bad path or a denied access, leaves m_ok false; the next
                // write retries with a generated name.
                m_ok = false; 
            }
        }
        public void addLog(string msg)
        {
            if (!m_ok)
                setlogfile("");
            if (!m_ok)
                return;
            // The seek sits outside the try; because every write flushes, the writer holds no
            // unflushed data when the position moves.
            fs.Seek(0, SeekOrigin.End);// Set the stream position to the end of the file.
            try
            {
                // The prefix uses the current culture's long date and short time, so its form
                // depends on the machine's regional settings.
                msg = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToShortTimeString() + ":" + msg;
                sw.WriteLine(msg);
                // Flushing after each line puts the text on disk even if Closefs is never reached.
                sw.Flush();// Update the underlying file. 
            }
            catch
            {
            }
        }
        /// <summary>
        /// Renders each byte as lowercase hex without padding, each preceded by a space, e.g.
        /// {0x0A, 0xFF} gives " a ff", then logs it through addLog with its date prefix.
        /// </summary>
        public void addLogBuf(byte[] buf)
        {
            string tmp = "";
            for (int i = 0; i < buf.Length; i++)
            {
                tmp = tmp + " " + Convert.ToString(buf[i], 16) ;
            }
            addLog(tmp);
        }
        /// <summary>
        /// Logs only the first datalen bytes as two-digit uppercase hex. A null buffer, or a
        /// datalen larger than the buffer, throws inside the try, so the whole line is silently
        /// dropped.
        /// </summary>
        public void addLog(string msg, byte [] buf,int datalen)
        {
            if (!m_ok)setlogfile ("");
            if (!m_ok)
                return;
            fs.Seek(0, SeekOrigin.End);// Set the stream position to the end of the file.
            try
            {
                string hexstr = "";
                for (int i = 0; i < datalen; i++)
                    hexstr = hexstr + buf[i].ToString("X2") + " ";
                // Compact time with no separators: 14:03:09.045 becomes 140309045. This differs
                // from addLog's date and time prefix.
                string timestr = string.Format("{0,2:00}", DateTime.Now.Hour) + string.Format("{0,2:00}", DateTime.Now.Minute) + string.Format("{0,2:00}", DateTime.Now.Second) + string.Format("{0,3:000}", DateTime.Now.Millisecond);
                // WriteLine adds its own line break after the explicit "\r\n", so each entry is
                // followed by an empty line.
                sw.WriteLine(timestr+":"+msg+" "+hexstr+"\r\n");
                sw.Flush();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Closes only when open succeeded; fs is null otherwise. The finalizer also calls this.
        /// The next write opens a log file again.
        /// </summary>
        public void Closefs()
        {
            if (m_ok)
                fs.Close();
            m_ok = false;
        }
    }

    /// <summary>
    /// One string entry: Id is the key read from the ini file, FieldName is the key callers look up
    /// by, and Caption is the text returned.
    /// </summary>
    public class SystemStringDefine
    {
        private string id = "0";
        private string caption = "";
        private string fieldname = "";
        public String Id
        {
            set { id = value; }
            get { return id; }
        }
        public String Caption
        {
            set { caption = value; }
            get { return caption; }
        }
        public String FieldName
        {
            set { fieldname = value; }
            get { return fieldname; }
        }
    }
    public class SystemStringDefines : List<SystemStringDefine>
    {
        /// <summary>
        /// Converts numeric ids to strings, so numeric keys and control-name keys share one key
        /// form in the ini file.
        /// </summary>
        public void AddDefine(int id, string caption, string fieldname)
        {
            AddDefine(id.ToString(), caption, fieldname);
        }
        public void AddDefine(string id, string caption,string fieldname)
        {
            SystemStringDefine r = new SystemStringDefine();
            r.Id = id;
            r.Caption = caption;
            r.FieldName = fieldname;
            this.Add(r);
        }
        /// <summary>
        /// Returns a caption, not a position. The match ignores case via ToUpper, and the first
        /// match wins. An unknown key is returned unchanged: IndexOf("ok") gives the caption of
        /// entry 0, while IndexOf("Foo") gives "Foo". A null argument throws.
        /// </summary>
        public string IndexOf(string fieldname)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].FieldName.ToUpper() == fieldname.ToUpper())
                {
                    return this[i].Caption;
                }
            }
            return fieldname;
        }
        /// <summary>
        /// The section argument is ignored; this behaves exactly like the one-argument form.
        /// </summary>
        public string IndexOf(string fieldname,string section)
        {
            return IndexOf(fieldname);
        }
        /// <summary>
        /// Opens the ini file named by Pub.CurrentlyLanguage and looks up each entry by its Id in
        /// the given section. Only values that are non-empty after trimming replace the caption,
        /// and the untrimmed value is stored.
        /// </summary>
        private void LoadLanguage(string section)
        {
            inifiles inifile = new inifiles(Pub.CurrentlyLanguage);
            for (int i = 0; i < this.Count; i++)
            {
                SystemStringDefine fd = this[i];
                string tmp = inifile.IniReadValue(section, fd.Id.ToString(), "");
                if (tmp.Trim() != "")
                {
                    fd.Caption = tmp;
                }
            }
        }
        /// <summary>
        /// Appends rather than replaces, so a second call adds duplicate entries; IndexOf would
        /// keep returning the first copy.
        /// </summary>
        public void LoadPLUorLab()
        {
            AddDefine(0,"成功","OK");
            AddDefine(1,"失败","Fail");
            AddDefine(2,"同步","Sync");
            AddDefine(3,"退出","exit");
            AddDefine(4,"任务进行中...","tasking");
            AddDefine(5,"正在删除单品数据...","Delete plu data...");
            AddDefine(6,"正在下载程序...","Download programme...");
            AddDefine(7,"测试通讯...","Ping...");
            AddDefine(8,"导入","Import");
            AddDefine(9,"正在导入单品数据...","Import plu data...");
            AddDefine(10,"是","Yes");
            AddDefine(11,"否","No");
            AddDefine(12,"新秤(M3)","lvM3Label");
            AddDefine(13,"旧秤(3.3V,5V)","lvOLDLabel");
            AddDefine(14,"0度","Eddy0");
            AddDefine(15,"90度","Eddy90");
            AddDefine(16,"180度","Eddy180");
            AddDefine(17,"270度","Eddy270");
            AddDefine(18,"默认","doNULL");
            AddDefine(19,"设计模式","doDesign");
            AddDefine(20,"左对齐","hoLeft");
            AddDefine(21,"居中","hoCenter");
            AddDefine(22,"右对齐","hoRight");
            AddDefine(23,"按坐标对齐","hoCoordinate");
            AddDefine(24,"上对齐","hoTop");
            AddDefine(25,"下对齐","hoBottom");
            AddDefine(26,"默认","foNULL");
            AddDefine(27,"边框","foLine");
            AddDefine(28,"柜形","Rectangle");
            AddDefine(29,"椭圆形","Ellipse");
          
            // Captions may repeat across entries, as 18 and 26 do; only FieldName is used to find
            // an entry.
            AddDefine(30,"黙认","None");
            AddDefine(31,"填充","Fill");
            AddDefine(32,"请选择设备?","SelectDevice");
            AddDefine(33,"登陆失败","Loginfail");
            AddDefine(34,"密码错误","passwordfail");
            AddDefine(35,"密码修改成功","changepasswordok");
            AddDefine(36,"密码修改失败","changepasswordfail");
            AddDefine(37,"重新程序才能生效?","resetapp");
            AddDefine(38,"宽","WidthInt");
            AddDefine(39,"窄","NarrowInt");
            AddDefine(40,"数字","Monthformat1");
            AddDefine(41,"两位英文","Monthformat2");
            AddDefine(42,"三位英文","Monthformat3");
            AddDefine(43,"四位英文","Monthformat4");
            AddDefine(44,"不分隔","tstoNULL");
            AddDefine(45,"每4位分隔","tsto4C");
            AddDefine(46,"每5位分隔","tsto5C");
            AddDefine(47,"每6位分隔","tsto6C");
            AddDefine(48,"4-6-分隔","tsto4_6_C");
            AddDefine(49,"粗体","fpbBold");
            AddDefine(50,"细体","fpbNormal");
            AddDefine(51,"正常","fprNormal");
            AddDefine(52,"反白","fprReverse");
            AddDefine(53,"固定高度","fhFixHeight");
            AddDefine(54,"动态高度","fhUnFixHeight");
            AddDefine(55,"高度不能大于140mm","MaxHeight");
            AddDefine(56,"宽度不能大于56mm","MaxWidth");
            AddDefine(57,"向上","Top");
            AddDefine(58,"向右","Right");
            AddDefine(59,"向下","Bottom");
            AddDefine(60,"向左","Left");
            AddDefine(61,"默认条码","DefaultBarcode");
            AddDefine(62,"EAN13","EAN13");
            AddDefine(63,"二维码","PlanarCode");            
            AddDefine(64,"128码","EAN128");
            AddDefine(65,"EN8","EN8");
            AddDefine(66,"交差25码","INT25");

            AddDefine(67,"条码高度","BarcodeHeight");

            AddDefine(68,"条码高度0","barcode_height0");
            AddDefine(69,"条码高度1","barcode_height1");
            AddDefine(70,"条码高度2","barcode_height2");
            AddDefine(71,"条码高度3","barcode_height3");
            AddDefine(72,"条码高度4","barcode_height4");
            AddDefine(73,"条码高度5","barcode_height5");
            AddDefine( 74,"条码高度6","barcode_height6");
            AddDefine( 75,"0","line0");
            AddDefine( 76,"1","line1");
            AddDefine(77,"2","line2");
            AddDefine(78,"3","line3");
            AddDefine(79,"0","QRCodeSize0");
            AddDefine(80,"1","QRCodeSize1");
            AddDefine(81,"2","QRCodeSize2");
            AddDefine(82,"3","QRCodeSize3");
            AddDefine(83,"4","QRCodeSize4");
            AddDefine(84,"0","Number0");
            AddDefine(85,"10","Number10");
            AddDefine(86,"2","Number2");
            AddDefine(87,"3","Number3");
            AddDefine(88,"4","Number4");
            AddDefine(89,"5","Number5");
            AddDefine(90,"6","Number6");
            AddDefine(91,"7","Number7");
            AddDefine(92,"8","Number8");
            AddDefine(93,"9","Number9");
            AddDefine(94,"1","Number1");
            AddDefine(95,"11","Number11");
            AddDefine(96,"12","Number12");
            AddDefine(97,"13","Number13");
            AddDefine(98,"14","Number14");
            AddDefine(99,"15","Number15");
            AddDefine(100,"16","Number16");
            AddDefine(101,"17","Number17");
            AddDefine(102,"18","Number18");
            AddDefine(103,"19","Number19");
            AddDefine(104,"20","Number20");
            AddDefine(105,"21","Number21");
            AddDefine(106,"22","Number22");
            AddDefine(107,"23","Number23");
            AddDefine(108,"24","Number24");
            AddDefine(109,"25","Number25");
            AddDefine(110,"26","Number26");
            AddDefine(111,"27","Number27");
            AddDefine(112,"28","Number28");
            AddDefine(113,"29","Number29");
            AddDefine(114,"30","Number30");
            AddDefine(115,"31","Number31");
            AddDefine(116,"32","Number32");
            // Control entries use the control property name as both Id and FieldName, so the ini
            // key is, for example, newbtn.Text.
            AddDefine("newbtn.Text", "新建", "newbtn.Text");
            AddDefine("editbtn.Text", "编辑", "editbtn.Text");
            AddDefine("savebtn.Text", "保存", "savebtn.Text");
            AddDefine("deletebtn.Text", "删除", "deletebtn.Text");
            AddDefine("Cancelbtn.Text", "取消", "Cancelbtn.Text");
            AddDefine("refreshbtn.Text", "刷新", "refreshbtn.Text");
            AddDefine("firstbtn.Text", "第一条", "firstbtn.Text");
            AddDefine("nextbtn.Text", "下一条", "nextbtn.Text");
            AddDefine("previousbtn.Text", "上一条", "previousbtn.Text");
            AddDefine("lastbtn.Text", "最后一条", "lastbtn.Text");
            AddDefine("sendbtn.Text", "发送", "sendbtn.Text");
            AddDefine("closebtn.Text", "关闭", "closebtn.Text");
            AddDefine("openBtn.Text", "打开", "openBtn.Text");
            AddDefine("detectbutton.Text", "检测", "detectbutton.Text");
            AddDefine("SaveAsBtn.Text", "另存为", "SaveAsBtn.Text");
            AddDefine("settingbtn.Text", "设置", "settingbtn.Text");
            AddDefine("searchentrylbl1.Text", "搜索", "searchentrylbl1.Text");
            // The sections are applied in order, so a non-empty ControlBar value for the same Id
            // overwrites the one from SystemStringDefines.
            LoadLanguage("SystemStringDefines");
            LoadLanguage("ControlBar");
        }

        /// <summary>
        /// All loading happens here, so each new instance reads the language file again.
        /// </summary>
        public SystemStringDefines()
        {
            this.LoadPLUorLab();
      }
    }

    /// <summary>
    /// An error code paired with its message text.
    /// </summary>
    public class ErrDefine
    {
        private int id = 0;
        private string caption = "";
        public int Id
        {
            set { id = value; }
            get { return id; }
        }
        public String Caption
        {
            set { caption = value; }
            get { return caption; }
        }
    }
    public class ErrDefines : List<ErrDefine>
    {
        public void AddDefine(int id, string caption)
        {
            ErrDefine r = new ErrDefine();
            r.Id = id;
            r.Caption = caption;
            this.Add(r);
        }
        /// <summary>
        /// Unlike SystemStringDefines.IndexOf, an unknown code yields an empty string, not the key.
        /// </summary>
        public string IndexOf(int id)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Id == id)
                {
                    return this[i].Caption;
                }
            }
            return "";
        }
        /// <summary>
        /// Reads the ErrDefines section, keyed by the code number as text, e.g. key "1001"; empty
        /// or blank values keep the default message.
        /// </summary>
        private void LoadLanguage()
        {
            inifiles inifile = new inifiles(Pub.CurrentlyLanguage);
            for (int i = 0; i < this.Count; i++)
            {
                ErrDefine fd = this[i];
                string tmp = inifile.IniReadValue("ErrDefines",fd.Id.ToString(), "");
                if (tmp.Trim() != "")
                {
                    fd.Caption = tmp;
                }
            }
        }
        public ErrDefines()
        {
            AddDefine(1,"现正要交易模式或未清日报表");
            AddDefine(2,"(错误的程序ERR2)错误的主板号");
            AddDefine(3,"(更新错误ERR3)UPDATE 8K程式的CHECK SUM错误");
            AddDefine(4,"(更新错误ERR4)程序CHECK SUM错误");
            AddDefine(5,"程序下载失败");
            AddDefine(6,"现正要交易模式或现正在关机模式");
            AddDefine(7,"下载的数据长度超过可使用的空间(地址溢出)");
            AddDefine(8,"结构错误");
            AddDefine(9,"波特频错误");
            AddDefine(10,"包号错误");
            AddDefine(11,"记忆体未插入");
            AddDefine(12,"没有此功能");
            AddDefine(13,"HECR 命令错误");
            AddDefine(14,"旧键盘(备注:下载自定义键盘表)");
            AddDefine(15,"错误的头信息标题");
            AddDefine(16,"操作失败(备注:ECR操作上错误)");
            AddDefine(17,"正在打印");
            AddDefine(18,"不是连续同一种数据");
            AddDefine(19,"错误数据");
            AddDefine(20,"时间设定出错");
            AddDefine(21,"日期设定出错");
            AddDefine(22,"写入数据失败");
            AddDefine(23,"没空间");
            AddDefine(24,"没有纸");
            AddDefine(25,"上位机通信随机码不一致");
            AddDefine(26,"标签未取走");
            AddDefine(27,"打印机机盖打开");
            AddDefine(1001,"检查冲突");
            // Runs after every default is added; entries a caller adds later are not translated.
            LoadLanguage();
        }
    }

}
