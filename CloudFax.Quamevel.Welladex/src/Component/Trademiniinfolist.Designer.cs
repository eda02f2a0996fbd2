namespace CloudFax.Quamevel.Welladex.Component
{
    partial class trademiniInfolist
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pn_FaxNoList = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkAll.Location = new System.Drawing.Point(10, 10);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(192, 16);
            this.chkAll.TabIndex = 0;
            this.chkAll.Text = "보낼 팩스번호를 선택해주세요.";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chkAll_MouseClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panel1.Controls.Add(this.chkAll);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(442, 34);
            this.panel1.TabIndex = 1;
            // 
            // pn_FaxNoList
            // 
            this.pn_FaxNoList.BackColor = System.Drawing.Color.White;
            this.pn_FaxNoList.Location = new System.Drawing.Point(1, 37);
            this.pn_FaxNoList.Name = "pn_FaxNoList";
            this.pn_FaxNoList.Size = new System.Drawing.Size(442, 108);
            this.pn_FaxNoList.TabIndex = 2;
            // 
            // trademiniInfolist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pn_FaxNoList);
            this.Controls.Add(this.panel1);
            this.Name = "trademiniInfolist";
            this.Size = new System.Drawing.Size(444, 146);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.trademiniInfolist_Paint);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pn_FaxNoList;
    }
}
