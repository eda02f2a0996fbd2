namespace CloudFax.Quamevel.Welladex.Component
{
    partial class combobox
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            ""}, -1);
            this.lbl_DisplayText = new System.Windows.Forms.Label();
            this.pn_Display = new System.Windows.Forms.Panel();
            this.pn_Bottom = new System.Windows.Forms.Panel();
            this.pn_DropDownList = new System.Windows.Forms.Panel();
            this.lv_Items = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pb_Watch = new System.Windows.Forms.PictureBox();
            this.pb_Arrow = new System.Windows.Forms.PictureBox();
            this.pn_Display.SuspendLayout();
            this.pn_DropDownList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Watch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Arrow)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_DisplayText
            // 
            this.lbl_DisplayText.AutoSize = true;
            this.lbl_DisplayText.Location = new System.Drawing.Point(6, 5);
            this.lbl_DisplayText.Name = "lbl_DisplayText";
            this.lbl_DisplayText.Size = new System.Drawing.Size(38, 12);
            this.lbl_DisplayText.TabIndex = 0;
            this.lbl_DisplayText.Text = "label1";
            this.lbl_DisplayText.Click += new System.EventHandler(this.lbl_DisplayText_Click);
            // 
            // pn_Display
            // 
            this.pn_Display.BackColor = System.Drawing.Color.White;
            this.pn_Display.Controls.Add(this.pb_Watch);
            this.pn_Display.Controls.Add(this.pn_Bottom);
            this.pn_Display.Controls.Add(this.pb_Arrow);
            this.pn_Display.Controls.Add(this.lbl_DisplayText);
            this.pn_Display.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_Display.Location = new System.Drawing.Point(0, 0);
            this.pn_Display.Name = "pn_Display";
            this.pn_Display.Size = new System.Drawing.Size(78, 24);
            this.pn_Display.TabIndex = 1;
            this.pn_Display.Click += new System.EventHandler(this.pn_Display_Click);
            this.pn_Display.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_Display_Paint);
            // 
            // pn_Bottom
            // 
            this.pn_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.pn_Bottom.Location = new System.Drawing.Point(0, 23);
            this.pn_Bottom.Name = "pn_Bottom";
            this.pn_Bottom.Size = new System.Drawing.Size(78, 1);
            this.pn_Bottom.TabIndex = 3;
            this.pn_Bottom.Visible = false;
            // 
            // pn_DropDownList
            // 
            this.pn_DropDownList.BackColor = System.Drawing.Color.White;
            this.pn_DropDownList.Controls.Add(this.lv_Items);
            this.pn_DropDownList.Location = new System.Drawing.Point(0, 24);
            this.pn_DropDownList.Name = "pn_DropDownList";
            this.pn_DropDownList.Size = new System.Drawing.Size(78, 347);
            this.pn_DropDownList.TabIndex = 2;
            this.pn_DropDownList.Visible = false;
            this.pn_DropDownList.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_DropDownList_Paint);
            // 
            // lv_Items
            // 
            this.lv_Items.FullRowSelect = true;
            this.lv_Items.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5});
            this.lv_Items.Location = new System.Drawing.Point(0, 0);
            this.lv_Items.MultiSelect = false;
            this.lv_Items.Name = "lv_Items";
            this.lv_Items.Size = new System.Drawing.Size(78, 347);
            this.lv_Items.SmallImageList = this.imageList1;
            this.lv_Items.TabIndex = 0;
            this.lv_Items.UseCompatibleStateImageBehavior = false;
            this.lv_Items.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_Items_DrawColumnHeader);
            this.lv_Items.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_Items_DrawSubItem);
            this.lv_Items.ItemActivate += new System.EventHandler(this.lv_Items_ItemActivate);
            this.lv_Items.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_Items_MouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(1, 20);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pb_Watch
            // 
            this.pb_Watch.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Watch;
            this.pb_Watch.Location = new System.Drawing.Point(48, 3);
            this.pb_Watch.Name = "pb_Watch";
            this.pb_Watch.Size = new System.Drawing.Size(15, 15);
            this.pb_Watch.TabIndex = 4;
            this.pb_Watch.TabStop = false;
            this.pb_Watch.Click += new System.EventHandler(this.pb_Watch_Click);
            // 
            // pb_Arrow
            // 
            this.pb_Arrow.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Down;
            this.pb_Arrow.Location = new System.Drawing.Point(60, 9);
            this.pb_Arrow.Name = "pb_Arrow";
            this.pb_Arrow.Size = new System.Drawing.Size(8, 4);
            this.pb_Arrow.TabIndex = 1;
            this.pb_Arrow.TabStop = false;
            this.pb_Arrow.Click += new System.EventHandler(this.pb_Arrow_Click);
            // 
            // combobox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pn_DropDownList);
            this.Controls.Add(this.pn_Display);
            this.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "combobox";
            this.Size = new System.Drawing.Size(78, 370);
            this.Load += new System.EventHandler(this.combobox_Load);
            this.Leave += new System.EventHandler(this.combobox_Leave);
            this.pn_Display.ResumeLayout(false);
            this.pn_Display.PerformLayout();
            this.pn_DropDownList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Watch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Arrow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pn_Display;
        public System.Windows.Forms.Label lbl_DisplayText;
        private System.Windows.Forms.ImageList imageList1;
        public System.Windows.Forms.PictureBox pb_Arrow;
        public System.Windows.Forms.Panel pn_DropDownList;
        public System.Windows.Forms.ListView lv_Items;
        public System.Windows.Forms.Panel pn_Bottom;
        public System.Windows.Forms.PictureBox pb_Watch;
    }
}
