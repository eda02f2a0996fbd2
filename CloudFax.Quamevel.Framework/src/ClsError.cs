using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CloudFax.Quamevel.Framework
{
    /// <summary>
    /// Writes each caught error to a daily log file under StartupPath\Log.
    /// </summary>
    public class ClsError : IDisposable
    {
        private static readonly object _lock = new object();

        public void ErrorLogFileSave(Exception ex)
        {
            try
            {
                string strDir = Path.Combine(Application.StartupPath, "Log");
                Directory.CreateDirectory(strDir);
                string strFile = Path.Combine(strDir, DateTime.Now.ToString("yyyyMMdd") + ".log");
                lock (_lock)
                {
                    File.AppendAllText(strFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + ex + Environment.NewLine, Encoding.UTF8);
                }
            }
            catch
            {
                // The log is the last resort: a failure to write it is not reported again.
            }
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
