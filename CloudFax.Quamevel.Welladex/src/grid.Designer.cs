using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CloudFax.Quamevel.Welladex {
    partial class grid {
        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        private void InitializeComponent() {
            DataGridViewCellStyle checkBoxCellStyle = new DataGridViewCellStyle();
            this.dataGridView = new DataGridView();
            this.CheckBoxColumn = new DataGridViewCheckBoxColumn();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BorderStyle = BorderStyle.None;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.CheckBoxColumn});
            this.dataGridView.Location = new Point(0, 0);
            this.dataGridView.Margin = new Padding(0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridView.RowTemplate.Height = 28;
            this.dataGridView.Size = new Size(808, 140);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
            this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridView.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
            this.dataGridView.KeyDown += new KeyEventHandler(this.dataGridView_KeyDown);
            // 
            // CheckBoxColumn
            // 
            checkBoxCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            checkBoxCellStyle.NullValue = false;
            checkBoxCellStyle.SelectionBackColor = Color.White;
            this.CheckBoxColumn.DefaultCellStyle = checkBoxCellStyle;
            this.CheckBoxColumn.HeaderText = "";
            this.CheckBoxColumn.MinimumWidth = 35;
            this.CheckBoxColumn.Name = "CheckBoxColumn";
            this.CheckBoxColumn.Width = 767;
            // 
            // grid
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.DoubleBuffered = true;
            this.Name = "grid";
            this.Size = new Size(808, 140);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DataGridView dataGridView;
        private DataGridViewCheckBoxColumn CheckBoxColumn;
    }
}
