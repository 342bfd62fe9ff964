/*
 * Resizes and re-encodes product images on disk with System.Drawing. CompressPicture moves an
 * image larger than 400 pixels on either side into a Temp subfolder beside it, then writes a
 * 200×200 JPEG back at the original path. CompressGoodsImg writes a 200×200 copy to a target path
 * in the format named by imgTag. Both save through SaveAsJPEG or SaveAsFormat, which pass a
 * quality value to the encoder. The thread starters run CompressLocaleImg, whose body is empty,
 * and SetGoodsLocaleImgExe, which returns false.
 */
using FendaRo.Model;
using FendaRo.Services;
using SqlSugar;
using SqlSugar.Extensions;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq.Expressions;
using System.Text;
using System.Threading;
using System.Windows.Forms;


namespace YunPosExchange
{
    class SysGoodsService
    {
        /// <summary>
        /// Qty is passed as the encoder quality, where 100 is the highest JPEG setting; any
        /// exception from Save, including one caused by a missing encoder, gives false.
        /// </summary>
        public static bool SaveAsJPEG(Bitmap bmp, String FileName, Int32 Qty)
        {
            try
            {
                EncoderParameter p;
                EncoderParameters ps;
                ps = new EncoderParameters(1);
                p = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, Qty);
                ps.Param[0] = p;
                bmp.Save(FileName,GetCodecInfo("image/jpeg"), ps);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool SaveAsFormat(Bitmap bmp, System.Drawing.Imaging.ImageFormat format, String FileName, Int32 Qty)
        {
            try
            {
                EncoderParameter p;
                EncoderParameters ps;
                ps = new EncoderParameters(1);
                p = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, Qty);
                ps.Param[0] = p;
                // Finds the encoder by the format's Guid; a format with no matching encoder is
                // saved with the plain overload, which ignores Qty.
                ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == format.Guid);
                if (codec != null) bmp.Save(FileName, codec, ps);
                else bmp.Save(FileName, format);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Linear scan of the installed encoders; returns null when none has that MIME type.
        /// </summary>
        public static ImageCodecInfo GetCodecInfo(String mimeType)
        {
            int i;
            ImageCodecInfo[] ici = ImageCodecInfo.GetImageEncoders();
            for (i = 0; i < ici.Length; i++)
            {
                if (ici[i].MimeType == mimeType) return ici[i];
            }
            return null;
        }

        /// <summary>
        /// True when the width or height exceeds 400, for example 401×300. FromFile runs before the
        /// try, so a file that cannot be loaded throws to the caller. The finally block disposes
        /// the image to release the file lock that GDI+ holds, which CompressPicture needs before
        /// it can move the file.
        /// </summary>
        public static bool IsLargeImage(string sourcePath)
        {
            System.Drawing.Image img = System.Drawing.Image.FromFile(sourcePath);
            try
            {
                int y = img.Width;
                int x = img.Height;
                if (y > 400 || x > 400) return true;
                return false;
            }
            catch (Exception e)
            {
                string m = e.Message;
                return false;
            }
            finally
            {
                img.Dispose();
                img = null;
                GC.Collect();
            }
        }

        public static bool CompressPicture(string sourcePath)
        {
            string prevPath = sourcePath;
            // Images of 400 pixels or less on both sides skip the backup but are still resized to
            // 200×200 in place.
            if (IsLargeImage(sourcePath))
            {
                //压缩之前进行备份
                try
                {
                    //处理备份路径
                    string BackPath = Path.GetDirectoryName(sourcePath) + @"\Temp";
                    string destPath = BackPath + "\\" + Path.GetFileName(sourcePath);
                    string scrPath = prevPath;

                    // An existing backup with the same name is deleted first so Move does not
                    // fail. The original is moved, not copied, so the resize below reads from the
                    // backup and writes a new file at the original path.
                    if (Directory.Exists(BackPath))
                    {
                        File.Delete(destPath);
                        File.Move(scrPath, destPath);
                    }
                    else
                    {
                        Directory.CreateDirectory(BackPath);
                        File.Move(scrPath, destPath);
                    }
                    sourcePath = destPath;
                }
                catch (Exception e)
                {
                    string m = e.Message;
                    return false;
                }
            }

            try
            {
                Bitmap bitmap;
                // The source image is disposed as soon as the resized Bitmap exists, so its file
                // can be overwritten. The fixed 200×200 size ignores the aspect ratio.
                using (System.Drawing.Image img = System.Drawing.Image.FromFile(sourcePath))
                    bitmap = new Bitmap(img, new Size(200, 200));

                bool saved = SaveAsJPEG(bitmap, prevPath, 100);

                bitmap.Dispose();
                GC.Collect();
                return saved;
            }
            catch (Exception e)
            {
                string msg = e.Message;
                return false;
            }

        }

        public static bool CompressGoodsImg(string sourcePath, string targetPath, string imgTag)
        {

            try
            {
                using (System.Drawing.Image img = System.Drawing.Image.FromFile(sourcePath))
                using (Bitmap bitmap = new Bitmap(img, new Size(200, 200)))
                {
                    // imgTag must be exactly jpg, png or jpeg in lower case. Any other tag writes
                    // nothing, and the method returns true whenever loading and resizing succeed,
                    // whatever the save helpers return.
                    if (imgTag == "jpg")
                    {
                        SaveAsJPEG(bitmap, targetPath, 100);
                    }
                    else if (imgTag == "png")
                    {
                        SaveAsFormat(bitmap, System.Drawing.Imaging.ImageFormat.Png, targetPath, 100);
                    }
                    else if (imgTag == "jpeg")
                    {
                        SaveAsFormat(bitmap, System.Drawing.Imaging.ImageFormat.Jpeg, targetPath, 100);
                    }
                }

                GC.Collect();
                return true;
            }
            catch (Exception e)
            {
                string msg = e.Message;
                return false;
            }
        }

        public static void SetCompressLocaleImg()
        {
            // The stack is 512 KB (1024 * 1024 / 2 bytes). Threads are foreground by default, so
            // this one keeps the process alive until it ends.
            Thread thread = new Thread(new ThreadStart(() => CompressLocaleImg()), 1024 * 1024 / 2);
            thread.Name = string.Format("Thread{0}", DateTime.Now.ToString());
            thread.Start();
        }

        /// <summary>
        /// Counts only files at the top level. ext must include the dot and is compared
        /// case-sensitively, so .jpg matches a.jpg but not a.JPG; a missing folder gives 0.
        /// </summary>
        public static int GetFileCount(string path, string ext)
        {
            int fileCount = 0;
            if (!Directory.Exists(path)) return fileCount;

            DirectoryInfo di = new DirectoryInfo(path);
            foreach (FileInfo subFile in di.GetFiles())
            {
                if (Path.GetExtension(subFile.Name) == ext)
                {
                    fileCount = fileCount + 1;
                }
            }

            return fileCount;
        }

        public static void SetCompressGoodsImg()
        {
            try
            {
            }
            catch
            {

            }
        }
        public static void CompressLocaleImg()
        {
        }

        public static void CompressGoodsImg()
        {
        }


        public static void SetGoodsLocaleImg()
        {
            // Runs SetGoodsLocaleImgExe on a new foreground thread with a 512 KB stack and
            // discards its result.
            Thread thread = new Thread(new ThreadStart(() => SetGoodsLocaleImgExe()), 1024 * 1024 / 2);
            thread.Name = string.Format("Thread{0}", DateTime.Now.ToString());
            thread.Start();
        }


        public static bool SetGoodsLocaleImgExe()
        {
            bool flagResult = false;


            return flagResult;
        }

    }
}
