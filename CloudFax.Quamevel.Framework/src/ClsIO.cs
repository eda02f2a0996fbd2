using System;
using System.IO;

namespace CloudFax.Quamevel.Framework
{
    /// <summary>
    /// File and folder helpers.
    /// </summary>
    public class ClsIO : IDisposable
    {
        public void CreateFolder(string strPath)
        {
            if (!Directory.Exists(strPath))
                Directory.CreateDirectory(strPath);
        }

        public bool IsFileExists(string strPath)
        {
            return File.Exists(strPath);
        }

        /// <summary>The file name without folder and extension.</summary>
        public string GetFileTitle(string strPath)
        {
            return Path.GetFileNameWithoutExtension(strPath);
        }

        /// <summary>The extension with its dot (".pdf"), as FileUpload compares it.</summary>
        public string GetFileExt(string strPath)
        {
            return Path.GetExtension(strPath);
        }

        public string GetFileName(string strPath)
        {
            return Path.GetFileName(strPath);
        }

        /// <summary>Deletes dir\file; true when the file is gone afterwards.</summary>
        public bool DeleteFileEx(string strDir, string strFileName)
        {
            try
            {
                string strPath = Path.Combine(strDir, strFileName);
                if (File.Exists(strPath))
                    File.Delete(strPath);
                return !File.Exists(strPath);
            }
            catch (Exception ex)
            {
                using (ClsError objErr = new ClsError())
                {
                    objErr.ErrorLogFileSave(ex);
                }
                return false;
            }
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
