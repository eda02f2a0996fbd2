using System;
using System.Windows.Forms;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 파일 끌어놓기 정보 (대상 창 핸들, 파일 경로)
    /// </summary>
    public class ElevatedDragDropArgs : EventArgs
    {
        public IntPtr HWnd { get; set; }
        public string[] Files { get; set; }
    }

    /// <summary>
    /// Raises ElevatedDragDrop for files dropped on a registered window, using Windows Forms' own
    /// drag and drop on the control behind the handle.
    /// </summary>
    public class FaxDragDropManager
    {
        private static readonly FaxDragDropManager _instance = new FaxDragDropManager();

        public static FaxDragDropManager Instance
        {
            get { return _instance; }
        }

        public event EventHandler<ElevatedDragDropArgs> ElevatedDragDrop;

        private FaxDragDropManager()
        { }

        /// <summary>
        /// 끌어놓기 허용. A handle that is no Windows Forms control is ignored.
        /// </summary>
        public void EnableDragDrop(IntPtr hWnd)
        {
            try
            {
                Control control = Control.FromHandle(hWnd);
                if (control == null)
                {
                    return;
                }

                control.AllowDrop = true;
                control.DragEnter += new DragEventHandler(Control_DragEnter);
                control.DragDrop += new DragEventHandler(Control_DragDrop);
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }

        private void Control_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void Control_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (files == null || ElevatedDragDrop == null)
                {
                    return;
                }

                ElevatedDragDropArgs args = new ElevatedDragDropArgs();
                args.HWnd = ((Control)sender).Handle;
                args.Files = files;
                ElevatedDragDrop(this, args);
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }
    }
}
