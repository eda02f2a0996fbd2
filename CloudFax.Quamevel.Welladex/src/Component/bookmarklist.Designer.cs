namespace CloudFax.Quamevel.Welladex.Component
{
    partial class bookmarklist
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
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pn_Bottom = new System.Windows.Forms.Panel();
            this.lbl_BookMark = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_Recent = new System.Windows.Forms.Label();
            this.pn_Top = new System.Windows.Forms.Panel();
            this.lbl_Search = new System.Windows.Forms.Label();
            this.pn_TopBack = new System.Windows.Forms.Panel();
            this.lv_BookMark = new System.Windows.Forms.ListView();
            this.FaxNo = new System.Windows.Forms.ColumnHeader();
            this.ComName = new System.Windows.Forms.ColumnHeader();
            this.UserName = new System.Windows.Forms.ColumnHeader();
            this.MobileNo = new System.Windows.Forms.ColumnHeader();
            this.pn_Bottom.SuspendLayout();
            this.pn_Top.SuspendLayout();
            this.pn_TopBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(1, 20);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pn_Bottom
            // 
            this.pn_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(221)))), ((int)(((byte)(222)))));
            this.pn_Bottom.Controls.Add(this.lbl_BookMark);
            this.pn_Bottom.Controls.Add(this.label2);
            this.pn_Bottom.Controls.Add(this.lbl_Recent);
            this.pn_Bottom.Location = new System.Drawing.Point(1, 130);
            this.pn_Bottom.Name = "pn_Bottom";
            this.pn_Bottom.Size = new System.Drawing.Size(771, 25);
            this.pn_Bottom.TabIndex = 1;
            // 
            // lbl_BookMark
            // 
            this.lbl_BookMark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_BookMark.AutoSize = true;
            this.lbl_BookMark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_BookMark.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_BookMark.Location = new System.Drawing.Point(688, 6);
            this.lbl_BookMark.Name = "lbl_BookMark";
            this.lbl_BookMark.Size = new System.Drawing.Size(77, 12);
            this.lbl_BookMark.TabIndex = 2;
            this.lbl_BookMark.Text = "즐겨찾는번호";
            this.lbl_BookMark.Click += new System.EventHandler(this.lbl_BookMark_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(679, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "|";
            // 
            // lbl_Recent
            // 
            this.lbl_Recent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Recent.AutoSize = true;
            this.lbl_Recent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Recent.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Recent.Location = new System.Drawing.Point(594, 6);
            this.lbl_Recent.Name = "lbl_Recent";
            this.lbl_Recent.Size = new System.Drawing.Size(89, 12);
            this.lbl_Recent.TabIndex = 0;
            this.lbl_Recent.Text = "최근사용한번호";
            this.lbl_Recent.Click += new System.EventHandler(this.lbl_Recent_Click);
            // 
            // pn_Top
            // 
            this.pn_Top.BackColor = System.Drawing.Color.White;
            this.pn_Top.Controls.Add(this.lbl_Search);
            this.pn_Top.Location = new System.Drawing.Point(1, 1);
            this.pn_Top.Name = "pn_Top";
            this.pn_Top.Size = new System.Drawing.Size(771, 29);
            this.pn_Top.TabIndex = 3;
            // 
            // lbl_Search
            // 
            this.lbl_Search.AutoSize = true;
            this.lbl_Search.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Search.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(144)))), ((int)(((byte)(251)))));
            this.lbl_Search.Location = new System.Drawing.Point(13, 9);
            this.lbl_Search.Name = "lbl_Search";
            this.lbl_Search.Size = new System.Drawing.Size(29, 12);
            this.lbl_Search.TabIndex = 3;
            this.lbl_Search.Text = "검색";
            // 
            // pn_TopBack
            // 
            this.pn_TopBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(144)))), ((int)(((byte)(251)))));
            this.pn_TopBack.Controls.Add(this.pn_Top);
            this.pn_TopBack.Location = new System.Drawing.Point(0, 0);
            this.pn_TopBack.Name = "pn_TopBack";
            this.pn_TopBack.Size = new System.Drawing.Size(773, 31);
            this.pn_TopBack.TabIndex = 4;
            // 
            // lv_BookMark
            // 
            this.lv_BookMark.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.lv_BookMark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_BookMark.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FaxNo,
            this.ComName,
            this.UserName,
            this.MobileNo});
            this.lv_BookMark.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lv_BookMark.FullRowSelect = true;
            this.lv_BookMark.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_BookMark.Location = new System.Drawing.Point(1, 30);
            this.lv_BookMark.MultiSelect = false;
            this.lv_BookMark.Name = "lv_BookMark";
            this.lv_BookMark.OwnerDraw = true;
            this.lv_BookMark.Size = new System.Drawing.Size(769, 100);
            this.lv_BookMark.SmallImageList = this.imageList1;
            this.lv_BookMark.TabIndex = 0;
            this.lv_BookMark.UseCompatibleStateImageBehavior = false;
            this.lv_BookMark.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_BookMark_DrawColumnHeader);
            this.lv_BookMark.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_BookMark_DrawSubItem);
            this.lv_BookMark.ItemActivate += new System.EventHandler(this.lv_BookMark_ItemActivate);
            this.lv_BookMark.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_BookMark_MouseClick);
            // 
            // FaxNo
            // 
            this.FaxNo.Text = "팩스번호";
            this.FaxNo.Width = 190;
            // 
            // ComName
            // 
            this.ComName.Text = "회사";
            this.ComName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ComName.Width = 193;
            // 
            // UserName
            // 
            this.UserName.Text = "담당자";
            this.UserName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.UserName.Width = 129;
            // 
            // MobileNo
            // 
            this.MobileNo.Text = "휴대전화번호";
            this.MobileNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MobileNo.Width = 240;
            // 
            // bookmarklist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pn_TopBack);
            this.Controls.Add(this.lv_BookMark);
            this.Controls.Add(this.pn_Bottom);
            this.Name = "bookmarklist";
            this.Size = new System.Drawing.Size(773, 156);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.bookmarklist_Paint);
            this.pn_Bottom.ResumeLayout(false);
            this.pn_Bottom.PerformLayout();
            this.pn_Top.ResumeLayout(false);
            this.pn_Top.PerformLayout();
            this.pn_TopBack.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lbl_BookMark;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbl_Recent;
        private System.Windows.Forms.Label lbl_Search;
        public System.Windows.Forms.Panel pn_Bottom;
        public System.Windows.Forms.Panel pn_Top;
        public System.Windows.Forms.Panel pn_TopBack;
        public System.Windows.Forms.ListView lv_BookMark;
        private System.Windows.Forms.ColumnHeader FaxNo;
        private System.Windows.Forms.ColumnHeader ComName;
        private System.Windows.Forms.ColumnHeader UserName;
        private System.Windows.Forms.ColumnHeader MobileNo;
    }
}
