/*
 * Zips a single file or a whole folder tree with SharpZipLib, with an optional password, and
 * unzips an archive into a folder. Zip chooses the folder or file path by what exists at the given
 * path. A folder is written recursively as an entry for the folder, then its files, then its
 * subfolders; each file is read whole into memory with its CRC computed first. UnZip recreates
 * entries under the target folder, skips any whose full path falls outside it, and copies data in
 * 2048-byte blocks.
 */
using System;
using System.IO;



// Zip压缩类
using ICSharpCode.SharpZipLib.Zip;
// Crc32校验类
using ICSharpCode.SharpZipLib.Checksum;

namespace VELLAVO.Class.SharpZipLib
{
    public class ZipClass
    {
        /// <summary>
        /// Writes an entry for the folder itself, then one entry per file, with size, time and CRC
        /// set before PutNextEntry. The top call passes an empty parent, so a folder C:\data
        /// holding a.txt gives the entries data/ and data/a.txt.
        /// </summary>
        private static bool ZipFileDictory(string FolderToZip, ZipOutputStream s, string ParentFolderName)
        {
            bool Result = true;
            FileStream fs = null;
            // 创建当前文件夹
            ZipEntry ZipEntry = null;
            try
            {
                ZipEntry = new ZipEntry(Path.Combine(ParentFolderName, Path.GetFileName(FolderToZip) + "/"));

                s.PutNextEntry(ZipEntry);
                s.Flush();

                // 先压缩文件，再递归压缩文件夹

                string[] filenames = Directory.GetFiles(FolderToZip);
                Crc32 crc = new Crc32();

                foreach (string file in filenames)
                {
                    fs = File.OpenRead(file);

                    // The whole file is read into one buffer so that its CRC and size are known
                    // before the entry is written. Memory use therefore grows with the largest
                    // file.
                    byte[] buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);

                    ZipEntry = new ZipEntry(Path.Combine(ParentFolderName, Path.GetFileName(FolderToZip) + "/" + Path.GetFileName(file)));

                    ZipEntry.DateTime = DateTime.Now;
                    ZipEntry.Size = fs.Length;

                    fs.Close();

                    crc.Reset();
                    crc.Update(buffer);

                    ZipEntry.Crc = crc.Value;

                    s.PutNextEntry(ZipEntry);

                    s.Write(buffer, 0, buffer.Length);
                }
            }
            catch
            {
                // An error in this folder's files ends its loop and makes the result false, but
                // the subfolders are still visited afterwards. A failing subfolder returns false
                // at once and skips the remaining siblings.
                Result = false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
                if (ZipEntry != null)
                {
                    ZipEntry = null;
                }

                GC.Collect();
                GC.Collect(1);
            }

            string[] folders = Directory.GetDirectories(FolderToZip);
            foreach (string folder in folders)
                if (!ZipFileDictory(folder, s, Path.Combine(ParentFolderName, Path.GetFileName(FolderToZip))))
                    return false;

            return Result;
        }

        /** <summary>
        /// 压缩文件夹
        /// </summary>
        /// <param name="FolderToZip">压缩文件夹</param>
        /// <param name="ZipedFile">压缩后的文件名称</param>
        /// <param name="Password">压缩密码，不加密时留空</param>
        /// <returns></returns>* */
        private static bool ZipFileDictory(string FolderToZip, string ZipedFile, string Password)
        {
            // A missing folder returns false without creating the archive. Otherwise ZipedFile is
            // created or overwritten, and the finally block finishes and closes the stream even
            // when the recursion throws.
            if (!Directory.Exists(FolderToZip))
                return false;

            ZipOutputStream ZipStream = new ZipOutputStream(File.Create(ZipedFile));
            // Level 6 on SharpZipLib's 0 to 9 scale, applied to every entry in this archive.
            ZipStream.SetLevel(6);
            ZipStream.Password = Password;         // 如果密码为空或null则密码为空，否则密码改为参数值。
            bool res;
            try
            {
                res = ZipFileDictory(FolderToZip, ZipStream, "");
            }
            finally
            {
                ZipStream.Finish();
                ZipStream.Close();
            }

            return res;
        }

        /** <summary>
        /// 压缩单个文件
        /// </summary>
        /// <param name="FileToZip">要压缩的文件全名</param>
        /// <param name="ZipedFile">压缩后的文件名</param>
        /// <param name="Password">压缩密码，不加密时留空</param>* */
        private static bool ZipFile(string FileToZip, string ZipedFile, string Password)
        {
            //如果文件没有找到，则报错
            if (!File.Exists(FileToZip))
            {
                throw new FileNotFoundException("指定要压缩的文件: " + FileToZip + " 不存在!");
            }

            // The source is read fully and closed before the same variable is reused for the
            // archive, so only one file stream is open at a time. The entry name is the bare file
            // name, without folders. Errors after the existence check return false, while a
            // missing source throws instead.
            FileStream ZipFile = null;
            ZipOutputStream ZipStream = null;
            ZipEntry ZipEntry = null;
            bool res = true;
            try
            {

                ZipFile = File.OpenRead(FileToZip);
                byte[] buffer = new byte[ZipFile.Length];
                ZipFile.Read(buffer, 0, buffer.Length);
                ZipFile.Close();

                ZipFile = File.Create(ZipedFile);

                ZipStream = new ZipOutputStream(ZipFile);
                ZipStream.Password=Password;
                ZipEntry = new ZipEntry(Path.GetFileName(FileToZip));
                ZipStream.PutNextEntry(ZipEntry);
                ZipStream.SetLevel(6);

                ZipStream.Write(buffer, 0, buffer.Length);
            }
            catch
            {
                res = false;
            }
            finally
            {
                if (ZipEntry != null)
                {
                    ZipEntry = null;
                }
                if (ZipStream != null)
                {
                    ZipStream.Finish();
                    ZipStream.Close();
                }
                if (ZipFile != null)
                {
                    ZipFile.Close();
                    ZipFile = null;
                }

                GC.Collect();
                GC.Collect(1);
            }
            return res;
        }


        /** <summary>
        /// 主调函数，完成压缩目录或文件
        /// </summary>
        /// <param name="FileToZip">待压缩的文件或文件夹名</param>
        /// <param name="ZipedFile">压缩后的文件名</param>
        /// <param name="Password">压缩密码，不加密时留空</param>
        /// <returns></returns>* */
        public static bool Zip(string FileToZip, string ZipedFile,  string Password)
        {
            //如果文件或文件夹不存在，则返回失败
            if (Directory.Exists(FileToZip))//压缩文件夹
            {
                // The folder test comes first; a path that is neither a folder nor a file returns
                // false without throwing.
                return ZipFileDictory(FileToZip, ZipedFile, Password);
            }
            else if (File.Exists(FileToZip))
            {
                return ZipFile(FileToZip, ZipedFile, Password);
            }
            else
            {
                return false;
            }
        }
    }
















    /// <summary>
    /// 解压zip文件
    /// </summary>
    public class UnZipClass
    {
        /// <summary>
        /// 解压一个 zip 文件
        /// </summary>
        /// <param name="FileToUpZip">要解压的 zip 文件全名,包括路径</param>
        /// <param name="ZipedFolder">解压后的文件存放位置</param>
        /// <param name="Password">解压密码，当ZIP文件未加密时,可以为空</param>
        public static void UnZip(string FileToUpZip ,string ZipedFolder, string Password)
        {
            //如果要解压的文件不存在，则退出
            if (!File.Exists(FileToUpZip))
                return;

            //判断目标文件夹是否存在，如果不存在则进行创建
            if (!Directory.Exists(ZipedFolder))
            {
                // The target folder is created before the archive is opened, so it exists even
                // when the archive holds no entries. A missing archive returns before this without
                // any error.
                Directory.CreateDirectory(ZipedFolder);
            }

            // The full target path with a trailing separator is the prefix every entry must start
            // with. The separator keeps a sibling such as C:\out2\x from matching C:\out.
            string rootFolder = Path.GetFullPath(ZipedFolder);
            if (!rootFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                rootFolder += Path.DirectorySeparatorChar;
            }

            ZipInputStream s = null;
            // 读取压缩文件(zip文件)，准备解压缩
            ZipEntry theEntry = null;
            string fileName;
            FileStream streamWriter = null;
            try
            {
                s = new ZipInputStream(File.OpenRead(FileToUpZip));
                s.Password = Password; //Zip压缩文件密码
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    // Entries with an empty name are skipped. Each name is joined to the target
                    // folder, and names ending in a slash become folders with nothing read from
                    // them.
                    if (theEntry.Name != String.Empty)
                    {
                        fileName = Path.Combine(ZipedFolder, theEntry.Name);

                        //只解压到目标文件夹之内
                        if (!Path.GetFullPath(fileName).StartsWith(rootFolder, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        ///判断文件路径是否是文件夹
                        if (fileName.EndsWith("/") || fileName.EndsWith("\\")) //文件夹
                        {
                            Directory.CreateDirectory(fileName);
                            continue;
                        }
                        //缓冲区大小
                        int size = 2048;

                        //写入文件
                        Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                        // Parent folders are created first, since a file entry may come before its
                        // folder entry. An existing file of the same name is overwritten. Read
                        // returns 0 at the end of the current entry, which ends the copy loop.
                        using (streamWriter = File.Create(fileName))
                        {
                            byte[] data = new byte[size];
                            while (true)
                            {
                                size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // The using block has already closed streamWriter. This block chiefly closes the
                // archive stream, including when an exception leaves the loop.
                if (streamWriter != null)
                {
                    streamWriter.Close();
                    streamWriter = null;
                }
                if (theEntry != null)
                {
                    theEntry = null;
                }
                if (s != null)
                {
                    s.Close();
                    s = null;
                }
                GC.Collect();
                GC.Collect(1);

            }
        }

    }

}
