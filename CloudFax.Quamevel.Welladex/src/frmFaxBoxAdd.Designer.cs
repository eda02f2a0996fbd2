using CloudFax.Quamevel.Welladex.Properties;

namespace CloudFax.Quamevel.Welladex
{
    partial class frmFaxBoxAdd
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFaxBoxAdd));
            this.lbl_FaxBoxName = new System.Windows.Forms.Label();
            this.cb_Month = new System.Windows.Forms.ComboBox();
            this.chk_AllCheck = new System.Windows.Forms.CheckBox();
            this.lbl_PrimaryFaxNo = new System.Windows.Forms.Label();
            this.pn_ReceiveBox = new System.Windows.Forms.Panel();
            this.lbl_RecvBoxCount = new System.Windows.Forms.Label();
            this.lbl_RecvBoxName = new System.Windows.Forms.Label();
            this.pn_ShareBox = new System.Windows.Forms.Panel();
            this.lbl_ShareBoxName = new System.Windows.Forms.Label();
            this.pn_FaxList = new System.Windows.Forms.Panel();
            this.pb_Empty = new System.Windows.Forms.PictureBox();
            this.lbl_PrimaryMiniName = new System.Windows.Forms.Label();
            this.pn_FaxNoList = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pn_FaxNo = new System.Windows.Forms.Panel();
            this.lbl_MiniName = new System.Windows.Forms.Label();
            this.pn_Detail_Search = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.dt_EndDate = new System.Windows.Forms.DateTimePicker();
            this.dt_BeginDate = new System.Windows.Forms.DateTimePicker();
            this.chk_IsDelete = new System.Windows.Forms.CheckBox();
            this.btn_Reset = new System.Windows.Forms.PictureBox();
            this.btn_Search_Detail = new System.Windows.Forms.PictureBox();
            this.txt_box_ComName = new System.Windows.Forms.TextBox();
            this.txt_box_Subject = new System.Windows.Forms.TextBox();
            this.cb_ComName = new System.Windows.Forms.ComboBox();
            this.lbl_RSDate = new System.Windows.Forms.Label();
            this.lbl_ComName = new System.Windows.Forms.Label();
            this.lbl_Subject = new System.Windows.Forms.Label();
            this.txt_box_FaxNo = new System.Windows.Forms.TextBox();
            this.txt_box_UserName = new System.Windows.Forms.TextBox();
            this.cb_FaxNo = new System.Windows.Forms.ComboBox();
            this.cb_UserName = new System.Windows.Forms.ComboBox();
            this.cb_FaxBox = new System.Windows.Forms.ComboBox();
            this.lbl_FaxNo = new System.Windows.Forms.Label();
            this.lbl_UserName = new System.Windows.Forms.Label();
            this.lbl_FaxBox = new System.Windows.Forms.Label();
            this.btn_Next = new System.Windows.Forms.PictureBox();
            this.btn_Rear_Next = new System.Windows.Forms.PictureBox();
            this.btn_Prev = new System.Windows.Forms.PictureBox();
            this.btn_Front_Prev = new System.Windows.Forms.PictureBox();
            this.btn_FaxNoList = new System.Windows.Forms.PictureBox();
            this.btn_Close = new System.Windows.Forms.PictureBox();
            this.btn_Detail_Search = new System.Windows.Forms.PictureBox();
            this.btn_Search = new System.Windows.Forms.PictureBox();
            this.btn_Refresh = new System.Windows.Forms.PictureBox();
            this.btn_Load = new System.Windows.Forms.PictureBox();
            this.pb_SendBox = new System.Windows.Forms.PictureBox();
            this.pb_FaxBox = new System.Windows.Forms.PictureBox();
            this.btn_FaxAdd = new System.Windows.Forms.PictureBox();
            this.btn_Cancel = new System.Windows.Forms.PictureBox();
            this.pn_FaxStatus = new System.Windows.Forms.Panel();
            this.lbl_BulkSend = new System.Windows.Forms.Label();
            this.lbl_Sending = new System.Windows.Forms.Label();
            this.lbl_Wait = new System.Windows.Forms.Label();
            this.lbl_Fail = new System.Windows.Forms.Label();
            this.lbl_Send = new System.Windows.Forms.Label();
            this.lbl_All = new System.Windows.Forms.Label();
            this.btn_Fail = new System.Windows.Forms.PictureBox();
            this.btn_BulkSend = new System.Windows.Forms.PictureBox();
            this.btn_Sending = new System.Windows.Forms.PictureBox();
            this.btn_Wait = new System.Windows.Forms.PictureBox();
            this.btn_Send = new System.Windows.Forms.PictureBox();
            this.btn_All = new System.Windows.Forms.PictureBox();
            this.pn_SendBox = new System.Windows.Forms.Panel();
            this.lbl_SendBoxName = new System.Windows.Forms.Label();
            this.ttBoxName = new System.Windows.Forms.ToolTip(this.components);
            this.pn_FaxBoxList = new System.Windows.Forms.Panel();
            this.lbl_SortValue = new System.Windows.Forms.Label();
            this.lbl_SortType = new System.Windows.Forms.Label();
            this.pn_SortValue = new System.Windows.Forms.Panel();
            this.pn_SortFaxNo = new System.Windows.Forms.Panel();
            this.lbl_SortFaxNo = new System.Windows.Forms.Label();
            this.pn_SortRSDate = new System.Windows.Forms.Panel();
            this.lbl_SortRSDate = new System.Windows.Forms.Label();
            this.pn_SortComName = new System.Windows.Forms.Panel();
            this.lbl_SortComName = new System.Windows.Forms.Label();
            this.pn_SortSubject = new System.Windows.Forms.Panel();
            this.lbl_SortSubject = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pn_Sort = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pn_AllFaxNoList = new System.Windows.Forms.Panel();
            this.cb_Year = new System.Windows.Forms.ComboBox();
            this.txt_box_Search = new CloudFax.Quamevel.Welladex.textbox();
            this.pbFaxBoxAddLoading = new System.Windows.Forms.PictureBox();
            this.pn_ReceiveBox.SuspendLayout();
            this.pn_ShareBox.SuspendLayout();
            this.pn_FaxList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Empty)).BeginInit();
            this.pn_FaxNoList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pn_FaxNo.SuspendLayout();
            this.pn_Detail_Search.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Reset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Search_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Next)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Rear_Next)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Prev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Front_Prev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FaxNoList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Detail_Search)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Search)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Refresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Load)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_SendBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FaxAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).BeginInit();
            this.pn_FaxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Fail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_BulkSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Sending)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Wait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Send)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_All)).BeginInit();
            this.pn_SendBox.SuspendLayout();
            this.pn_SortValue.SuspendLayout();
            this.pn_SortFaxNo.SuspendLayout();
            this.pn_SortRSDate.SuspendLayout();
            this.pn_SortComName.SuspendLayout();
            this.pn_SortSubject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pn_Sort.SuspendLayout();
            this.pn_AllFaxNoList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFaxBoxAddLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_FaxBoxName
            // 
            this.lbl_FaxBoxName.AutoSize = true;
            this.lbl_FaxBoxName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(246)))), ((int)(((byte)(248)))));
            this.lbl_FaxBoxName.Font = new System.Drawing.Font("돋움", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_FaxBoxName.Location = new System.Drawing.Point(DEFAULT_BOX_PANEL_HEIGHT, 90);
            this.lbl_FaxBoxName.Name = "lbl_FaxBoxName";
            this.lbl_FaxBoxName.Size = new System.Drawing.Size(93, 16);
            this.lbl_FaxBoxName.TabIndex = 4;
            this.lbl_FaxBoxName.Text = "받은팩스함";
            // 
            // cb_Month
            // 
            this.cb_Month.BackColor = System.Drawing.Color.White;
            this.cb_Month.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cb_Month.FormattingEnabled = true;
            this.cb_Month.ItemHeight = 13;
            this.cb_Month.Location = new System.Drawing.Point(269, 91);
            this.cb_Month.Name = "cb_Month";
            this.cb_Month.Size = new System.Drawing.Size(78, 21);
            this.cb_Month.TabIndex = 6;
            this.cb_Month.SelectedIndexChanged += new System.EventHandler(this.cb_Month_SelectedIndexChanged);
            this.cb_Month.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_Month_KeyPress);
            // 
            // chk_AllCheck
            // 
            this.chk_AllCheck.AutoSize = true;
            this.chk_AllCheck.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chk_AllCheck.Location = new System.Drawing.Point(201, 136);
            this.chk_AllCheck.Name = "chk_AllCheck";
            this.chk_AllCheck.Size = new System.Drawing.Size(72, 16);
            this.chk_AllCheck.TabIndex = 9;
            this.chk_AllCheck.Text = "전체선택";
            this.chk_AllCheck.UseVisualStyleBackColor = true;
            this.chk_AllCheck.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chk_AllCheck_MouseClick);
            // 
            // lbl_PrimaryFaxNo
            // 
            this.lbl_PrimaryFaxNo.AutoSize = true;
            this.lbl_PrimaryFaxNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(57)))), ((int)(((byte)(71)))));
            this.lbl_PrimaryFaxNo.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_PrimaryFaxNo.ForeColor = System.Drawing.Color.White;
            this.lbl_PrimaryFaxNo.Location = new System.Drawing.Point(10, 13);
            this.lbl_PrimaryFaxNo.Name = "lbl_PrimaryFaxNo";
            this.lbl_PrimaryFaxNo.Size = new System.Drawing.Size(59, 13);
            this.lbl_PrimaryFaxNo.TabIndex = 20;
            this.lbl_PrimaryFaxNo.Text = "전체보기";
            this.lbl_PrimaryFaxNo.Click += new System.EventHandler(this.lbl_PrimaryFaxNo_Click);
            // 
            // pn_ReceiveBox
            // 
            this.pn_ReceiveBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(77)))), ((int)(((byte)(90)))));
            this.pn_ReceiveBox.Controls.Add(this.lbl_RecvBoxCount);
            this.pn_ReceiveBox.Controls.Add(this.lbl_RecvBoxName);
            this.pn_ReceiveBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_ReceiveBox.Location = new System.Drawing.Point(DEFAULT_BOX_PANEL_LOCATION_X, 178);
            this.pn_ReceiveBox.Name = "pn_ReceiveBox";
            this.pn_ReceiveBox.Size = new System.Drawing.Size(DEFAULT_BOX_PANEL_WIDTH, DEFAULT_BOX_PANEL_HEIGHT);
            this.pn_ReceiveBox.TabIndex = 22;
            this.pn_ReceiveBox.Tag = "-1";
            this.pn_ReceiveBox.Click += new System.EventHandler(this.pn_ReceiveBox_Click);
            this.pn_ReceiveBox.MouseLeave += new System.EventHandler(this.pn_ReceiveBox_MouseLeave);
            this.pn_ReceiveBox.MouseHover += new System.EventHandler(this.pn_ReceiveBox_MouseHover);
            // 
            // lbl_RecvBoxCount
            // 
            this.lbl_RecvBoxCount.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_RecvBoxCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(135)))), ((int)(((byte)(251)))));
            this.lbl_RecvBoxCount.Location = new System.Drawing.Point(119, 11);
            this.lbl_RecvBoxCount.Name = "lbl_RecvBoxCount";
            this.lbl_RecvBoxCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_RecvBoxCount.Size = new System.Drawing.Size(30, 12);
            this.lbl_RecvBoxCount.TabIndex = 1;
            this.lbl_RecvBoxCount.Text = "0";
            this.lbl_RecvBoxCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_RecvBoxCount.Click += new System.EventHandler(this.lbl_RecvBoxCount_Click);
            this.lbl_RecvBoxCount.MouseLeave += new System.EventHandler(this.lbl_RecvBoxCount_MouseLeave);
            this.lbl_RecvBoxCount.MouseHover += new System.EventHandler(this.lbl_RecvBoxCount_MouseHover);
            // 
            // lbl_RecvBoxName
            // 
            this.lbl_RecvBoxName.AutoSize = true;
            this.lbl_RecvBoxName.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_RecvBoxName.ForeColor = System.Drawing.Color.White;
            this.lbl_RecvBoxName.Location = new System.Drawing.Point(10, 10);
            this.lbl_RecvBoxName.Name = "lbl_RecvBoxName";
            this.lbl_RecvBoxName.Size = new System.Drawing.Size(72, 13);
            this.lbl_RecvBoxName.TabIndex = 0;
            this.lbl_RecvBoxName.Text = "받은팩스함";
            this.lbl_RecvBoxName.Click += new System.EventHandler(this.RecvBoxName_Click);
            this.lbl_RecvBoxName.MouseHover += new System.EventHandler(this.lbl_RecvBoxName_MouseHover);
            // 
            // pn_ShareBox
            // 
            this.pn_ShareBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(57)))), ((int)(((byte)(71)))));
            this.pn_ShareBox.Controls.Add(this.lbl_ShareBoxName);
            this.pn_ShareBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_ShareBox.Location = new System.Drawing.Point(DEFAULT_BOX_PANEL_LOCATION_X, 213);
            this.pn_ShareBox.Name = "pn_ShareBox";
            this.pn_ShareBox.Size = new System.Drawing.Size(DEFAULT_BOX_PANEL_WIDTH, DEFAULT_BOX_PANEL_HEIGHT);
            this.pn_ShareBox.TabIndex = 23;
            this.pn_ShareBox.Tag = "-2";
            this.pn_ShareBox.Click += new System.EventHandler(this.pn_ShareBox_Click);
            this.pn_ShareBox.MouseLeave += new System.EventHandler(this.pn_ShareBox_MouseLeave);
            this.pn_ShareBox.MouseHover += new System.EventHandler(this.pn_ShareBox_MouseHover);
            // 
            // lbl_ShareBoxName
            // 
            this.lbl_ShareBoxName.AutoSize = true;
            this.lbl_ShareBoxName.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_ShareBoxName.ForeColor = System.Drawing.Color.White;
            this.lbl_ShareBoxName.Location = new System.Drawing.Point(10, 10);
            this.lbl_ShareBoxName.Name = "lbl_ShareBoxName";
            this.lbl_ShareBoxName.Size = new System.Drawing.Size(72, 13);
            this.lbl_ShareBoxName.TabIndex = 0;
            this.lbl_ShareBoxName.Text = "공유팩스함";
            this.lbl_ShareBoxName.Click += new System.EventHandler(this.ShareBoxName_Click);
            this.lbl_ShareBoxName.MouseHover += new System.EventHandler(this.lbl_ShareBoxName_MouseHover);
            // 
            // pn_FaxList
            // 
            this.pn_FaxList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(246)))), ((int)(((byte)(248)))));
            this.pn_FaxList.Controls.Add(this.pb_Empty);
            this.pn_FaxList.Location = new System.Drawing.Point(191, 165);
            this.pn_FaxList.Name = "pn_FaxList";
            this.pn_FaxList.Size = new System.Drawing.Size(605, 345);
            this.pn_FaxList.TabIndex = 28;
            // 
            // pb_Empty
            // 
            this.pb_Empty.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Empyt;
            this.pb_Empty.Location = new System.Drawing.Point(223, 135);
            this.pb_Empty.Name = "pb_Empty";
            this.pb_Empty.Size = new System.Drawing.Size(144, 86);
            this.pb_Empty.TabIndex = 0;
            this.pb_Empty.TabStop = false;
            this.pb_Empty.Visible = false;
            // 
            // lbl_PrimaryMiniName
            // 
            this.lbl_PrimaryMiniName.AutoSize = true;
            this.lbl_PrimaryMiniName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(57)))), ((int)(((byte)(71)))));
            this.lbl_PrimaryMiniName.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_PrimaryMiniName.ForeColor = System.Drawing.Color.White;
            this.lbl_PrimaryMiniName.Location = new System.Drawing.Point(14, DEFAULT_BOX_PANEL_HEIGHT);
            this.lbl_PrimaryMiniName.Name = "lbl_PrimaryMiniName";
            this.lbl_PrimaryMiniName.Size = new System.Drawing.Size(0, 12);
            this.lbl_PrimaryMiniName.TabIndex = 30;
            // 
            // pn_FaxNoList
            // 
            this.pn_FaxNoList.BackgroundImage = global::CloudFax.Quamevel.Welladex.Properties.Resources.bg_FaxNoList;
            this.pn_FaxNoList.Controls.Add(this.pictureBox1);
            this.pn_FaxNoList.Controls.Add(this.pn_FaxNo);
            this.pn_FaxNoList.Location = new System.Drawing.Point(88, 550);
            this.pn_FaxNoList.Name = "pn_FaxNoList";
            this.pn_FaxNoList.Size = new System.Drawing.Size(264, 200);
            this.pn_FaxNoList.TabIndex = 29;
            this.pn_FaxNoList.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_FaxNoBorder;
            this.pictureBox1.Location = new System.Drawing.Point(1, DEFAULT_FAXNO_PANEL_HEIGHT);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(DEFAULT_FAXNO_PANEL_WIDTH, 1);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // pn_FaxNo
            // 
            this.pn_FaxNo.Controls.Add(this.lbl_MiniName);
            this.pn_FaxNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_FaxNo.Location = new System.Drawing.Point(1, 1);
            this.pn_FaxNo.Name = "pn_FaxNo";
            this.pn_FaxNo.Size = new System.Drawing.Size(DEFAULT_FAXNO_PANEL_WIDTH, DEFAULT_FAXNO_PANEL_HEIGHT);
            this.pn_FaxNo.TabIndex = 0;
            this.pn_FaxNo.Tag = "-1";
            this.pn_FaxNo.Click += new System.EventHandler(this.pn_AllFaxNo_Click);
            this.pn_FaxNo.MouseLeave += new System.EventHandler(this.pn_AllFaxNo_MouseLeave);
            this.pn_FaxNo.MouseHover += new System.EventHandler(this.pn_AllFaxNo_MouseHover);
            // 
            // lbl_MiniName
            // 
            this.lbl_MiniName.AutoSize = true;
            this.lbl_MiniName.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_MiniName.Location = new System.Drawing.Point(20, 13);
            this.lbl_MiniName.Name = "lbl_MiniName";
            this.lbl_MiniName.Size = new System.Drawing.Size(53, 12);
            this.lbl_MiniName.TabIndex = 0;
            this.lbl_MiniName.Text = "전체보기";
            // 
            // pn_Detail_Search
            // 
            this.pn_Detail_Search.BackgroundImage = global::CloudFax.Quamevel.Welladex.Properties.Resources.bg_DetailSearch1;
            this.pn_Detail_Search.Controls.Add(this.label3);
            this.pn_Detail_Search.Controls.Add(this.dt_EndDate);
            this.pn_Detail_Search.Controls.Add(this.dt_BeginDate);
            this.pn_Detail_Search.Controls.Add(this.chk_IsDelete);
            this.pn_Detail_Search.Controls.Add(this.btn_Reset);
            this.pn_Detail_Search.Controls.Add(this.btn_Search_Detail);
            this.pn_Detail_Search.Controls.Add(this.txt_box_ComName);
            this.pn_Detail_Search.Controls.Add(this.txt_box_Subject);
            this.pn_Detail_Search.Controls.Add(this.cb_ComName);
            this.pn_Detail_Search.Controls.Add(this.lbl_RSDate);
            this.pn_Detail_Search.Controls.Add(this.lbl_ComName);
            this.pn_Detail_Search.Controls.Add(this.lbl_Subject);
            this.pn_Detail_Search.Controls.Add(this.txt_box_FaxNo);
            this.pn_Detail_Search.Controls.Add(this.txt_box_UserName);
            this.pn_Detail_Search.Controls.Add(this.cb_FaxNo);
            this.pn_Detail_Search.Controls.Add(this.cb_UserName);
            this.pn_Detail_Search.Controls.Add(this.cb_FaxBox);
            this.pn_Detail_Search.Controls.Add(this.lbl_FaxNo);
            this.pn_Detail_Search.Controls.Add(this.lbl_UserName);
            this.pn_Detail_Search.Controls.Add(this.lbl_FaxBox);
            this.pn_Detail_Search.Location = new System.Drawing.Point(802, 137);
            this.pn_Detail_Search.Name = "pn_Detail_Search";
            this.pn_Detail_Search.Size = new System.Drawing.Size(605, 121);
            this.pn_Detail_Search.TabIndex = 26;
            this.pn_Detail_Search.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(461, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 12);
            this.label3.TabIndex = 42;
            this.label3.Text = "~";
            // 
            // dt_EndDate
            // 
            this.dt_EndDate.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dt_EndDate.Location = new System.Drawing.Point(475, 64);
            this.dt_EndDate.Name = "dt_EndDate";
            this.dt_EndDate.Size = new System.Drawing.Size(122, 21);
            this.dt_EndDate.TabIndex = 41;
            this.dt_EndDate.Value = new System.DateTime(2018, 9, 3, 0, 0, 0, 0);
            // 
            // dt_BeginDate
            // 
            this.dt_BeginDate.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dt_BeginDate.Location = new System.Drawing.Point(339, 65);
            this.dt_BeginDate.Name = "dt_BeginDate";
            this.dt_BeginDate.Size = new System.Drawing.Size(121, 21);
            this.dt_BeginDate.TabIndex = DEFAULT_FAXNO_PANEL_HEIGHT;
            this.dt_BeginDate.Value = new System.DateTime(2018, 9, 3, 0, 0, 0, 0);
            // 
            // chk_IsDelete
            // 
            this.chk_IsDelete.AutoSize = true;
            this.chk_IsDelete.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chk_IsDelete.Location = new System.Drawing.Point(447, 95);
            this.chk_IsDelete.Name = "chk_IsDelete";
            this.chk_IsDelete.Size = new System.Drawing.Size(88, 16);
            this.chk_IsDelete.TabIndex = 39;
            this.chk_IsDelete.Text = "휴지통 포함";
            this.chk_IsDelete.UseVisualStyleBackColor = true;
            // 
            // btn_Reset
            // 
            this.btn_Reset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Reset.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Reset;
            this.btn_Reset.Location = new System.Drawing.Point(539, 89);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(58, 27);
            this.btn_Reset.TabIndex = 38;
            this.btn_Reset.TabStop = false;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // btn_Search_Detail
            // 
            this.btn_Search_Detail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Search_Detail.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Search;
            this.btn_Search_Detail.Location = new System.Drawing.Point(539, 7);
            this.btn_Search_Detail.Name = "btn_Search_Detail";
            this.btn_Search_Detail.Size = new System.Drawing.Size(58, 50);
            this.btn_Search_Detail.TabIndex = 27;
            this.btn_Search_Detail.TabStop = false;
            this.btn_Search_Detail.Click += new System.EventHandler(this.btn_Search_Detail_Click);
            // 
            // txt_box_ComName
            // 
            this.txt_box_ComName.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_box_ComName.Location = new System.Drawing.Point(415, DEFAULT_BOX_PANEL_LOCATION_X);
            this.txt_box_ComName.Name = "txt_box_ComName";
            this.txt_box_ComName.Size = new System.Drawing.Size(119, 21);
            this.txt_box_ComName.TabIndex = DEFAULT_BOX_PANEL_LOCATION_X;
            this.txt_box_ComName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_box_ComName_KeyDown);
            // 
            // txt_box_Subject
            // 
            this.txt_box_Subject.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_box_Subject.Location = new System.Drawing.Point(339, 8);
            this.txt_box_Subject.Name = "txt_box_Subject";
            this.txt_box_Subject.Size = new System.Drawing.Size(195, 21);
            this.txt_box_Subject.TabIndex = 36;
            this.txt_box_Subject.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_box_Subject_KeyDown);
            // 
            // cb_ComName
            // 
            this.cb_ComName.BackColor = System.Drawing.Color.White;
            this.cb_ComName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cb_ComName.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cb_ComName.FormattingEnabled = true;
            this.cb_ComName.Location = new System.Drawing.Point(339, DEFAULT_BOX_PANEL_LOCATION_X);
            this.cb_ComName.Name = "cb_ComName";
            this.cb_ComName.Size = new System.Drawing.Size(70, 20);
            this.cb_ComName.TabIndex = DEFAULT_BOX_PANEL_HEIGHT;
            this.cb_ComName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_ComName_KeyPress);
            // 
            // lbl_RSDate
            // 
            this.lbl_RSDate.AutoSize = true;
            this.lbl_RSDate.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_RSDate.Location = new System.Drawing.Point(300, 70);
            this.lbl_RSDate.Name = "lbl_RSDate";
            this.lbl_RSDate.Size = new System.Drawing.Size(29, 12);
            this.lbl_RSDate.TabIndex = 34;
            this.lbl_RSDate.Text = "기간";
            // 
            // lbl_ComName
            // 
            this.lbl_ComName.AutoSize = true;
            this.lbl_ComName.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_ComName.Location = new System.Drawing.Point(300, 42);
            this.lbl_ComName.Name = "lbl_ComName";
            this.lbl_ComName.Size = new System.Drawing.Size(29, 12);
            this.lbl_ComName.TabIndex = 33;
            this.lbl_ComName.Text = "회사";
            // 
            // lbl_Subject
            // 
            this.lbl_Subject.AutoSize = true;
            this.lbl_Subject.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Subject.Location = new System.Drawing.Point(280, 13);
            this.lbl_Subject.Name = "lbl_Subject";
            this.lbl_Subject.Size = new System.Drawing.Size(53, 12);
            this.lbl_Subject.TabIndex = 32;
            this.lbl_Subject.Text = "팩스제목";
            // 
            // txt_box_FaxNo
            // 
            this.txt_box_FaxNo.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_box_FaxNo.Location = new System.Drawing.Point(146, 68);
            this.txt_box_FaxNo.Name = "txt_box_FaxNo";
            this.txt_box_FaxNo.Size = new System.Drawing.Size(125, 21);
            this.txt_box_FaxNo.TabIndex = 31;
            this.txt_box_FaxNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_box_FaxNo_KeyDown);
            // 
            // txt_box_UserName
            // 
            this.txt_box_UserName.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_box_UserName.Location = new System.Drawing.Point(146, DEFAULT_BOX_PANEL_LOCATION_X);
            this.txt_box_UserName.Name = "txt_box_UserName";
            this.txt_box_UserName.Size = new System.Drawing.Size(125, 21);
            this.txt_box_UserName.TabIndex = 30;
            this.txt_box_UserName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_box_UserName_KeyDown);
            // 
            // cb_FaxNo
            // 
            this.cb_FaxNo.BackColor = System.Drawing.Color.White;
            this.cb_FaxNo.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cb_FaxNo.FormattingEnabled = true;
            this.cb_FaxNo.Location = new System.Drawing.Point(68, 68);
            this.cb_FaxNo.Name = "cb_FaxNo";
            this.cb_FaxNo.Size = new System.Drawing.Size(72, 20);
            this.cb_FaxNo.TabIndex = 29;
            this.cb_FaxNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_FaxNo_KeyPress);
            // 
            // cb_UserName
            // 
            this.cb_UserName.BackColor = System.Drawing.Color.White;
            this.cb_UserName.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cb_UserName.FormattingEnabled = true;
            this.cb_UserName.Location = new System.Drawing.Point(68, DEFAULT_BOX_PANEL_LOCATION_X);
            this.cb_UserName.Name = "cb_UserName";
            this.cb_UserName.Size = new System.Drawing.Size(72, 20);
            this.cb_UserName.TabIndex = 28;
            this.cb_UserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_UserName_KeyPress);
            // 
            // cb_FaxBox
            // 
            this.cb_FaxBox.BackColor = System.Drawing.Color.White;
            this.cb_FaxBox.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cb_FaxBox.FormattingEnabled = true;
            this.cb_FaxBox.Location = new System.Drawing.Point(68, 9);
            this.cb_FaxBox.Name = "cb_FaxBox";
            this.cb_FaxBox.Size = new System.Drawing.Size(203, 20);
            this.cb_FaxBox.TabIndex = 27;
            this.cb_FaxBox.SelectedIndexChanged += new System.EventHandler(this.cb_FaxBox_SelectedIndexChanged);
            this.cb_FaxBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_FaxBox_KeyPress);
            // 
            // lbl_FaxNo
            // 
            this.lbl_FaxNo.AutoSize = true;
            this.lbl_FaxNo.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_FaxNo.Location = new System.Drawing.Point(11, 74);
            this.lbl_FaxNo.Name = "lbl_FaxNo";
            this.lbl_FaxNo.Size = new System.Drawing.Size(53, 12);
            this.lbl_FaxNo.TabIndex = 6;
            this.lbl_FaxNo.Text = "팩스번호";
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.AutoSize = true;
            this.lbl_UserName.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_UserName.Location = new System.Drawing.Point(33, 44);
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(29, 12);
            this.lbl_UserName.TabIndex = 5;
            this.lbl_UserName.Text = "사람";
            // 
            // lbl_FaxBox
            // 
            this.lbl_FaxBox.AutoSize = true;
            this.lbl_FaxBox.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_FaxBox.Location = new System.Drawing.Point(21, 15);
            this.lbl_FaxBox.Name = "lbl_FaxBox";
            this.lbl_FaxBox.Size = new System.Drawing.Size(41, 12);
            this.lbl_FaxBox.TabIndex = 4;
            this.lbl_FaxBox.Text = "팩스함";
            // 
            // btn_Next
            // 
            this.btn_Next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Next.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Next;
            this.btn_Next.Location = new System.Drawing.Point(528, 515);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(21, 21);
            this.btn_Next.TabIndex = 14;
            this.btn_Next.TabStop = false;
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // btn_Rear_Next
            // 
            this.btn_Rear_Next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Rear_Next.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Rear_Next;
            this.btn_Rear_Next.Location = new System.Drawing.Point(551, 515);
            this.btn_Rear_Next.Name = "btn_Rear_Next";
            this.btn_Rear_Next.Size = new System.Drawing.Size(21, 21);
            this.btn_Rear_Next.TabIndex = 13;
            this.btn_Rear_Next.TabStop = false;
            this.btn_Rear_Next.Click += new System.EventHandler(this.btn_Rear_next_Click);
            // 
            // btn_Prev
            // 
            this.btn_Prev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Prev.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Prev;
            this.btn_Prev.Location = new System.Drawing.Point(471, 515);
            this.btn_Prev.Name = "btn_Prev";
            this.btn_Prev.Size = new System.Drawing.Size(21, 21);
            this.btn_Prev.TabIndex = 12;
            this.btn_Prev.TabStop = false;
            this.btn_Prev.Click += new System.EventHandler(this.btn_Prev_Click);
            // 
            // btn_Front_Prev
            // 
            this.btn_Front_Prev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Front_Prev.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Front_Prev;
            this.btn_Front_Prev.Location = new System.Drawing.Point(448, 515);
            this.btn_Front_Prev.Name = "btn_Front_Prev";
            this.btn_Front_Prev.Size = new System.Drawing.Size(21, 21);
            this.btn_Front_Prev.TabIndex = 10;
            this.btn_Front_Prev.TabStop = false;
            this.btn_Front_Prev.Click += new System.EventHandler(this.btn_Front_Prev_Click);
            // 
            // btn_FaxNoList
            // 
            this.btn_FaxNoList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_FaxNoList.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Down;
            this.btn_FaxNoList.Location = new System.Drawing.Point(130, 15);
            this.btn_FaxNoList.Name = "btn_FaxNoList";
            this.btn_FaxNoList.Size = new System.Drawing.Size(11, 11);
            this.btn_FaxNoList.TabIndex = 21;
            this.btn_FaxNoList.TabStop = false;
            this.btn_FaxNoList.Click += new System.EventHandler(this.btn_FaxNoList_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.Transparent;
            this.btn_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Close.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Close;
            this.btn_Close.Location = new System.Drawing.Point(817, 10);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(10, 10);
            this.btn_Close.TabIndex = 19;
            this.btn_Close.TabStop = false;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // btn_Detail_Search
            // 
            this.btn_Detail_Search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Detail_Search.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_DetailSearch;
            this.btn_Detail_Search.Location = new System.Drawing.Point(699, 88);
            this.btn_Detail_Search.Name = "btn_Detail_Search";
            this.btn_Detail_Search.Size = new System.Drawing.Size(97, 27);
            this.btn_Detail_Search.TabIndex = 17;
            this.btn_Detail_Search.TabStop = false;
            this.btn_Detail_Search.Click += new System.EventHandler(this.btn_Detail_Search_Click);
            // 
            // btn_Search
            // 
            this.btn_Search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Search.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Search;
            this.btn_Search.Location = new System.Drawing.Point(674, 93);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(19, 19);
            this.btn_Search.TabIndex = 16;
            this.btn_Search.TabStop = false;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Refresh.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Refresh;
            this.btn_Refresh.Location = new System.Drawing.Point(349, 88);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new System.Drawing.Size(27, 27);
            this.btn_Refresh.TabIndex = 8;
            this.btn_Refresh.TabStop = false;
            this.btn_Refresh.Click += new System.EventHandler(this.btn_Refresh_Click);
            // 
            // btn_Load
            // 
            this.btn_Load.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Load.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Load;
            this.btn_Load.Location = new System.Drawing.Point(349, 88);
            this.btn_Load.Name = "btn_Load";
            this.btn_Load.Size = new System.Drawing.Size(77, 27);
            this.btn_Load.TabIndex = 7;
            this.btn_Load.TabStop = false;
            this.btn_Load.Visible = false;
            this.btn_Load.Click += new System.EventHandler(this.btn_Load_Click);
            // 
            // pb_SendBox
            // 
            this.pb_SendBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_SendBox.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_SendBox1;
            this.pb_SendBox.Location = new System.Drawing.Point(158, DEFAULT_BOX_PANEL_LOCATION_X);
            this.pb_SendBox.Name = "pb_SendBox";
            this.pb_SendBox.Size = new System.Drawing.Size(121, 30);
            this.pb_SendBox.TabIndex = 3;
            this.pb_SendBox.TabStop = false;
            this.pb_SendBox.Click += new System.EventHandler(this.pb_SendBox_Click);
            // 
            // pb_FaxBox
            // 
            this.pb_FaxBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_FaxBox.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_FaxBox2;
            this.pb_FaxBox.Location = new System.Drawing.Point(DEFAULT_BOX_PANEL_LOCATION_X, DEFAULT_BOX_PANEL_LOCATION_X);
            this.pb_FaxBox.Name = "pb_FaxBox";
            this.pb_FaxBox.Size = new System.Drawing.Size(121, 30);
            this.pb_FaxBox.TabIndex = 2;
            this.pb_FaxBox.TabStop = false;
            this.pb_FaxBox.Click += new System.EventHandler(this.pb_FaxBox_Click);
            // 
            // btn_FaxAdd
            // 
            this.btn_FaxAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_FaxAdd.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_FaxAdd;
            this.btn_FaxAdd.Location = new System.Drawing.Point(424, 559);
            this.btn_FaxAdd.Name = "btn_FaxAdd";
            this.btn_FaxAdd.Size = new System.Drawing.Size(104, 22);
            this.btn_FaxAdd.TabIndex = 1;
            this.btn_FaxAdd.TabStop = false;
            this.btn_FaxAdd.Click += new System.EventHandler(this.btn_FaxAdd_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cancel.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(358, 559);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(65, 22);
            this.btn_Cancel.TabIndex = 0;
            this.btn_Cancel.TabStop = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // pn_FaxStatus
            // 
            this.pn_FaxStatus.Controls.Add(this.lbl_BulkSend);
            this.pn_FaxStatus.Controls.Add(this.lbl_Sending);
            this.pn_FaxStatus.Controls.Add(this.lbl_Wait);
            this.pn_FaxStatus.Controls.Add(this.lbl_Fail);
            this.pn_FaxStatus.Controls.Add(this.lbl_Send);
            this.pn_FaxStatus.Controls.Add(this.lbl_All);
            this.pn_FaxStatus.Controls.Add(this.btn_Fail);
            this.pn_FaxStatus.Controls.Add(this.btn_BulkSend);
            this.pn_FaxStatus.Controls.Add(this.btn_Sending);
            this.pn_FaxStatus.Controls.Add(this.btn_Wait);
            this.pn_FaxStatus.Controls.Add(this.btn_Send);
            this.pn_FaxStatus.Controls.Add(this.btn_All);
            this.pn_FaxStatus.Location = new System.Drawing.Point(191, 164);
            this.pn_FaxStatus.Name = "pn_FaxStatus";
            this.pn_FaxStatus.Size = new System.Drawing.Size(605, 39);
            this.pn_FaxStatus.TabIndex = 1;
            this.pn_FaxStatus.Visible = false;
            // 
            // lbl_BulkSend
            // 
            this.lbl_BulkSend.AutoSize = true;
            this.lbl_BulkSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_BulkSend.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_BulkSend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(112)))), ((int)(((byte)(186)))));
            this.lbl_BulkSend.Location = new System.Drawing.Point(565, 13);
            this.lbl_BulkSend.Name = "lbl_BulkSend";
            this.lbl_BulkSend.Size = new System.Drawing.Size(11, 12);
            this.lbl_BulkSend.TabIndex = 42;
            this.lbl_BulkSend.Text = "0";
            this.lbl_BulkSend.Click += new System.EventHandler(this.lbl_BulkSend_Click);
            this.lbl_BulkSend.MouseLeave += new System.EventHandler(this.lbl_BulkSend_MouseLeave);
            this.lbl_BulkSend.MouseHover += new System.EventHandler(this.lbl_BulkSend_MouseHover);
            // 
            // lbl_Sending
            // 
            this.lbl_Sending.AutoSize = true;
            this.lbl_Sending.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Sending.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Sending.ForeColor = System.Drawing.Color.FromArgb(145, DEFAULT_BOX_PANEL_WIDTH, 168);
            this.lbl_Sending.Location = new System.Drawing.Point(469, 13);
            this.lbl_Sending.Name = "lbl_Sending";
            this.lbl_Sending.Size = new System.Drawing.Size(11, 12);
            this.lbl_Sending.TabIndex = 41;
            this.lbl_Sending.Text = "0";
            this.lbl_Sending.Click += new System.EventHandler(this.lbl_Sending_Click);
            this.lbl_Sending.MouseLeave += new System.EventHandler(this.lbl_Sending_MouseLeave);
            this.lbl_Sending.MouseHover += new System.EventHandler(this.lbl_Sending_MouseHover);
            // 
            // lbl_Wait
            // 
            this.lbl_Wait.AutoSize = true;
            this.lbl_Wait.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Wait.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Wait.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(150)))), ((int)(((byte)(0)))));
            this.lbl_Wait.Location = new System.Drawing.Point(373, 13);
            this.lbl_Wait.Name = "lbl_Wait";
            this.lbl_Wait.Size = new System.Drawing.Size(11, 12);
            this.lbl_Wait.TabIndex = DEFAULT_FAXNO_PANEL_HEIGHT;
            this.lbl_Wait.Text = "0";
            this.lbl_Wait.Click += new System.EventHandler(this.lbl_Wait_Click);
            this.lbl_Wait.MouseLeave += new System.EventHandler(this.lbl_Wait_MouseLeave);
            this.lbl_Wait.MouseHover += new System.EventHandler(this.lbl_Wait_MouseHover);
            // 
            // lbl_Fail
            // 
            this.lbl_Fail.AutoSize = true;
            this.lbl_Fail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Fail.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Fail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(83)))), ((int)(((byte)(86)))));
            this.lbl_Fail.Location = new System.Drawing.Point(277, 13);
            this.lbl_Fail.Name = "lbl_Fail";
            this.lbl_Fail.Size = new System.Drawing.Size(11, 12);
            this.lbl_Fail.TabIndex = 39;
            this.lbl_Fail.Text = "0";
            this.lbl_Fail.Click += new System.EventHandler(this.lbl_Fail_Click);
            this.lbl_Fail.MouseLeave += new System.EventHandler(this.lbl_Fail_MouseLeave);
            this.lbl_Fail.MouseHover += new System.EventHandler(this.lbl_Fail_MouseHover);
            // 
            // lbl_Send
            // 
            this.lbl_Send.AutoSize = true;
            this.lbl_Send.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Send.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Send.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(190)))), ((int)(((byte)(143)))));
            this.lbl_Send.Location = new System.Drawing.Point(181, 13);
            this.lbl_Send.Name = "lbl_Send";
            this.lbl_Send.Size = new System.Drawing.Size(11, 12);
            this.lbl_Send.TabIndex = 38;
            this.lbl_Send.Text = "0";
            this.lbl_Send.Click += new System.EventHandler(this.lbl_Send_Click);
            this.lbl_Send.MouseLeave += new System.EventHandler(this.lbl_Send_MouseLeave);
            this.lbl_Send.MouseHover += new System.EventHandler(this.lbl_Send_MouseHover);
            // 
            // lbl_All
            // 
            this.lbl_All.AutoSize = true;
            this.lbl_All.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_All.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_All.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(144)))), ((int)(((byte)(251)))));
            this.lbl_All.Location = new System.Drawing.Point(85, 13);
            this.lbl_All.Name = "lbl_All";
            this.lbl_All.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl_All.Size = new System.Drawing.Size(11, 12);
            this.lbl_All.TabIndex = DEFAULT_BOX_PANEL_LOCATION_X;
            this.lbl_All.Text = "0";
            this.lbl_All.Click += new System.EventHandler(this.lbl_All_Click);
            this.lbl_All.MouseLeave += new System.EventHandler(this.lbl_All_MouseLeave);
            this.lbl_All.MouseHover += new System.EventHandler(this.lbl_All_MouseHover);
            // 
            // btn_Fail
            // 
            this.btn_Fail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Fail.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fail;
            this.btn_Fail.Location = new System.Drawing.Point(198, 4);
            this.btn_Fail.Name = "btn_Fail";
            this.btn_Fail.Size = new System.Drawing.Size(94, 30);
            this.btn_Fail.TabIndex = 36;
            this.btn_Fail.TabStop = false;
            this.btn_Fail.Click += new System.EventHandler(this.btn_Fail_Click);
            this.btn_Fail.MouseLeave += new System.EventHandler(this.btn_Fail_MouseLeave);
            this.btn_Fail.MouseHover += new System.EventHandler(this.btn_Fail_MouseHover);
            // 
            // btn_BulkSend
            // 
            this.btn_BulkSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_BulkSend.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_BulkSend;
            this.btn_BulkSend.Location = new System.Drawing.Point(486, 4);
            this.btn_BulkSend.Name = "btn_BulkSend";
            this.btn_BulkSend.Size = new System.Drawing.Size(94, 30);
            this.btn_BulkSend.TabIndex = DEFAULT_BOX_PANEL_HEIGHT;
            this.btn_BulkSend.TabStop = false;
            this.btn_BulkSend.Click += new System.EventHandler(this.btn_BulkSend_Click);
            this.btn_BulkSend.MouseLeave += new System.EventHandler(this.btn_BulkSend_MouseLeave);
            this.btn_BulkSend.MouseHover += new System.EventHandler(this.btn_BulkSend_MouseHover);
            // 
            // btn_Sending
            // 
            this.btn_Sending.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Sending.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Sending;
            this.btn_Sending.Location = new System.Drawing.Point(390, 4);
            this.btn_Sending.Name = "btn_Sending";
            this.btn_Sending.Size = new System.Drawing.Size(94, 30);
            this.btn_Sending.TabIndex = 34;
            this.btn_Sending.TabStop = false;
            this.btn_Sending.Click += new System.EventHandler(this.btn_Sending_Click);
            this.btn_Sending.MouseLeave += new System.EventHandler(this.btn_Sending_MouseLeave);
            this.btn_Sending.MouseHover += new System.EventHandler(this.btn_Sending_MouseHover);
            // 
            // btn_Wait
            // 
            this.btn_Wait.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Wait.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Wait;
            this.btn_Wait.Location = new System.Drawing.Point(294, 4);
            this.btn_Wait.Name = "btn_Wait";
            this.btn_Wait.Size = new System.Drawing.Size(94, 30);
            this.btn_Wait.TabIndex = 33;
            this.btn_Wait.TabStop = false;
            this.btn_Wait.Click += new System.EventHandler(this.btn_Wait_Click);
            this.btn_Wait.MouseLeave += new System.EventHandler(this.btn_Wait_MouseLeave);
            this.btn_Wait.MouseHover += new System.EventHandler(this.btn_Wait_MouseHover);
            // 
            // btn_Send
            // 
            this.btn_Send.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Send.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Send;
            this.btn_Send.Location = new System.Drawing.Point(102, 4);
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.Size = new System.Drawing.Size(94, 30);
            this.btn_Send.TabIndex = 32;
            this.btn_Send.TabStop = false;
            this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
            this.btn_Send.MouseLeave += new System.EventHandler(this.btn_Send_MouseLeave);
            this.btn_Send.MouseHover += new System.EventHandler(this.btn_Send_MouseHover);
            // 
            // btn_All
            // 
            this.btn_All.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_All.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_All;
            this.btn_All.Location = new System.Drawing.Point(6, 4);
            this.btn_All.Name = "btn_All";
            this.btn_All.Size = new System.Drawing.Size(94, 30);
            this.btn_All.TabIndex = 31;
            this.btn_All.TabStop = false;
            this.btn_All.Click += new System.EventHandler(this.btn_All_Click);
            this.btn_All.MouseLeave += new System.EventHandler(this.btn_All_MouseLeave);
            this.btn_All.MouseHover += new System.EventHandler(this.btn_All_MouseHover);
            // 
            // pn_SendBox
            // 
            this.pn_SendBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(77)))), ((int)(((byte)(90)))));
            this.pn_SendBox.Controls.Add(this.lbl_SendBoxName);
            this.pn_SendBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_SendBox.Location = new System.Drawing.Point(DEFAULT_BOX_PANEL_LOCATION_X, 254);
            this.pn_SendBox.Name = "pn_SendBox";
            this.pn_SendBox.Size = new System.Drawing.Size(DEFAULT_BOX_PANEL_WIDTH, DEFAULT_BOX_PANEL_HEIGHT);
            this.pn_SendBox.TabIndex = 23;
            this.pn_SendBox.Tag = "-1";
            this.pn_SendBox.Visible = false;
            this.pn_SendBox.Click += new System.EventHandler(this.pn_SendBox_Click);
            // 
            // lbl_SendBoxName
            // 
            this.lbl_SendBoxName.AutoSize = true;
            this.lbl_SendBoxName.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_SendBoxName.ForeColor = System.Drawing.Color.White;
            this.lbl_SendBoxName.Location = new System.Drawing.Point(10, 10);
            this.lbl_SendBoxName.Name = "lbl_SendBoxName";
            this.lbl_SendBoxName.Size = new System.Drawing.Size(59, 13);
            this.lbl_SendBoxName.TabIndex = 0;
            this.lbl_SendBoxName.Text = "전송결과";
            this.lbl_SendBoxName.Click += new System.EventHandler(this.lbl_SendBoxName_Click);
            this.lbl_SendBoxName.MouseHover += new System.EventHandler(this.lbl_SendBoxName_MouseHover);
            // 
            // pn_FaxBoxList
            // 
            this.pn_FaxBoxList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(57)))), ((int)(((byte)(72)))));
            this.pn_FaxBoxList.Location = new System.Drawing.Point(DEFAULT_BOX_PANEL_LOCATION_X, 248);
            this.pn_FaxBoxList.Name = "pn_FaxBoxList";
            this.pn_FaxBoxList.Size = new System.Drawing.Size(DEFAULT_BOX_PANEL_WIDTH, 296);
            this.pn_FaxBoxList.TabIndex = 31;
            // 
            // lbl_SortValue
            // 
            this.lbl_SortValue.AutoSize = true;
            this.lbl_SortValue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_SortValue.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_SortValue.Location = new System.Drawing.Point(622, 137);
            this.lbl_SortValue.Name = "lbl_SortValue";
            this.lbl_SortValue.Size = new System.Drawing.Size(85, 12);
            this.lbl_SortValue.TabIndex = 32;
            this.lbl_SortValue.Text = "정렬기준: 날짜";
            this.lbl_SortValue.Click += new System.EventHandler(this.lbl_SortValue_Click);
            // 
            // lbl_SortType
            // 
            this.lbl_SortType.AutoSize = true;
            this.lbl_SortType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_SortType.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_SortType.Location = new System.Drawing.Point(721, 137);
            this.lbl_SortType.Name = "lbl_SortType";
            this.lbl_SortType.Size = new System.Drawing.Size(63, 12);
            this.lbl_SortType.TabIndex = 33;
            this.lbl_SortType.Text = "내림차순▼";
            this.lbl_SortType.Click += new System.EventHandler(this.lbl_SortType_Click);
            // 
            // pn_SortValue
            // 
            this.pn_SortValue.BackgroundImage = global::CloudFax.Quamevel.Welladex.Properties.Resources.bg_SortValueList;
            this.pn_SortValue.Controls.Add(this.pn_SortFaxNo);
            this.pn_SortValue.Controls.Add(this.pn_SortRSDate);
            this.pn_SortValue.Controls.Add(this.pn_SortComName);
            this.pn_SortValue.Controls.Add(this.pn_SortSubject);
            this.pn_SortValue.Controls.Add(this.pictureBox2);
            this.pn_SortValue.Controls.Add(this.pn_Sort);
            this.pn_SortValue.Location = new System.Drawing.Point(614, 152);
            this.pn_SortValue.Name = "pn_SortValue";
            this.pn_SortValue.Size = new System.Drawing.Size(97, 103);
            this.pn_SortValue.TabIndex = 30;
            this.pn_SortValue.Visible = false;
            this.pn_SortValue.Paint += new System.Windows.Forms.PaintEventHandler(this.pn_SortValue_Paint);
            // 
            // pn_SortFaxNo
            // 
            this.pn_SortFaxNo.Controls.Add(this.lbl_SortFaxNo);
            this.pn_SortFaxNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_SortFaxNo.Location = new System.Drawing.Point(1, 82);
            this.pn_SortFaxNo.Name = "pn_SortFaxNo";
            this.pn_SortFaxNo.Size = new System.Drawing.Size(95, 20);
            this.pn_SortFaxNo.TabIndex = 4;
            this.pn_SortFaxNo.Tag = "-1";
            this.pn_SortFaxNo.Click += new System.EventHandler(this.pn_SortFaxNo_Click);
            this.pn_SortFaxNo.MouseLeave += new System.EventHandler(this.pn_SortFaxNo_MouseLeave);
            this.pn_SortFaxNo.MouseHover += new System.EventHandler(this.pn_SortFaxNo_MouseHover);
            // 
            // lbl_SortFaxNo
            // 
            this.lbl_SortFaxNo.AutoSize = true;
            this.lbl_SortFaxNo.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_SortFaxNo.Location = new System.Drawing.Point(21, 3);
            this.lbl_SortFaxNo.Name = "lbl_SortFaxNo";
            this.lbl_SortFaxNo.Size = new System.Drawing.Size(53, 12);
            this.lbl_SortFaxNo.TabIndex = 0;
            this.lbl_SortFaxNo.Text = "팩스번호";
            this.lbl_SortFaxNo.Click += new System.EventHandler(this.lbl_SortFaxNo_Click);
            this.lbl_SortFaxNo.MouseLeave += new System.EventHandler(this.lbl_SortFaxNo_MouseLeave);
            this.lbl_SortFaxNo.MouseHover += new System.EventHandler(this.lbl_SortFaxNo_MouseHover);
            // 
            // pn_SortRSDate
            // 
            this.pn_SortRSDate.Controls.Add(this.lbl_SortRSDate);
            this.pn_SortRSDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_SortRSDate.Location = new System.Drawing.Point(1, 22);
            this.pn_SortRSDate.Name = "pn_SortRSDate";
            this.pn_SortRSDate.Size = new System.Drawing.Size(95, 20);
            this.pn_SortRSDate.TabIndex = 1;
            this.pn_SortRSDate.Tag = "-1";
            this.pn_SortRSDate.Click += new System.EventHandler(this.pn_SortRSDate_Click);
            this.pn_SortRSDate.MouseLeave += new System.EventHandler(this.pn_SortRSDate_MouseLeave);
            this.pn_SortRSDate.MouseHover += new System.EventHandler(this.pn_SortRSDate_MouseHover);
            // 
            // lbl_SortRSDate
            // 
            this.lbl_SortRSDate.AutoSize = true;
            this.lbl_SortRSDate.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_SortRSDate.Location = new System.Drawing.Point(33, 3);
            this.lbl_SortRSDate.Name = "lbl_SortRSDate";
            this.lbl_SortRSDate.Size = new System.Drawing.Size(29, 12);
            this.lbl_SortRSDate.TabIndex = 0;
            this.lbl_SortRSDate.Text = "날짜";
            this.lbl_SortRSDate.Click += new System.EventHandler(this.lbl_SortRSDate_Click);
            this.lbl_SortRSDate.MouseLeave += new System.EventHandler(this.lbl_SortRSDate_MouseLeave);
            this.lbl_SortRSDate.MouseHover += new System.EventHandler(this.lbl_SortRSDate_MouseHover);
            // 
            // pn_SortComName
            // 
            this.pn_SortComName.Controls.Add(this.lbl_SortComName);
            this.pn_SortComName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_SortComName.Location = new System.Drawing.Point(1, 62);
            this.pn_SortComName.Name = "pn_SortComName";
            this.pn_SortComName.Size = new System.Drawing.Size(95, 20);
            this.pn_SortComName.TabIndex = 3;
            this.pn_SortComName.Tag = "-1";
            this.pn_SortComName.Click += new System.EventHandler(this.pn_SortComName_Click);
            this.pn_SortComName.MouseLeave += new System.EventHandler(this.pn_SortComName_MouseLeave);
            this.pn_SortComName.MouseHover += new System.EventHandler(this.pn_SortComName_MouseHover);
            // 
            // lbl_SortComName
            // 
            this.lbl_SortComName.AutoSize = true;
            this.lbl_SortComName.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_SortComName.Location = new System.Drawing.Point(33, 3);
            this.lbl_SortComName.Name = "lbl_SortComName";
            this.lbl_SortComName.Size = new System.Drawing.Size(29, 12);
            this.lbl_SortComName.TabIndex = 0;
            this.lbl_SortComName.Text = "회사";
            this.lbl_SortComName.Click += new System.EventHandler(this.lbl_SortComName_Click);
            this.lbl_SortComName.MouseLeave += new System.EventHandler(this.lbl_SortComName_MouseLeave);
            this.lbl_SortComName.MouseHover += new System.EventHandler(this.lbl_SortComName_MouseHover);
            // 
            // pn_SortSubject
            // 
            this.pn_SortSubject.Controls.Add(this.lbl_SortSubject);
            this.pn_SortSubject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_SortSubject.Location = new System.Drawing.Point(1, 42);
            this.pn_SortSubject.Name = "pn_SortSubject";
            this.pn_SortSubject.Size = new System.Drawing.Size(95, 20);
            this.pn_SortSubject.TabIndex = 2;
            this.pn_SortSubject.Tag = "-1";
            this.pn_SortSubject.Click += new System.EventHandler(this.pn_SortSubject_Click);
            this.pn_SortSubject.MouseLeave += new System.EventHandler(this.pn_SortSubject_MouseLeave);
            this.pn_SortSubject.MouseHover += new System.EventHandler(this.pn_SortSubject_MouseHover);
            // 
            // lbl_SortSubject
            // 
            this.lbl_SortSubject.AutoSize = true;
            this.lbl_SortSubject.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_SortSubject.Location = new System.Drawing.Point(33, 3);
            this.lbl_SortSubject.Name = "lbl_SortSubject";
            this.lbl_SortSubject.Size = new System.Drawing.Size(29, 12);
            this.lbl_SortSubject.TabIndex = 0;
            this.lbl_SortSubject.Text = "제목";
            this.lbl_SortSubject.Click += new System.EventHandler(this.lbl_SortSubject_Click);
            this.lbl_SortSubject.MouseLeave += new System.EventHandler(this.lbl_SortSubject_MouseLeave);
            this.lbl_SortSubject.MouseHover += new System.EventHandler(this.lbl_SortSubject_MouseHover);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_FaxNoBorder;
            this.pictureBox2.Location = new System.Drawing.Point(1, 21);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(95, 1);
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // pn_Sort
            // 
            this.pn_Sort.Controls.Add(this.label2);
            this.pn_Sort.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pn_Sort.Location = new System.Drawing.Point(1, 1);
            this.pn_Sort.Name = "pn_Sort";
            this.pn_Sort.Size = new System.Drawing.Size(95, 20);
            this.pn_Sort.TabIndex = 0;
            this.pn_Sort.Tag = "-1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label2.Location = new System.Drawing.Point(33, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "정렬";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label8.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label8.Location = new System.Drawing.Point(708, 138);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 12);
            this.label8.TabIndex = 34;
            this.label8.Text = "-";
            // 
            // pn_AllFaxNoList
            // 
            this.pn_AllFaxNoList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(57)))), ((int)(((byte)(72)))));
            this.pn_AllFaxNoList.Controls.Add(this.lbl_PrimaryMiniName);
            this.pn_AllFaxNoList.Controls.Add(this.lbl_PrimaryFaxNo);
            this.pn_AllFaxNoList.Controls.Add(this.btn_FaxNoList);
            this.pn_AllFaxNoList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pn_AllFaxNoList.Location = new System.Drawing.Point(DEFAULT_BOX_PANEL_LOCATION_X, 124);
            this.pn_AllFaxNoList.Name = "pn_AllFaxNoList";
            this.pn_AllFaxNoList.Size = new System.Drawing.Size(DEFAULT_BOX_PANEL_WIDTH, DEFAULT_FAXNO_PANEL_HEIGHT);
            this.pn_AllFaxNoList.TabIndex = DEFAULT_BOX_PANEL_HEIGHT;
            this.pn_AllFaxNoList.Click += new System.EventHandler(this.pn_AllFaxNoList_Click);
            // 
            // cb_Year
            // 
            this.cb_Year.BackColor = System.Drawing.Color.White;
            this.cb_Year.Font = new System.Drawing.Font("돋움", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cb_Year.FormattingEnabled = true;
            this.cb_Year.Location = new System.Drawing.Point(190, 91);
            this.cb_Year.Name = "cb_Year";
            this.cb_Year.Size = new System.Drawing.Size(78, 21);
            this.cb_Year.TabIndex = 38;
            this.cb_Year.SelectedIndexChanged += new System.EventHandler(this.cb_Year_SelectedIndexChanged);
            this.cb_Year.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_Year_KeyPress);
            // 
            // txt_box_Search
            // 
            this.txt_box_Search.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt_box_Search.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_box_Search.ForeColor = System.Drawing.SystemColors.Window;
            this.txt_box_Search.Location = new System.Drawing.Point(487, 89);
            this.txt_box_Search.Name = "txt_box_Search";
            this.txt_box_Search.Size = new System.Drawing.Size(209, 27);
            this.txt_box_Search.Subject = null;
            this.txt_box_Search.TabIndex = 18;
            this.txt_box_Search.TabStop = false;
            this.txt_box_Search.text = "검색어를 입력하세요.";
            this.txt_box_Search.KeyEnter += new CloudFax.Quamevel.Welladex.textbox.UserKeyDownEventHandler(this.txt_box_Search_KeyEnter);
            // 
            // pbFaxBoxAddLoading
            // 
            this.pbFaxBoxAddLoading.BackgroundImage = global::CloudFax.Quamevel.Welladex.Properties.Resources.bg_AddressLoading;
            this.pbFaxBoxAddLoading.Location = new System.Drawing.Point(803, 264);
            this.pbFaxBoxAddLoading.Name = "pbFaxBoxAddLoading";
            this.pbFaxBoxAddLoading.Size = new System.Drawing.Size(400, 300);
            this.pbFaxBoxAddLoading.TabIndex = 1;
            this.pbFaxBoxAddLoading.TabStop = false;
            // 
            // frmFaxBoxAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::CloudFax.Quamevel.Welladex.Properties.Resources.bg_FaxBoxAdd;
            this.ClientSize = new System.Drawing.Size(837, 596);
            this.Controls.Add(this.pbFaxBoxAddLoading);
            this.Controls.Add(this.cb_Year);
            this.Controls.Add(this.pn_AllFaxNoList);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.pn_SortValue);
            this.Controls.Add(this.lbl_SortType);
            this.Controls.Add(this.lbl_SortValue);
            this.Controls.Add(this.pn_FaxNoList);
            this.Controls.Add(this.pn_SendBox);
            this.Controls.Add(this.pn_FaxBoxList);
            this.Controls.Add(this.pn_Detail_Search);
            this.Controls.Add(this.pn_FaxStatus);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Next);
            this.Controls.Add(this.btn_Rear_Next);
            this.Controls.Add(this.btn_Prev);
            this.Controls.Add(this.btn_Front_Prev);
            this.Controls.Add(this.pn_ShareBox);
            this.Controls.Add(this.pn_ReceiveBox);
            this.Controls.Add(this.btn_Detail_Search);
            this.Controls.Add(this.btn_Search);
            this.Controls.Add(this.chk_AllCheck);
            this.Controls.Add(this.btn_Refresh);
            this.Controls.Add(this.btn_Load);
            this.Controls.Add(this.cb_Month);
            this.Controls.Add(this.lbl_FaxBoxName);
            this.Controls.Add(this.pb_SendBox);
            this.Controls.Add(this.pb_FaxBox);
            this.Controls.Add(this.btn_FaxAdd);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.pn_FaxList);
            this.Controls.Add(this.txt_box_Search);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFaxBoxAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "팩스함";
            this.Load += new System.EventHandler(this.frmFaxBoxAdd_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmFaxBoxAdd_MouseDown);
            this.pn_ReceiveBox.ResumeLayout(false);
            this.pn_ReceiveBox.PerformLayout();
            this.pn_ShareBox.ResumeLayout(false);
            this.pn_ShareBox.PerformLayout();
            this.pn_FaxList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Empty)).EndInit();
            this.pn_FaxNoList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pn_FaxNo.ResumeLayout(false);
            this.pn_FaxNo.PerformLayout();
            this.pn_Detail_Search.ResumeLayout(false);
            this.pn_Detail_Search.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Reset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Search_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Next)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Rear_Next)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Prev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Front_Prev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FaxNoList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Detail_Search)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Search)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Refresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Load)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_SendBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FaxAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).EndInit();
            this.pn_FaxStatus.ResumeLayout(false);
            this.pn_FaxStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Fail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_BulkSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Sending)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Wait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Send)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_All)).EndInit();
            this.pn_SendBox.ResumeLayout(false);
            this.pn_SendBox.PerformLayout();
            this.pn_SortValue.ResumeLayout(false);
            this.pn_SortFaxNo.ResumeLayout(false);
            this.pn_SortFaxNo.PerformLayout();
            this.pn_SortRSDate.ResumeLayout(false);
            this.pn_SortRSDate.PerformLayout();
            this.pn_SortComName.ResumeLayout(false);
            this.pn_SortComName.PerformLayout();
            this.pn_SortSubject.ResumeLayout(false);
            this.pn_SortSubject.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pn_Sort.ResumeLayout(false);
            this.pn_Sort.PerformLayout();
            this.pn_AllFaxNoList.ResumeLayout(false);
            this.pn_AllFaxNoList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFaxBoxAddLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_FaxAllCnt;
    }
}
