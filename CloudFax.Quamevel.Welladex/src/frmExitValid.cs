using System;

using CloudFax.Quamevel.Framework;

namespace CloudFax.Quamevel.Welladex
{
    /// <summary>
    /// 프로그램 종료 확인 팝업. 확인 ends the program through MainForm.Exit.
    /// </summary>
    public class frmExitValid : frmQuestionValid
    {
        private MainForm _form;

        public frmExitValid(MainForm form, string strQuestionText)
            : base(strQuestionText)
        {
            this._form = form;
        }

        protected override void btn_Confirm_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
                this._form.Exit();
            }
            catch (Exception ex)
            {
                using (ClsError clsError = new ClsError()) { clsError.ErrorLogFileSave(ex); }
            }
        }
    }
}
