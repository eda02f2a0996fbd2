using System;
using System.Drawing;

namespace CloudFax.Quamevel.Welladex.Component
{
    /// <summary>
    /// 로그인 비밀번호 입력 상자. Text set through "text" is a grey guide text; "text" reads ""
    /// while the guide is shown. Focus clears the guide and masks what is typed.
    /// </summary>
    public class login_pw_tbox : login_id_tbox
    {
        public override string text
        {
            get { return base.text; }
            set
            {
                base.text = value;
                this.textBox1.PasswordChar = '\0';
            }
        }

        protected override void textBox1_Enter(object sender, EventArgs e)
        {
            bool blnGuide = this.textBox1.ForeColor == Color.Gray;
            base.textBox1_Enter(sender, e);
            // 입력 값 가리기
            if (blnGuide) { this.textBox1.PasswordChar = '*'; }
        }
    }
}
