namespace CloudFax.Quamevel.Welladex.Component
{
    partial class tradelist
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
            this.lv_Trade = new System.Windows.Forms.ListView();
            this.FaxNo = new System.Windows.Forms.ColumnHeader();
            this.ComName = new System.Windows.Forms.ColumnHeader();
            this.UserName = new System.Windows.Forms.ColumnHeader();
            this.MobileNo = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // lv_Trade
            // 
            this.lv_Trade.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.lv_Trade.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_Trade.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FaxNo,
            this.ComName,
            this.UserName,
            this.MobileNo});
            this.lv_Trade.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lv_Trade.FullRowSelect = true;
            this.lv_Trade.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_Trade.Location = new System.Drawing.Point(1, 1);
            this.lv_Trade.MultiSelect = false;
            this.lv_Trade.Name = "lv_Trade";
            this.lv_Trade.OwnerDraw = true;
            this.lv_Trade.Size = new System.Drawing.Size(444, 280);
            this.lv_Trade.SmallImageList = this.imageList1;
            this.lv_Trade.TabIndex = 2;
            this.lv_Trade.UseCompatibleStateImageBehavior = false;
            this.lv_Trade.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_Trade_DrawColumnHeader);
            this.lv_Trade.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_Trade_DrawSubItem);
            this.lv_Trade.ItemActivate += new System.EventHandler(this.lv_Trade_ItemActivate);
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
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tradelist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lv_Trade);
            this.Name = "tradelist";
            this.Size = new System.Drawing.Size(444, 280);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.tradelist_Paint);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.ListView lv_Trade;
        private System.Windows.Forms.ColumnHeader FaxNo;
        private System.Windows.Forms.ColumnHeader ComName;
        private System.Windows.Forms.ColumnHeader UserName;
        private System.Windows.Forms.ColumnHeader MobileNo;
        private System.Windows.Forms.ImageList imageList1;
    }
}
