/*
 * Compresses a file with GZipStream into a .gz file beside it, or decompresses one into a
 * temporary file named by Pub.engendertmpfile. The output path is recorded in FileName, which the
 * caller reads after Zip or UnZip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace VELLAVO.Class
{
    public class FileZip
    {
        //返回解压文件名，返回空时不成功
        private string filename = "";
        public string FileName
        {
            get { return filename; }
        }

        private  bool Compress(FileInfo fi)
        {
            // FileName is reset before each attempt, so it stays empty when compression is
            // skipped.
            filename = "";
            using (FileStream inFile = fi.OpenRead())
            {
                // Hidden files and files whose extension is already .gz are left alone, and the
                // method returns false. Otherwise the output is the full name plus .gz, so a.txt
                // becomes a.txt.gz, and File.Create replaces any file already at that path.
                if (((File.GetAttributes(fi.FullName) & FileAttributes.Hidden) 
                    != FileAttributes.Hidden ) & (fi.Extension != ".gz"))
                {
 
                    using (FileStream outFile = File.Create(fi.FullName + ".gz"))
                    {

                        using (GZipStream Compress = new GZipStream(outFile,
                            CompressionMode.Compress))
                        {
                            // FileName is set before the copy, so if CopyTo throws it still names
                            // the partly written output.
                            filename = fi.FullName + ".gz";
                            //由于压缩是底层完成的，所以无法体现压缩进度
                            inFile.CopyTo(Compress);
                            return true;
                        }
                    }

                }

            }
            return false;
        }

        private  bool Decompress(FileInfo fi)
        {
            filename = "";
            using (FileStream inFile = fi.OpenRead())
            {
                //获取原始文件名
                // The output path comes from Pub.engendertmpfile with the .gz file's own name. The
                // result always returns true, and data errors throw instead.
                string origName = Pub.engendertmpfile("temp", fi.Name);

                using (FileStream outFile = File.Create(origName))
                {
                    using (GZipStream Decompress = new GZipStream(inFile,
                            CompressionMode.Decompress))
                    {

                        Decompress.CopyTo(outFile);
                        filename = origName;
                        return true;
                    }
                }
            }
        }
        /********对文件压缩**********/
        public bool Zip(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            return Compress(fi);
        }

        //***对文件进行解压***
        public bool UnZip(string filename)
        {
            FileInfo fi = new FileInfo(filename);
            return Decompress(fi);
            
            
        }

        
    }
}
