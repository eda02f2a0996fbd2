namespace CloudFax.Quamevel.Welladex.Component
{
    partial class addresslist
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
            this.lv_Address = new System.Windows.Forms.ListView();
            this.FaxNo = new System.Windows.Forms.ColumnHeader();
            this.ComName = new System.Windows.Forms.ColumnHeader();
            this.UserName = new System.Windows.Forms.ColumnHeader();
            this.MobileNo = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lv_Address
            // 
            this.lv_Address.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.lv_Address.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_Address.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FaxNo,
            this.ComName,
            this.UserName,
            this.MobileNo});
            this.lv_Address.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lv_Address.FullRowSelect = true;
            this.lv_Address.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_Address.Location = new System.Drawing.Point(1, 1);
            this.lv_Address.MultiSelect = false;
            this.lv_Address.Name = "lv_Address";
            this.lv_Address.OwnerDraw = true;
            this.lv_Address.Size = new System.Drawing.Size(417, 100);
            this.lv_Address.SmallImageList = this.imageList1;
            this.lv_Address.TabIndex = 1;
            this.lv_Address.UseCompatibleStateImageBehavior = false;
            this.lv_Address.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_Address_DrawColumnHeader);
            this.lv_Address.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_Address_DrawSubItem);
            this.lv_Address.ItemActivate += new System.EventHandler(this.lv_BookMark_ItemActivate);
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
            // addresslist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lv_Address);
            this.Name = "addresslist";
            this.Size = new System.Drawing.Size(419, 102);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.addresslist_Paint);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.ListView lv_Address;
        private System.Windows.Forms.ColumnHeader FaxNo;
        private System.Windows.Forms.ColumnHeader ComName;
        private System.Windows.Forms.ColumnHeader UserName;
        private System.Windows.Forms.ColumnHeader MobileNo;
    }
}
