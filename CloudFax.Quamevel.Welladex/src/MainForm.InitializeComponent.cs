/*
 * Builds the fax-sending main window: it creates its controls, loads images and grid settings from
 * resources, hooks up their event handlers and places them in panels.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;

using Newtonsoft.Json;
using C1.Win.C1FlexGrid;

using CloudFax.Quamevel.Welladex.Properties;
using System.Collections.Concurrent;
using System.Linq.Expressions;

namespace CloudFax.Quamevel.Welladex
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Layout is suspended and BeginInit is called on the grids and picture boxes before their
        /// properties are set. Layout resumes and EndInit runs only at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ttReceiver = new System.Windows.Forms.ToolTip(this.components);
            this.ttFaxFile = new System.Windows.Forms.ToolTip(this.components);
            this.cb_FaxNo = new System.Windows.Forms.ComboBox();
            this.lbl_RemainPoint = new System.Windows.Forms.Label();
            this.lbl_FaxNo = new System.Windows.Forms.Label();
            this.ttFaxLock = new System.Windows.Forms.ToolTip(this.components);
            this.lbl_FaxSubject = new System.Windows.Forms.Label();
            this.lbl_Receiver4 = new System.Windows.Forms.Label();
            this.lbl_File4 = new System.Windows.Forms.Label();
            this.lbl_Required2 = new System.Windows.Forms.Label();
            this.lbl_FileUpload_Error = new System.Windows.Forms.Label();
            this.chk_SetCover = new System.Windows.Forms.CheckBox();
            this.lbl_Receiver3 = new System.Windows.Forms.Label();
            this.lbl_File3 = new System.Windows.Forms.Label();
            this.pn_bgroup = new System.Windows.Forms.Panel();
            this.btn_Send_FaxSms = new System.Windows.Forms.PictureBox();
            this.btn_Send_Fax = new System.Windows.Forms.PictureBox();
            this.btn_Clear = new System.Windows.Forms.PictureBox();
            this.lbl_Receiver2 = new System.Windows.Forms.Label();
            this.lbl_File2 = new System.Windows.Forms.Label();
            this.lbl_FaxUnit2 = new System.Windows.Forms.Label();
            this.lbl_Point2 = new System.Windows.Forms.Label();
            this.lbl_Receiver1 = new System.Windows.Forms.Label();
            this.lbl_File1 = new System.Windows.Forms.Label();
            this.lbl_FaxUnit1 = new System.Windows.Forms.Label();
            this.lbl_Point1 = new System.Windows.Forms.Label();
            this.rbtn_Send = new System.Windows.Forms.RadioButton();
            this.rbtn_ReservationSend = new System.Windows.Forms.RadioButton();
            this.pn_rbtn_Send = new System.Windows.Forms.Panel();
            this.dtPicker = new System.Windows.Forms.DateTimePicker();
            this.rbtn_UnLock = new System.Windows.Forms.RadioButton();
            this.rbtn_Lock = new System.Windows.Forms.RadioButton();
            this.pn_rbtn_FaxLock = new System.Windows.Forms.Panel();
            this.lbl_FaxLock = new System.Windows.Forms.Label();
            this.lbl_RSDate = new System.Windows.Forms.Label();
            this.gd_Receiver = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_FaxSave_Trans = new System.Windows.Forms.PictureBox();
            this.btn_SendBox = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.btn_FaxSend_Close = new System.Windows.Forms.PictureBox();
            this.btn_FaxSend_Save = new System.Windows.Forms.PictureBox();
            this.gd_Address = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label20 = new System.Windows.Forms.Label();
            this.pb_save = new System.Windows.Forms.PictureBox();
            this.lbl_RemainPoint3 = new System.Windows.Forms.Label();
            this.lbl_RemainPoint2 = new System.Windows.Forms.Label();
            this.IcoQuamevelFax = new System.Windows.Forms.NotifyIcon(this.components);
            this.cMSMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_03 = new System.Windows.Forms.ToolStripMenuItem();
            this.lbl_Required1 = new System.Windows.Forms.Label();
            this.pb_Minimum = new System.Windows.Forms.PictureBox();
            this.pb_Logout = new System.Windows.Forms.PictureBox();
            this.pb_Title = new System.Windows.Forms.PictureBox();
            this.pb_Close = new System.Windows.Forms.PictureBox();
            this.gd_File = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btn_FileUpload_Error = new System.Windows.Forms.PictureBox();
            this.pb_Circle4 = new System.Windows.Forms.PictureBox();
            this.pb_FaxLock = new System.Windows.Forms.PictureBox();
            this.pb_Circle5 = new System.Windows.Forms.PictureBox();
            this.pb_Circle9 = new System.Windows.Forms.PictureBox();
            this.pb_Circle8 = new System.Windows.Forms.PictureBox();
            this.pb_Circle7 = new System.Windows.Forms.PictureBox();
            this.pb_Circle6 = new System.Windows.Forms.PictureBox();
            this.btn_Refresh_Point = new System.Windows.Forms.PictureBox();
            this.btn_Charge_Point = new System.Windows.Forms.PictureBox();
            this.pb_Circle1 = new System.Windows.Forms.PictureBox();
            this.pb_Circle2 = new System.Windows.Forms.PictureBox();
            this.btn_Add_Doc = new System.Windows.Forms.PictureBox();
            this.btn_Delete_File = new System.Windows.Forms.PictureBox();
            this.btn_Preview_all = new System.Windows.Forms.PictureBox();
            this.btn_Scan = new System.Windows.Forms.PictureBox();
            this.btn_FaxBox = new System.Windows.Forms.PictureBox();
            this.btn_Delete_Receiver = new System.Windows.Forms.PictureBox();
            this.btn_Get_Receiver = new System.Windows.Forms.PictureBox();
            this.pb_FaxFile = new System.Windows.Forms.PictureBox();
            this.pb_Receiver = new System.Windows.Forms.PictureBox();
            this.pb_FaxNo = new System.Windows.Forms.PictureBox();
            this.pb_Circle3 = new System.Windows.Forms.PictureBox();
            this.pb_Text5 = new System.Windows.Forms.PictureBox();
            this.pb_Text4 = new System.Windows.Forms.PictureBox();
            this.pb_Text3 = new System.Windows.Forms.PictureBox();
            this.pb_Text2 = new System.Windows.Forms.PictureBox();
            this.pb_Text1 = new System.Windows.Forms.PictureBox();
            this.pb_Bottom = new System.Windows.Forms.PictureBox();
            this.pn_FileUpLoading = new System.Windows.Forms.Panel();
            this.pb_FileUploding_Close = new System.Windows.Forms.PictureBox();
            this.lbl_Page = new System.Windows.Forms.Label();
            this.pn_BookMarkList = new CloudFax.Quamevel.Welladex.Component.bookmarklist();
            this.pn_SubjectList = new CloudFax.Quamevel.Welladex.Component.subjectlist();
            this.one_Box2 = new onelinebox();
            this.txt_box_FaxSubject = new textbox();
            this.one_Box4 = new onelinebox();
            this.one_Box3 = new onelinebox();
            this.one_Box1 = new onelinebox();
            this.cb_TimePicker = new CloudFax.Quamevel.Welladex.Component.combobox();
            this.two_Box1 = new twolinebox();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.pn_FaxSendLoading = new System.Windows.Forms.Panel();
            this.pn_bgroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Send_FaxSms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Send_Fax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Clear)).BeginInit();
            this.pn_rbtn_Send.SuspendLayout();
            this.pn_rbtn_FaxLock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gd_Receiver)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FaxSave_Trans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_SendBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FaxSend_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FaxSend_Save)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gd_Address)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_save)).BeginInit();
            this.cMSMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Minimum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Logout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gd_File)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FileUpload_Error)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Refresh_Point)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Charge_Point)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Add_Doc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete_File)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Preview_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Scan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FaxBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete_Receiver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Get_Receiver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Receiver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Text5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Text4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Text3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Text2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Text1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Bottom)).BeginInit();
            this.pn_FileUpLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FileUploding_Close)).BeginInit();
            this.SuspendLayout();
            // 
            // ttReceiver
            // 
            this.ttReceiver.IsBalloon = true;
            this.ttReceiver.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttReceiver.ToolTipTitle = "받는사람이란?";
            // 
            // ttFaxFile
            // 
            this.ttFaxFile.IsBalloon = true;
            this.ttFaxFile.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttFaxFile.ToolTipTitle = "전송문서란?";
            // 
            // cb_FaxNo
            // 
            this.cb_FaxNo.Cursor = System.Windows.Forms.Cursors.Default;
            this.cb_FaxNo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cb_FaxNo.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cb_FaxNo.FormattingEnabled = true;
            this.cb_FaxNo.Location = new System.Drawing.Point(256, 45);
            this.cb_FaxNo.Name = "cb_FaxNo";
            this.cb_FaxNo.Size = new System.Drawing.Size(168, 20);
            this.cb_FaxNo.TabIndex = 0;
            this.cb_FaxNo.SelectedIndexChanged += new System.EventHandler(this.cb_FaxNo_SelectedIndexChanged);
            this.cb_FaxNo.Click += new System.EventHandler(this.cb_FaxNo_Click);
            this.cb_FaxNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_FaxNo_KeyPress);
            // 
            // lbl_RemainPoint
            // 
            this.lbl_RemainPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_RemainPoint.AutoSize = true;
            this.lbl_RemainPoint.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_RemainPoint.Location = new System.Drawing.Point(684, 49);
            this.lbl_RemainPoint.Name = "lbl_RemainPoint";
            this.lbl_RemainPoint.Size = new System.Drawing.Size(65, 12);
            this.lbl_RemainPoint.TabIndex = 27;
            this.lbl_RemainPoint.Text = "잔여포인트";
            this.lbl_RemainPoint.Click += new System.EventHandler(this.lbl_RemainPoint_Click);
            // 
            // lbl_FaxNo
            // 
            this.lbl_FaxNo.AutoSize = true;
            this.lbl_FaxNo.BackColor = System.Drawing.Color.Transparent;
            this.lbl_FaxNo.CausesValidation = false;
            this.lbl_FaxNo.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_FaxNo.Location = new System.Drawing.Point(197, 49);
            this.lbl_FaxNo.Name = "lbl_FaxNo";
            this.lbl_FaxNo.Size = new System.Drawing.Size(53, 12);
            this.lbl_FaxNo.TabIndex = 26;
            this.lbl_FaxNo.Text = "팩스번호";
            this.lbl_FaxNo.Click += new System.EventHandler(this.lbl_FaxNo_Click);
            // 
            // ttFaxLock
            // 
            this.ttFaxLock.IsBalloon = true;
            this.ttFaxLock.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ttFaxLock.ToolTipTitle = "팩스문서잠금이란?";
            // 
            // lbl_FaxSubject
            // 
            this.lbl_FaxSubject.AutoSize = true;
            this.lbl_FaxSubject.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_FaxSubject.Location = new System.Drawing.Point(195, 90);
            this.lbl_FaxSubject.Name = "lbl_FaxSubject";
            this.lbl_FaxSubject.Size = new System.Drawing.Size(53, 12);
            this.lbl_FaxSubject.TabIndex = 28;
            this.lbl_FaxSubject.Text = "관리제목";
            this.lbl_FaxSubject.Click += new System.EventHandler(this.lbl_FaxSubject_Click);
            // 
            // lbl_Receiver4
            // 
            this.lbl_Receiver4.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Receiver4.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Receiver4.Location = new System.Drawing.Point(99, 171);
            this.lbl_Receiver4.Name = "lbl_Receiver4";
            this.lbl_Receiver4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_Receiver4.Size = new System.Drawing.Size(17, 12);
            this.lbl_Receiver4.TabIndex = 35;
            this.lbl_Receiver4.Text = "명";
            this.lbl_Receiver4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Receiver4.Click += new System.EventHandler(this.lbl_Receiver4_Click);
            // 
            // lbl_File4
            // 
            this.lbl_File4.AutoSize = true;
            this.lbl_File4.BackColor = System.Drawing.Color.Transparent;
            this.lbl_File4.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_File4.Location = new System.Drawing.Point(100, 341);
            this.lbl_File4.Name = "lbl_File4";
            this.lbl_File4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl_File4.Size = new System.Drawing.Size(17, 12);
            this.lbl_File4.TabIndex = 36;
            this.lbl_File4.Text = "장";
            this.lbl_File4.Click += new System.EventHandler(this.lbl_File4_Click);
            // 
            // lbl_Required2
            // 
            this.lbl_Required2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Required2.AutoSize = true;
            this.lbl_Required2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Required2.Location = new System.Drawing.Point(813, 115);
            this.lbl_Required2.Name = "lbl_Required2";
            this.lbl_Required2.Size = new System.Drawing.Size(161, 12);
            this.lbl_Required2.TabIndex = 55;
            this.lbl_Required2.Text = "표시는 필수입력 사항입니다.";
            this.lbl_Required2.Click += new System.EventHandler(this.lbl_Required2_Click);
            // 
            // lbl_FileUpload_Error
            // 
            this.lbl_FileUpload_Error.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_FileUpload_Error.AutoSize = true;
            this.lbl_FileUpload_Error.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_FileUpload_Error.Location = new System.Drawing.Point(710, 479);
            this.lbl_FileUpload_Error.Name = "lbl_FileUpload_Error";
            this.lbl_FileUpload_Error.Size = new System.Drawing.Size(199, 12);
            this.lbl_FileUpload_Error.TabIndex = 56;
            this.lbl_FileUpload_Error.Text = "- 파일변환을 하지 못하는 경우 확인";
            this.lbl_FileUpload_Error.Click += new System.EventHandler(this.lbl_FileUpload_Error_Click);
            // 
            // chk_SetCover
            // 
            this.chk_SetCover.AutoSize = true;
            this.chk_SetCover.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chk_SetCover.Location = new System.Drawing.Point(174, 479);
            this.chk_SetCover.Name = "chk_SetCover";
            this.chk_SetCover.Size = new System.Drawing.Size(422, 16);
            this.chk_SetCover.TabIndex = 57;
            this.chk_SetCover.Text = "팩스표지(선택하면 전송하는 문서 앞에 첨부되며 50포인트가 차감됩니다.)";
            this.chk_SetCover.UseVisualStyleBackColor = true;
            this.chk_SetCover.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chk_SetCover_MouseClick);
            // 
            // lbl_Receiver3
            // 
            this.lbl_Receiver3.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Receiver3.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Receiver3.Location = new System.Drawing.Point(60, 171);
            this.lbl_Receiver3.Name = "lbl_Receiver3";
            this.lbl_Receiver3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_Receiver3.Size = new System.Drawing.Size(36, 12);
            this.lbl_Receiver3.TabIndex = 69;
            this.lbl_Receiver3.Text = "0";
            this.lbl_Receiver3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_Receiver3.Click += new System.EventHandler(this.lbl_Receiver3_Click);
            // 
            // lbl_File3
            // 
            this.lbl_File3.BackColor = System.Drawing.Color.Transparent;
            this.lbl_File3.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_File3.Location = new System.Drawing.Point(60, 341);
            this.lbl_File3.Name = "lbl_File3";
            this.lbl_File3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_File3.Size = new System.Drawing.Size(36, 12);
            this.lbl_File3.TabIndex = 70;
            this.lbl_File3.Text = "0";
            this.lbl_File3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbl_File3.Click += new System.EventHandler(this.lbl_File3_Click);
            // 
            // pn_bgroup
            // 
            this.pn_bgroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(240)))));
            this.pn_bgroup.Controls.Add(this.btn_Send_FaxSms);
            this.pn_bgroup.Controls.Add(this.btn_Send_Fax);
            this.pn_bgroup.Controls.Add(this.btn_Clear);
            this.pn_bgroup.Location = new System.Drawing.Point(374, 699);
            this.pn_bgroup.Name = "pn_bgroup";
            this.pn_bgroup.Size = new System.Drawing.Size(308, 35);
            this.pn_bgroup.TabIndex = 71;
            // 
            // btn_Send_FaxSms
            // 
            this.btn_Send_FaxSms.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Send_FaxSms.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Send_FaxSms.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_FaxSMSSend;
            this.btn_Send_FaxSms.Location = new System.Drawing.Point(173, 6);
            this.btn_Send_FaxSms.Name = "btn_Send_FaxSms";
            this.btn_Send_FaxSms.Size = new System.Drawing.Size(125, 21);
            this.btn_Send_FaxSms.TabIndex = 37;
            this.btn_Send_FaxSms.TabStop = false;
            this.btn_Send_FaxSms.Click += new System.EventHandler(this.btn_Send_FaxSms_Click);
            this.btn_Send_FaxSms.MouseLeave += new System.EventHandler(this.btn_Send_FaxSms_MouseLeave);
            this.btn_Send_FaxSms.MouseHover += new System.EventHandler(this.btn_Send_FaxSms_MouseHover);
            // 
            // btn_Send_Fax
            // 
            this.btn_Send_Fax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Send_Fax.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Send_Fax.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_FaxSend;
            this.btn_Send_Fax.Location = new System.Drawing.Point(83, 6);
            this.btn_Send_Fax.Name = "btn_Send_Fax";
            this.btn_Send_Fax.Size = new System.Drawing.Size(84, 21);
            this.btn_Send_Fax.TabIndex = 8;
            this.btn_Send_Fax.TabStop = false;
            this.btn_Send_Fax.Click += new System.EventHandler(this.btn_Send_Fax_Click);
            this.btn_Send_Fax.MouseLeave += new System.EventHandler(this.btn_Send_Fax_MouseLeave);
            this.btn_Send_Fax.MouseHover += new System.EventHandler(this.btn_Send_Fax_MouseHover);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Clear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Clear.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Close;
            this.btn_Clear.Location = new System.Drawing.Point(12, 7);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(64, 21);
            this.btn_Clear.TabIndex = 51;
            this.btn_Clear.TabStop = false;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            this.btn_Clear.MouseLeave += new System.EventHandler(this.btn_Clear_MouseLeave);
            this.btn_Clear.MouseHover += new System.EventHandler(this.btn_Clear_MouseHover);
            // 
            // lbl_Receiver2
            // 
            this.lbl_Receiver2.AutoSize = true;
            this.lbl_Receiver2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Receiver2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Receiver2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(144)))), ((int)(((byte)(251)))));
            this.lbl_Receiver2.Location = new System.Drawing.Point(251, 632);
            this.lbl_Receiver2.Name = "lbl_Receiver2";
            this.lbl_Receiver2.Size = new System.Drawing.Size(27, 12);
            this.lbl_Receiver2.TabIndex = 65;
            this.lbl_Receiver2.Text = "0 명";
            this.lbl_Receiver2.Click += new System.EventHandler(this.lbl_Receiver2_Click);
            // 
            // lbl_File2
            // 
            this.lbl_File2.AutoSize = true;
            this.lbl_File2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_File2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_File2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(144)))), ((int)(((byte)(251)))));
            this.lbl_File2.Location = new System.Drawing.Point(459, 632);
            this.lbl_File2.Name = "lbl_File2";
            this.lbl_File2.Size = new System.Drawing.Size(27, 12);
            this.lbl_File2.TabIndex = 66;
            this.lbl_File2.Text = "0 장";
            this.lbl_File2.Click += new System.EventHandler(this.lbl_File2_Click);
            // 
            // lbl_FaxUnit2
            // 
            this.lbl_FaxUnit2.AutoSize = true;
            this.lbl_FaxUnit2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_FaxUnit2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_FaxUnit2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(144)))), ((int)(((byte)(251)))));
            this.lbl_FaxUnit2.Location = new System.Drawing.Point(685, 632);
            this.lbl_FaxUnit2.Name = "lbl_FaxUnit2";
            this.lbl_FaxUnit2.Size = new System.Drawing.Size(23, 12);
            this.lbl_FaxUnit2.TabIndex = 67;
            this.lbl_FaxUnit2.Text = "0 P";
            this.lbl_FaxUnit2.Click += new System.EventHandler(this.lbl_FaxUnit2_Click);
            // 
            // lbl_Point2
            // 
            this.lbl_Point2.AutoSize = true;
            this.lbl_Point2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Point2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Point2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(144)))), ((int)(((byte)(251)))));
            this.lbl_Point2.Location = new System.Drawing.Point(857, 632);
            this.lbl_Point2.Name = "lbl_Point2";
            this.lbl_Point2.Size = new System.Drawing.Size(23, 12);
            this.lbl_Point2.TabIndex = 68;
            this.lbl_Point2.Text = "0 P";
            this.lbl_Point2.Click += new System.EventHandler(this.lbl_Point2_Click);
            // 
            // lbl_Receiver1
            // 
            this.lbl_Receiver1.AutoSize = true;
            this.lbl_Receiver1.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Receiver1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Receiver1.Location = new System.Drawing.Point(195, 632);
            this.lbl_Receiver1.Name = "lbl_Receiver1";
            this.lbl_Receiver1.Size = new System.Drawing.Size(53, 12);
            this.lbl_Receiver1.TabIndex = 31;
            this.lbl_Receiver1.Text = "수신자수";
            this.lbl_Receiver1.Click += new System.EventHandler(this.lbl_Receiver1_Click);
            // 
            // lbl_File1
            // 
            this.lbl_File1.AutoSize = true;
            this.lbl_File1.BackColor = System.Drawing.Color.White;
            this.lbl_File1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_File1.Location = new System.Drawing.Point(403, 632);
            this.lbl_File1.Name = "lbl_File1";
            this.lbl_File1.Size = new System.Drawing.Size(53, 12);
            this.lbl_File1.TabIndex = 32;
            this.lbl_File1.Text = "문서장수";
            this.lbl_File1.Click += new System.EventHandler(this.lbl_File1_Click);
            // 
            // lbl_FaxUnit1
            // 
            this.lbl_FaxUnit1.AutoSize = true;
            this.lbl_FaxUnit1.BackColor = System.Drawing.Color.Transparent;
            this.lbl_FaxUnit1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_FaxUnit1.Location = new System.Drawing.Point(605, 632);
            this.lbl_FaxUnit1.Name = "lbl_FaxUnit1";
            this.lbl_FaxUnit1.Size = new System.Drawing.Size(77, 12);
            this.lbl_FaxUnit1.TabIndex = 33;
            this.lbl_FaxUnit1.Text = "팩스발송단가";
            this.lbl_FaxUnit1.Click += new System.EventHandler(this.lbl_FaxUnit1_Click);
            // 
            // lbl_Point1
            // 
            this.lbl_Point1.AutoSize = true;
            this.lbl_Point1.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Point1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Point1.Location = new System.Drawing.Point(801, 632);
            this.lbl_Point1.Name = "lbl_Point1";
            this.lbl_Point1.Size = new System.Drawing.Size(53, 12);
            this.lbl_Point1.TabIndex = 34;
            this.lbl_Point1.Text = "예상금액";
            this.lbl_Point1.Click += new System.EventHandler(this.lbl_Point1_Click);
            // 
            // rbtn_Send
            // 
            this.rbtn_Send.AutoSize = true;
            this.rbtn_Send.Checked = true;
            this.rbtn_Send.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.rbtn_Send.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_Send.Location = new System.Drawing.Point(7, 4);
            this.rbtn_Send.Name = "rbtn_Send";
            this.rbtn_Send.Size = new System.Drawing.Size(83, 16);
            this.rbtn_Send.TabIndex = 4;
            this.rbtn_Send.TabStop = true;
            this.rbtn_Send.Text = "즉시보내기";
            this.rbtn_Send.UseVisualStyleBackColor = true;
            this.rbtn_Send.CheckedChanged += new System.EventHandler(this.rbtn_Send_CheckedChanged);
            // 
            // rbtn_ReservationSend
            // 
            this.rbtn_ReservationSend.AutoSize = true;
            this.rbtn_ReservationSend.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.rbtn_ReservationSend.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_ReservationSend.Location = new System.Drawing.Point(106, 4);
            this.rbtn_ReservationSend.Name = "rbtn_ReservationSend";
            this.rbtn_ReservationSend.Size = new System.Drawing.Size(83, 16);
            this.rbtn_ReservationSend.TabIndex = 5;
            this.rbtn_ReservationSend.Text = "예약보내기";
            this.rbtn_ReservationSend.UseVisualStyleBackColor = true;
            this.rbtn_ReservationSend.CheckedChanged += new System.EventHandler(this.rbtn_ReservationSend_CheckedChanged);
            // 
            // pn_rbtn_Send
            // 
            this.pn_rbtn_Send.BackColor = System.Drawing.Color.Transparent;
            this.pn_rbtn_Send.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pn_rbtn_Send.Controls.Add(this.rbtn_ReservationSend);
            this.pn_rbtn_Send.Controls.Add(this.rbtn_Send);
            this.pn_rbtn_Send.Location = new System.Drawing.Point(298, 524);
            this.pn_rbtn_Send.Name = "pn_rbtn_Send";
            this.pn_rbtn_Send.Size = new System.Drawing.Size(193, 23);
            this.pn_rbtn_Send.TabIndex = 62;
            this.pn_rbtn_Send.Click += new System.EventHandler(this.pn_rbtn_Send_Click);
            // 
            // dtPicker
            // 
            this.dtPicker.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.dtPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtPicker.Location = new System.Drawing.Point(502, 526);
            this.dtPicker.Name = "dtPicker";
            this.dtPicker.Size = new System.Drawing.Size(107, 21);
            this.dtPicker.TabIndex = 6;
            this.dtPicker.Value = new System.DateTime(2018, 7, 10, 0, 0, 0, 0);
            // 
            // rbtn_UnLock
            // 
            this.rbtn_UnLock.AutoSize = true;
            this.rbtn_UnLock.Checked = true;
            this.rbtn_UnLock.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.rbtn_UnLock.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_UnLock.Location = new System.Drawing.Point(8, 2);
            this.rbtn_UnLock.Name = "rbtn_UnLock";
            this.rbtn_UnLock.Size = new System.Drawing.Size(47, 16);
            this.rbtn_UnLock.TabIndex = 8;
            this.rbtn_UnLock.TabStop = true;
            this.rbtn_UnLock.Text = "해제";
            this.rbtn_UnLock.UseVisualStyleBackColor = true;
            this.rbtn_UnLock.CheckedChanged += new System.EventHandler(this.rbtn_UnLock_CheckedChanged);
            // 
            // rbtn_Lock
            // 
            this.rbtn_Lock.AutoSize = true;
            this.rbtn_Lock.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.rbtn_Lock.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rbtn_Lock.Location = new System.Drawing.Point(106, 2);
            this.rbtn_Lock.Name = "rbtn_Lock";
            this.rbtn_Lock.Size = new System.Drawing.Size(47, 16);
            this.rbtn_Lock.TabIndex = 9;
            this.rbtn_Lock.Text = "잠금";
            this.rbtn_Lock.UseVisualStyleBackColor = true;
            this.rbtn_Lock.CheckedChanged += new System.EventHandler(this.rbtn_Lock_CheckedChanged);
            // 
            // pn_rbtn_FaxLock
            // 
            this.pn_rbtn_FaxLock.BackColor = System.Drawing.Color.Transparent;
            this.pn_rbtn_FaxLock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pn_rbtn_FaxLock.Controls.Add(this.rbtn_Lock);
            this.pn_rbtn_FaxLock.Controls.Add(this.rbtn_UnLock);
            this.pn_rbtn_FaxLock.Location = new System.Drawing.Point(298, 556);
            this.pn_rbtn_FaxLock.Name = "pn_rbtn_FaxLock";
            this.pn_rbtn_FaxLock.Size = new System.Drawing.Size(193, 20);
            this.pn_rbtn_FaxLock.TabIndex = 63;
            this.pn_rbtn_FaxLock.Click += new System.EventHandler(this.pn_rbtn_FaxLock_Click);
            // 
            // lbl_FaxLock
            // 
            this.lbl_FaxLock.AutoSize = true;
            this.lbl_FaxLock.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_FaxLock.Location = new System.Drawing.Point(195, 561);
            this.lbl_FaxLock.Name = "lbl_FaxLock";
            this.lbl_FaxLock.Size = new System.Drawing.Size(77, 12);
            this.lbl_FaxLock.TabIndex = 30;
            this.lbl_FaxLock.Text = "팩스문서잠금";
            this.lbl_FaxLock.Click += new System.EventHandler(this.lbl_FaxLock_Click);
            // 
            // lbl_RSDate
            // 
            this.lbl_RSDate.AutoSize = true;
            this.lbl_RSDate.BackColor = System.Drawing.Color.Transparent;
            this.lbl_RSDate.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_RSDate.Location = new System.Drawing.Point(195, 531);
            this.lbl_RSDate.Name = "lbl_RSDate";
            this.lbl_RSDate.Size = new System.Drawing.Size(53, 12);
            this.lbl_RSDate.TabIndex = 29;
            this.lbl_RSDate.Text = "전송시간";
            this.lbl_RSDate.Click += new System.EventHandler(this.lbl_RSDate_Click);
            // 
            // gd_Receiver
            // 
            this.gd_Receiver.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gd_Receiver.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.gd_Receiver.AutoClipboard = true;
            this.gd_Receiver.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor;
            this.gd_Receiver.BackColor = System.Drawing.Color.White;
            this.gd_Receiver.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gd_Receiver.ColumnInfo = resources.GetString("gd_Receiver.ColumnInfo");
            this.gd_Receiver.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.gd_Receiver.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.gd_Receiver.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.gd_Receiver.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gd_Receiver.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gd_Receiver.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gd_Receiver.Location = new System.Drawing.Point(168, 160);
            this.gd_Receiver.Name = "gd_Receiver";
            this.gd_Receiver.Rows.Count = 5;
            this.gd_Receiver.Rows.DefaultSize = 17;
            this.gd_Receiver.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gd_Receiver.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.gd_Receiver.Size = new System.Drawing.Size(808, 140);
            this.gd_Receiver.StyleInfo = resources.GetString("gd_Receiver.StyleInfo");
            this.gd_Receiver.TabIndex = 2;
            this.gd_Receiver.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.gd_Receiver_AfterSelChange);
            this.gd_Receiver.ChangeEdit += new System.EventHandler(this.gd_Receiver_ChangeEdit);
            this.gd_Receiver.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.gd_Receiver_KeyDownEdit);
            this.gd_Receiver.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gd_Receiver_CellChanged);
            this.gd_Receiver.Enter += new System.EventHandler(this.gd_Receiver_Enter);
            this.gd_Receiver.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gd_Receiver_KeyPress);
            this.gd_Receiver.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gd_Receiver_MouseClick);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btn_FaxSave_Trans);
            this.panel3.Controls.Add(this.btn_SendBox);
            this.panel3.Controls.Add(this.label21);
            this.panel3.Controls.Add(this.label22);
            this.panel3.Controls.Add(this.btn_FaxSend_Close);
            this.panel3.Controls.Add(this.btn_FaxSend_Save);
            this.panel3.Controls.Add(this.gd_Address);
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.pb_save);
            this.panel3.Location = new System.Drawing.Point(1000, 38);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(983, 647);
            this.panel3.TabIndex = 74;
            this.panel3.Visible = false;
            // 
            // btn_FaxSave_Trans
            // 
            this.btn_FaxSave_Trans.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_FaxSave_Trans.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_FaxSend;
            this.btn_FaxSave_Trans.Location = new System.Drawing.Point(488, 326);
            this.btn_FaxSave_Trans.Name = "btn_FaxSave_Trans";
            this.btn_FaxSave_Trans.Size = new System.Drawing.Size(85, 22);
            this.btn_FaxSave_Trans.TabIndex = 78;
            this.btn_FaxSave_Trans.TabStop = false;
            this.btn_FaxSave_Trans.Visible = false;
            this.btn_FaxSave_Trans.Click += new System.EventHandler(this.btn_FaxSave_Trans_Click);
            // 
            // btn_SendBox
            // 
            this.btn_SendBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_SendBox.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_SendResult;
            this.btn_SendBox.Location = new System.Drawing.Point(401, 326);
            this.btn_SendBox.Name = "btn_SendBox";
            this.btn_SendBox.Size = new System.Drawing.Size(85, 22);
            this.btn_SendBox.TabIndex = 77;
            this.btn_SendBox.TabStop = false;
            this.btn_SendBox.Click += new System.EventHandler(this.btn_SendBox_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label21.ForeColor = System.Drawing.Color.Blue;
            this.label21.Location = new System.Drawing.Point(462, 375);
            this.label21.Name = "label21";
            this.label21.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label21.Size = new System.Drawing.Size(11, 12);
            this.label21.TabIndex = 2;
            this.label21.Text = "1";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label22.Location = new System.Drawing.Point(473, 375);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(179, 12);
            this.label22.TabIndex = 76;
            this.label22.Text = "개 있습니다. 저장하시겠습니까?";
            // 
            // btn_FaxSend_Close
            // 
            this.btn_FaxSend_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_FaxSend_Close.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_big_Close;
            this.btn_FaxSend_Close.Location = new System.Drawing.Point(401, 585);
            this.btn_FaxSend_Close.Name = "btn_FaxSend_Close";
            this.btn_FaxSend_Close.Size = new System.Drawing.Size(85, 22);
            this.btn_FaxSend_Close.TabIndex = 74;
            this.btn_FaxSend_Close.TabStop = false;
            this.btn_FaxSend_Close.Click += new System.EventHandler(this.btn_FaxSend_Close_Click);
            // 
            // btn_FaxSend_Save
            // 
            this.btn_FaxSend_Save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_FaxSend_Save.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_big_Save;
            this.btn_FaxSend_Save.Location = new System.Drawing.Point(488, 585);
            this.btn_FaxSend_Save.Name = "btn_FaxSend_Save";
            this.btn_FaxSend_Save.Size = new System.Drawing.Size(85, 22);
            this.btn_FaxSend_Save.TabIndex = 75;
            this.btn_FaxSend_Save.TabStop = false;
            this.btn_FaxSend_Save.Click += new System.EventHandler(this.btn_FaxSend_Save_Click);
            // 
            // gd_Address
            // 
            this.gd_Address.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gd_Address.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.gd_Address.BackColor = System.Drawing.Color.White;
            this.gd_Address.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gd_Address.CellButtonImage = ((System.Drawing.Image)(resources.GetObject("gd_Address.CellButtonImage")));
            this.gd_Address.ColumnInfo = resources.GetString("gd_Address.ColumnInfo");
            this.gd_Address.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.gd_Address.DropMode = C1.Win.C1FlexGrid.DropModeEnum.Automatic;
            this.gd_Address.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.gd_Address.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.gd_Address.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gd_Address.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gd_Address.Location = new System.Drawing.Point(94, 407);
            this.gd_Address.Name = "gd_Address";
            this.gd_Address.Rows.Count = 5;
            this.gd_Address.Rows.DefaultSize = 17;
            this.gd_Address.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gd_Address.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.gd_Address.Size = new System.Drawing.Size(808, 140);
            this.gd_Address.StyleInfo = resources.GetString("gd_Address.StyleInfo");
            this.gd_Address.TabIndex = 73;
            this.gd_Address.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gd_Address_MouseClick);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label20.Location = new System.Drawing.Point(341, 375);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(121, 12);
            this.label20.TabIndex = 1;
            this.label20.Text = "등록되지 않은 정보가";
            // 
            // pb_save
            // 
            this.pb_save.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.bg_FaxSendComplete;
            this.pb_save.Location = new System.Drawing.Point(242, 100);
            this.pb_save.Name = "pb_save";
            this.pb_save.Size = new System.Drawing.Size(509, 205);
            this.pb_save.TabIndex = 0;
            this.pb_save.TabStop = false;
            // 
            // lbl_RemainPoint3
            // 
            this.lbl_RemainPoint3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_RemainPoint3.AutoSize = true;
            this.lbl_RemainPoint3.BackColor = System.Drawing.Color.Transparent;
            this.lbl_RemainPoint3.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_RemainPoint3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(144)))), ((int)(((byte)(251)))));
            this.lbl_RemainPoint3.Location = new System.Drawing.Point(766, 49);
            this.lbl_RemainPoint3.Name = "lbl_RemainPoint3";
            this.lbl_RemainPoint3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl_RemainPoint3.Size = new System.Drawing.Size(13, 12);
            this.lbl_RemainPoint3.TabIndex = 80;
            this.lbl_RemainPoint3.Text = "P";
            this.lbl_RemainPoint3.Click += new System.EventHandler(this.lbl_RemainPoint3_Click);
            // 
            // lbl_RemainPoint2
            // 
            this.lbl_RemainPoint2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_RemainPoint2.AutoSize = true;
            this.lbl_RemainPoint2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_RemainPoint2.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_RemainPoint2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(144)))), ((int)(((byte)(251)))));
            this.lbl_RemainPoint2.Location = new System.Drawing.Point(754, 49);
            this.lbl_RemainPoint2.Name = "lbl_RemainPoint2";
            this.lbl_RemainPoint2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbl_RemainPoint2.Size = new System.Drawing.Size(11, 12);
            this.lbl_RemainPoint2.TabIndex = 79;
            this.lbl_RemainPoint2.Text = "0";
            this.lbl_RemainPoint2.Click += new System.EventHandler(this.lbl_RemainPoint2_Click);
            // 
            // IcoQuamevelFax
            // 
            this.IcoQuamevelFax.Icon = ((System.Drawing.Icon)(resources.GetObject("IcoQuamevelFax.Icon")));
            this.IcoQuamevelFax.Text = "QUAMEVEL 팩스 인포미";
            this.IcoQuamevelFax.Visible = true;
            this.IcoQuamevelFax.DoubleClick += new System.EventHandler(this.IcoQuamevelFax_DoubleClick);
            // 
            // cMSMenu
            // 
            this.cMSMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_01,
            this.toolStripMenuItem1,
            this.menu_02,
            this.menu_03});
            this.cMSMenu.Name = "contextMenuStrip1";
            this.cMSMenu.Size = new System.Drawing.Size(222, 76);
            // 
            // menu_01
            // 
            this.menu_01.Name = "menu_01";
            this.menu_01.Size = new System.Drawing.Size(221, 22);
            this.menu_01.Text = "QUAMEVEL 팩스 인포미 열기";
            this.menu_01.Click += new System.EventHandler(this.menu_01_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(218, 6);
            // 
            // menu_02
            // 
            this.menu_02.Name = "menu_02";
            this.menu_02.Size = new System.Drawing.Size(221, 22);
            this.menu_02.Text = "로그아웃";
            this.menu_02.Click += new System.EventHandler(this.menu_02_Click);
            // 
            // menu_03
            // 
            this.menu_03.Name = "menu_03";
            this.menu_03.Size = new System.Drawing.Size(221, 22);
            this.menu_03.Text = "QUAMEVEL 팩스 인포미 종료";
            this.menu_03.Click += new System.EventHandler(this.menu_03_Click);
            // 
            // lbl_Required1
            // 
            this.lbl_Required1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Required1.AutoSize = true;
            this.lbl_Required1.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Required1.ForeColor = System.Drawing.Color.Red;
            this.lbl_Required1.Location = new System.Drawing.Point(803, 115);
            this.lbl_Required1.Name = "lbl_Required1";
            this.lbl_Required1.Size = new System.Drawing.Size(11, 12);
            this.lbl_Required1.TabIndex = 86;
            this.lbl_Required1.Text = "*";
            this.lbl_Required1.Click += new System.EventHandler(this.lbl_Required1_Click);
            // 
            // pb_Minimum
            // 
            this.pb_Minimum.BackColor = System.Drawing.Color.Transparent;
            this.pb_Minimum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Minimum.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Minimum;
            this.pb_Minimum.Location = new System.Drawing.Point(985, 18);
            this.pb_Minimum.Name = "pb_Minimum";
            this.pb_Minimum.Size = new System.Drawing.Size(10, 2);
            this.pb_Minimum.TabIndex = 89;
            this.pb_Minimum.TabStop = false;
            this.pb_Minimum.Click += new System.EventHandler(this.pb_Minimum_Click);
            // 
            // pb_Logout
            // 
            this.pb_Logout.BackColor = System.Drawing.Color.Transparent;
            this.pb_Logout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Logout.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Logout_n;
            this.pb_Logout.Location = new System.Drawing.Point(911, 7);
            this.pb_Logout.Name = "pb_Logout";
            this.pb_Logout.Size = new System.Drawing.Size(65, 18);
            this.pb_Logout.TabIndex = 85;
            this.pb_Logout.TabStop = false;
            this.pb_Logout.Click += new System.EventHandler(this.pb_Logout_Click);
            this.pb_Logout.MouseLeave += new System.EventHandler(this.pb_Logout_MouseLeave);
            this.pb_Logout.MouseHover += new System.EventHandler(this.pb_Logout_MouseHover);
            // 
            // pb_Title
            // 
            this.pb_Title.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Title;
            this.pb_Title.Location = new System.Drawing.Point(7, 5);
            this.pb_Title.Name = "pb_Title";
            this.pb_Title.Size = new System.Drawing.Size(145, 18);
            this.pb_Title.TabIndex = 78;
            this.pb_Title.TabStop = false;
            this.pb_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox6_MouseDown);
            // 
            // pb_Close
            // 
            this.pb_Close.BackColor = System.Drawing.Color.Transparent;
            this.pb_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Close.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Close;
            this.pb_Close.Location = new System.Drawing.Point(1000, 10);
            this.pb_Close.Name = "pb_Close";
            this.pb_Close.Size = new System.Drawing.Size(10, 10);
            this.pb_Close.TabIndex = 75;
            this.pb_Close.TabStop = false;
            this.pb_Close.Click += new System.EventHandler(this.pb_Close_Click);
            // 
            // gd_File
            // 
            this.gd_File.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gd_File.AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.Both;
            this.gd_File.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.gd_File.BackColor = System.Drawing.Color.White;
            this.gd_File.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.gd_File.CellButtonImage = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Preview;
            this.gd_File.ColumnInfo = resources.GetString("gd_File.ColumnInfo");
            this.gd_File.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.gd_File.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.gd_File.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.gd_File.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.gd_File.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gd_File.Location = new System.Drawing.Point(168, 330);
            this.gd_File.Name = "gd_File";
            this.gd_File.Rows.Count = 5;
            this.gd_File.Rows.DefaultSize = 17;
            this.gd_File.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gd_File.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gd_File.Size = new System.Drawing.Size(808, 140);
            this.gd_File.StyleInfo = resources.GetString("gd_File.StyleInfo");
            this.gd_File.TabIndex = 3;
            this.gd_File.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.gd_File_CellChanged);
            this.gd_File.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gd_File_MouseClick);
            this.gd_File.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gd_File_MouseMove);
            // 
            // btn_FileUpload_Error
            // 
            this.btn_FileUpload_Error.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_FileUpload_Error.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_FileUpload_Error.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_FileError;
            this.btn_FileUpload_Error.Location = new System.Drawing.Point(912, 476);
            this.btn_FileUpload_Error.Name = "btn_FileUpload_Error";
            this.btn_FileUpload_Error.Size = new System.Drawing.Size(64, 18);
            this.btn_FileUpload_Error.TabIndex = 46;
            this.btn_FileUpload_Error.TabStop = false;
            this.btn_FileUpload_Error.Click += new System.EventHandler(this.btn_FileUpload_Error_Click);
            this.btn_FileUpload_Error.MouseLeave += new System.EventHandler(this.btn_FileUpload_Error_MouseLeave);
            this.btn_FileUpload_Error.MouseHover += new System.EventHandler(this.btn_FileUpload_Error_MouseHover);
            // 
            // pb_Circle4
            // 
            this.pb_Circle4.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Circle;
            this.pb_Circle4.Location = new System.Drawing.Point(181, 531);
            this.pb_Circle4.Name = "pb_Circle4";
            this.pb_Circle4.Size = new System.Drawing.Size(8, 8);
            this.pb_Circle4.TabIndex = 11;
            this.pb_Circle4.TabStop = false;
            this.pb_Circle4.Click += new System.EventHandler(this.pb_Circle4_Click);
            // 
            // pb_FaxLock
            // 
            this.pb_FaxLock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_FaxLock.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_QuestionMark;
            this.pb_FaxLock.Location = new System.Drawing.Point(273, 559);
            this.pb_FaxLock.Name = "pb_FaxLock";
            this.pb_FaxLock.Size = new System.Drawing.Size(15, 15);
            this.pb_FaxLock.TabIndex = 25;
            this.pb_FaxLock.TabStop = false;
            this.pb_FaxLock.Click += new System.EventHandler(this.pb_FaxLock_Click);
            // 
            // pb_Circle5
            // 
            this.pb_Circle5.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Circle;
            this.pb_Circle5.Location = new System.Drawing.Point(181, 561);
            this.pb_Circle5.Name = "pb_Circle5";
            this.pb_Circle5.Size = new System.Drawing.Size(8, 8);
            this.pb_Circle5.TabIndex = 12;
            this.pb_Circle5.TabStop = false;
            this.pb_Circle5.Click += new System.EventHandler(this.pb_Circle5_Click);
            // 
            // pb_Circle9
            // 
            this.pb_Circle9.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Circle;
            this.pb_Circle9.Location = new System.Drawing.Point(787, 632);
            this.pb_Circle9.Name = "pb_Circle9";
            this.pb_Circle9.Size = new System.Drawing.Size(8, 8);
            this.pb_Circle9.TabIndex = 16;
            this.pb_Circle9.TabStop = false;
            this.pb_Circle9.Click += new System.EventHandler(this.pb_Circle9_Click);
            // 
            // pb_Circle8
            // 
            this.pb_Circle8.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Circle;
            this.pb_Circle8.Location = new System.Drawing.Point(591, 632);
            this.pb_Circle8.Name = "pb_Circle8";
            this.pb_Circle8.Size = new System.Drawing.Size(8, 8);
            this.pb_Circle8.TabIndex = 15;
            this.pb_Circle8.TabStop = false;
            this.pb_Circle8.Click += new System.EventHandler(this.pb_Circle8_Click);
            // 
            // pb_Circle7
            // 
            this.pb_Circle7.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Circle;
            this.pb_Circle7.Location = new System.Drawing.Point(389, 632);
            this.pb_Circle7.Name = "pb_Circle7";
            this.pb_Circle7.Size = new System.Drawing.Size(8, 8);
            this.pb_Circle7.TabIndex = 14;
            this.pb_Circle7.TabStop = false;
            this.pb_Circle7.Click += new System.EventHandler(this.pb_Circle7_Click);
            // 
            // pb_Circle6
            // 
            this.pb_Circle6.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Circle;
            this.pb_Circle6.Location = new System.Drawing.Point(181, 632);
            this.pb_Circle6.Name = "pb_Circle6";
            this.pb_Circle6.Size = new System.Drawing.Size(8, 8);
            this.pb_Circle6.TabIndex = 13;
            this.pb_Circle6.TabStop = false;
            this.pb_Circle6.Click += new System.EventHandler(this.pb_Circle6_Click);
            // 
            // btn_Refresh_Point
            // 
            this.btn_Refresh_Point.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Refresh_Point.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Refresh_Point.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Refresh2;
            this.btn_Refresh_Point.Location = new System.Drawing.Point(782, 46);
            this.btn_Refresh_Point.Name = "btn_Refresh_Point";
            this.btn_Refresh_Point.Size = new System.Drawing.Size(90, 18);
            this.btn_Refresh_Point.TabIndex = 18;
            this.btn_Refresh_Point.TabStop = false;
            this.btn_Refresh_Point.Click += new System.EventHandler(this.btn_Refresh_Point_Click);
            this.btn_Refresh_Point.MouseLeave += new System.EventHandler(this.btn_Refresh_Point_MouseLeave);
            this.btn_Refresh_Point.MouseHover += new System.EventHandler(this.btn_Refresh_Point_MouseHover);
            // 
            // btn_Charge_Point
            // 
            this.btn_Charge_Point.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Charge_Point.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Charge_Point.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Charge;
            this.btn_Charge_Point.Location = new System.Drawing.Point(877, 46);
            this.btn_Charge_Point.Name = "btn_Charge_Point";
            this.btn_Charge_Point.Size = new System.Drawing.Size(90, 18);
            this.btn_Charge_Point.TabIndex = 17;
            this.btn_Charge_Point.TabStop = false;
            this.btn_Charge_Point.Click += new System.EventHandler(this.btn_Charge_Point_Click);
            this.btn_Charge_Point.MouseLeave += new System.EventHandler(this.btn_Charge_Point_MouseLeave);
            this.btn_Charge_Point.MouseHover += new System.EventHandler(this.btn_Charge_Point_MouseHover);
            // 
            // pb_Circle1
            // 
            this.pb_Circle1.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Circle;
            this.pb_Circle1.Location = new System.Drawing.Point(183, 50);
            this.pb_Circle1.Name = "pb_Circle1";
            this.pb_Circle1.Size = new System.Drawing.Size(8, 8);
            this.pb_Circle1.TabIndex = 9;
            this.pb_Circle1.TabStop = false;
            this.pb_Circle1.Click += new System.EventHandler(this.pb_Circle1_Click);
            // 
            // pb_Circle2
            // 
            this.pb_Circle2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Circle2.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Circle;
            this.pb_Circle2.Location = new System.Drawing.Point(672, 50);
            this.pb_Circle2.Name = "pb_Circle2";
            this.pb_Circle2.Size = new System.Drawing.Size(8, 8);
            this.pb_Circle2.TabIndex = 10;
            this.pb_Circle2.TabStop = false;
            this.pb_Circle2.Click += new System.EventHandler(this.pb_Circle2_Click);
            // 
            // btn_Add_Doc
            // 
            this.btn_Add_Doc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Add_Doc.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Fileload;
            this.btn_Add_Doc.InitialImage = ((System.Drawing.Image)(resources.GetObject("btn_Add_Doc.InitialImage")));
            this.btn_Add_Doc.Location = new System.Drawing.Point(168, 310);
            this.btn_Add_Doc.Name = "btn_Add_Doc";
            this.btn_Add_Doc.Size = new System.Drawing.Size(80, 18);
            this.btn_Add_Doc.TabIndex = 45;
            this.btn_Add_Doc.TabStop = false;
            this.btn_Add_Doc.Click += new System.EventHandler(this.btn_Add_Doc_Click);
            this.btn_Add_Doc.MouseLeave += new System.EventHandler(this.btn_Add_Doc_MouseLeave);
            this.btn_Add_Doc.MouseHover += new System.EventHandler(this.btn_Add_Doc_MouseHover);
            // 
            // btn_Delete_File
            // 
            this.btn_Delete_File.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Delete_File.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Delete_File.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Delete;
            this.btn_Delete_File.Location = new System.Drawing.Point(930, 310);
            this.btn_Delete_File.Name = "btn_Delete_File";
            this.btn_Delete_File.Size = new System.Drawing.Size(46, 18);
            this.btn_Delete_File.TabIndex = 44;
            this.btn_Delete_File.TabStop = false;
            this.btn_Delete_File.Click += new System.EventHandler(this.btn_Delete_File_Click);
            this.btn_Delete_File.MouseLeave += new System.EventHandler(this.btn_Delete_File_MouseLeave);
            this.btn_Delete_File.MouseHover += new System.EventHandler(this.btn_Delete_File_MouseHover);
            // 
            // btn_Preview_all
            // 
            this.btn_Preview_all.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Preview_all.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Preview_all.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_AllPreview;
            this.btn_Preview_all.Location = new System.Drawing.Point(828, 310);
            this.btn_Preview_all.Name = "btn_Preview_all";
            this.btn_Preview_all.Size = new System.Drawing.Size(96, 18);
            this.btn_Preview_all.TabIndex = 43;
            this.btn_Preview_all.TabStop = false;
            this.btn_Preview_all.Click += new System.EventHandler(this.btn_Preview_All_Click);
            this.btn_Preview_all.MouseLeave += new System.EventHandler(this.btn_Preview_All_MouseLeave);
            this.btn_Preview_all.MouseHover += new System.EventHandler(this.btn_Preview_All_MouseHover);
            // 
            // btn_Scan
            // 
            this.btn_Scan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Scan.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Scan;
            this.btn_Scan.Location = new System.Drawing.Point(333, 310);
            this.btn_Scan.Name = "btn_Scan";
            this.btn_Scan.Size = new System.Drawing.Size(80, 18);
            this.btn_Scan.TabIndex = 42;
            this.btn_Scan.TabStop = false;
            this.btn_Scan.Click += new System.EventHandler(this.btn_Scan_Click);
            this.btn_Scan.MouseLeave += new System.EventHandler(this.btn_Scan_MouseLeave);
            this.btn_Scan.MouseHover += new System.EventHandler(this.btn_Scan_MouseHover);
            // 
            // btn_FaxBox
            // 
            this.btn_FaxBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_FaxBox.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_FaxBoxAdd;
            this.btn_FaxBox.Location = new System.Drawing.Point(251, 310);
            this.btn_FaxBox.Name = "btn_FaxBox";
            this.btn_FaxBox.Size = new System.Drawing.Size(80, 18);
            this.btn_FaxBox.TabIndex = 41;
            this.btn_FaxBox.TabStop = false;
            this.btn_FaxBox.Click += new System.EventHandler(this.btn_FaxBox_Click);
            this.btn_FaxBox.MouseLeave += new System.EventHandler(this.btn_FaxBox_MouseLeave);
            this.btn_FaxBox.MouseHover += new System.EventHandler(this.btn_FaxBox_MouseHover);
            // 
            // btn_Delete_Receiver
            // 
            this.btn_Delete_Receiver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Delete_Receiver.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Delete_Receiver.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Delete;
            this.btn_Delete_Receiver.Location = new System.Drawing.Point(927, 136);
            this.btn_Delete_Receiver.Name = "btn_Delete_Receiver";
            this.btn_Delete_Receiver.Size = new System.Drawing.Size(46, 18);
            this.btn_Delete_Receiver.TabIndex = 39;
            this.btn_Delete_Receiver.TabStop = false;
            this.btn_Delete_Receiver.Click += new System.EventHandler(this.btn_Delete_Receiver_Click);
            this.btn_Delete_Receiver.MouseLeave += new System.EventHandler(this.btn_Delete_Receiver_MouseLeave);
            this.btn_Delete_Receiver.MouseHover += new System.EventHandler(this.btn_Delete_Receiver_MouseHover);
            // 
            // btn_Get_Receiver
            // 
            this.btn_Get_Receiver.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Get_Receiver.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.btn_Receiver;
            this.btn_Get_Receiver.Location = new System.Drawing.Point(168, 136);
            this.btn_Get_Receiver.Name = "btn_Get_Receiver";
            this.btn_Get_Receiver.Size = new System.Drawing.Size(120, 18);
            this.btn_Get_Receiver.TabIndex = 38;
            this.btn_Get_Receiver.TabStop = false;
            this.btn_Get_Receiver.Click += new System.EventHandler(this.btn_Get_Receiver_Click);
            this.btn_Get_Receiver.MouseLeave += new System.EventHandler(this.btn_Get_Receiver_MouseLeave);
            this.btn_Get_Receiver.MouseHover += new System.EventHandler(this.btn_Get_Receiver_MouseHover);
            // 
            // pb_FaxFile
            // 
            this.pb_FaxFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_FaxFile.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_QuestionMark;
            this.pb_FaxFile.Location = new System.Drawing.Point(108, 311);
            this.pb_FaxFile.Name = "pb_FaxFile";
            this.pb_FaxFile.Size = new System.Drawing.Size(15, 15);
            this.pb_FaxFile.TabIndex = 24;
            this.pb_FaxFile.TabStop = false;
            this.pb_FaxFile.Click += new System.EventHandler(this.pb_FaxFile_Click);
            // 
            // pb_Receiver
            // 
            this.pb_Receiver.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_Receiver.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_QuestionMark;
            this.pb_Receiver.Location = new System.Drawing.Point(107, 141);
            this.pb_Receiver.Name = "pb_Receiver";
            this.pb_Receiver.Size = new System.Drawing.Size(15, 15);
            this.pb_Receiver.TabIndex = 23;
            this.pb_Receiver.TabStop = false;
            this.pb_Receiver.Click += new System.EventHandler(this.pb_Receiver_Click);
            // 
            // pb_FaxNo
            // 
            this.pb_FaxNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_FaxNo.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_QuestionMark;
            this.pb_FaxNo.Location = new System.Drawing.Point(100, 48);
            this.pb_FaxNo.Name = "pb_FaxNo";
            this.pb_FaxNo.Size = new System.Drawing.Size(15, 15);
            this.pb_FaxNo.TabIndex = 22;
            this.pb_FaxNo.TabStop = false;
            this.pb_FaxNo.Click += new System.EventHandler(this.pb_FaxNo_Click);
            // 
            // pb_Circle3
            // 
            this.pb_Circle3.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Circle;
            this.pb_Circle3.Location = new System.Drawing.Point(181, 90);
            this.pb_Circle3.Name = "pb_Circle3";
            this.pb_Circle3.Size = new System.Drawing.Size(8, 8);
            this.pb_Circle3.TabIndex = 21;
            this.pb_Circle3.TabStop = false;
            this.pb_Circle3.Click += new System.EventHandler(this.pb_Circle3_Click);
            // 
            // pb_Text5
            // 
            this.pb_Text5.Image = ((System.Drawing.Image)(resources.GetObject("pb_Text5.Image")));
            this.pb_Text5.Location = new System.Drawing.Point(14, 623);
            this.pb_Text5.Name = "pb_Text5";
            this.pb_Text5.Size = new System.Drawing.Size(123, 17);
            this.pb_Text5.TabIndex = 7;
            this.pb_Text5.TabStop = false;
            // 
            // pb_Text4
            // 
            this.pb_Text4.Image = ((System.Drawing.Image)(resources.GetObject("pb_Text4.Image")));
            this.pb_Text4.Location = new System.Drawing.Point(14, 518);
            this.pb_Text4.Name = "pb_Text4";
            this.pb_Text4.Size = new System.Drawing.Size(123, 17);
            this.pb_Text4.TabIndex = 6;
            this.pb_Text4.TabStop = false;
            this.pb_Text4.Click += new System.EventHandler(this.pb_Text4_Click);
            // 
            // pb_Text3
            // 
            this.pb_Text3.Image = ((System.Drawing.Image)(resources.GetObject("pb_Text3.Image")));
            this.pb_Text3.Location = new System.Drawing.Point(14, 310);
            this.pb_Text3.Name = "pb_Text3";
            this.pb_Text3.Size = new System.Drawing.Size(123, 17);
            this.pb_Text3.TabIndex = 5;
            this.pb_Text3.TabStop = false;
            this.pb_Text3.Click += new System.EventHandler(this.pb_Text3_Click);
            // 
            // pb_Text2
            // 
            this.pb_Text2.Image = ((System.Drawing.Image)(resources.GetObject("pb_Text2.Image")));
            this.pb_Text2.Location = new System.Drawing.Point(14, 140);
            this.pb_Text2.Name = "pb_Text2";
            this.pb_Text2.Size = new System.Drawing.Size(123, 17);
            this.pb_Text2.TabIndex = 4;
            this.pb_Text2.TabStop = false;
            this.pb_Text2.Click += new System.EventHandler(this.pb_Text2_Click);
            // 
            // pb_Text1
            // 
            this.pb_Text1.Image = ((System.Drawing.Image)(resources.GetObject("pb_Text1.Image")));
            this.pb_Text1.Location = new System.Drawing.Point(14, 47);
            this.pb_Text1.Name = "pb_Text1";
            this.pb_Text1.Size = new System.Drawing.Size(123, 17);
            this.pb_Text1.TabIndex = 3;
            this.pb_Text1.TabStop = false;
            this.pb_Text1.Click += new System.EventHandler(this.pb_Text1_Click);
            // 
            // pb_Bottom
            // 
            this.pb_Bottom.BackColor = System.Drawing.Color.Transparent;
            this.pb_Bottom.BackgroundImage = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_FaxNoBorder;
            this.pb_Bottom.Location = new System.Drawing.Point(5, 691);
            this.pb_Bottom.Name = "pb_Bottom";
            this.pb_Bottom.Size = new System.Drawing.Size(1010, 43);
            this.pb_Bottom.TabIndex = 77;
            this.pb_Bottom.TabStop = false;
            // 
            // pn_FileUpLoading
            // 
            this.pn_FileUpLoading.BackgroundImage = global::CloudFax.Quamevel.Welladex.Properties.Resources.bg_FileUpLoad;
            this.pn_FileUpLoading.Controls.Add(this.pb_FileUploding_Close);
            this.pn_FileUpLoading.Controls.Add(this.lbl_Page);
            this.pn_FileUpLoading.Location = new System.Drawing.Point(982, 413);
            this.pn_FileUpLoading.Name = "pn_FileUpLoading";
            this.pn_FileUpLoading.Size = new System.Drawing.Size(517, 378);
            this.pn_FileUpLoading.TabIndex = 90;
            this.pn_FileUpLoading.Visible = false;
            // 
            // pb_FileUploding_Close
            // 
            this.pb_FileUploding_Close.BackColor = System.Drawing.Color.Transparent;
            this.pb_FileUploding_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_FileUploding_Close.Image = global::CloudFax.Quamevel.Welladex.Properties.Resources.img_Close;
            this.pb_FileUploding_Close.Location = new System.Drawing.Point(497, 8);
            this.pb_FileUploding_Close.Name = "pb_FileUploding_Close";
            this.pb_FileUploding_Close.Size = new System.Drawing.Size(10, 10);
            this.pb_FileUploding_Close.TabIndex = 76;
            this.pb_FileUploding_Close.TabStop = false;
            this.pb_FileUploding_Close.Click += new System.EventHandler(this.pb_FileUploding_Close_Click);
            // 
            // lbl_Page
            // 
            this.lbl_Page.AutoSize = true;
            this.lbl_Page.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Page.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Page.Location = new System.Drawing.Point(218, 309);
            this.lbl_Page.Name = "lbl_Page";
            this.lbl_Page.Size = new System.Drawing.Size(107, 12);
            this.lbl_Page.TabIndex = 2;
            this.lbl_Page.Text = "1 페이지 변환 중...";
            this.lbl_Page.Visible = false;
            // 
            // pn_BookMarkList
            // 
            this.pn_BookMarkList.BookMark = null;
            this.pn_BookMarkList.ComNameColumnWidth = 0;
            this.pn_BookMarkList.FaxNoColumnWidth = 0;
            this.pn_BookMarkList.Location = new System.Drawing.Point(980, 228);
            this.pn_BookMarkList.MobileNoColumnWidth = 0;
            this.pn_BookMarkList.Name = "pn_BookMarkList";
            this.pn_BookMarkList.Search = "";
            this.pn_BookMarkList.Size = new System.Drawing.Size(773, 156);
            this.pn_BookMarkList.TabIndex = 83;
            this.pn_BookMarkList.UserNameColumnWidth = 0;
            this.pn_BookMarkList.Visible = false;
            this.pn_BookMarkList.BookMarkClick += new CloudFax.Quamevel.Welladex.Component.bookmarklist.UserBookMarkClickEventHandler(this.pn_BookMarkList_BookMarkClick);
            this.pn_BookMarkList.RecentClick += new CloudFax.Quamevel.Welladex.Component.bookmarklist.UserRecentClickEventHandler(this.pn_BookMarkList_RecentClick);
            this.pn_BookMarkList.ItemClick += new CloudFax.Quamevel.Welladex.Component.bookmarklist.UserItemClickEventHandler(this.pn_BookMarkList_ItemClick);
            this.pn_BookMarkList.Leave += new System.EventHandler(this.pn_BookMarkList_Leave);
            // 
            // pn_SubjectList
            // 
            this.pn_SubjectList.Location = new System.Drawing.Point(978, 90);
            this.pn_SubjectList.Name = "pn_SubjectList";
            this.pn_SubjectList.Size = new System.Drawing.Size(722, 100);
            this.pn_SubjectList.Subject = null;
            this.pn_SubjectList.SubjectColumnWidth = 0;
            this.pn_SubjectList.TabIndex = 84;
            this.pn_SubjectList.Visible = false;
            this.pn_SubjectList.ItemClick += new CloudFax.Quamevel.Welladex.Component.subjectlist.UserItemClickEventHandler(this.pn_SubjectList_ItemClick);
            this.pn_SubjectList.Leave += new System.EventHandler(this.pn_SubjectList_Leave);
            // 
            // one_Box2
            // 
            this.one_Box2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.one_Box2.Location = new System.Drawing.Point(168, 623);
            this.one_Box2.Name = "one_Box2";
            this.one_Box2.Size = new System.Drawing.Size(808, 30);
            this.one_Box2.TabIndex = 2;
            this.one_Box2.UserClick += new onelinebox.UserClickEventHandler(this.one_Box2_UserClick);
            this.one_Box2.Click += new System.EventHandler(this.one_Box2_Click);
            // 
            // txt_box_FaxSubject
            // 
            this.txt_box_FaxSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_box_FaxSubject.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txt_box_FaxSubject.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txt_box_FaxSubject.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.txt_box_FaxSubject.Location = new System.Drawing.Point(254, 79);
            this.txt_box_FaxSubject.Name = "txt_box_FaxSubject";
            this.txt_box_FaxSubject.Size = new System.Drawing.Size(722, 30);
            this.txt_box_FaxSubject.Subject = null;
            this.txt_box_FaxSubject.TabIndex = 1;
            this.txt_box_FaxSubject.text = "관리제목을 입력하면 검색, 관리가 편리해집니다.";
            this.txt_box_FaxSubject.KeyEnter += new textbox.UserKeyDownEventHandler(this.txt_box_FaxSubject_KeyEnter);
            this.txt_box_FaxSubject.TextChange += new textbox.UserTextChangeEventHandler(this.txt_box_FaxSubject_TextChange);
            this.txt_box_FaxSubject.Enter += new System.EventHandler(this.txt_box_FaxSubject_Enter);
            // 
            // one_Box4
            // 
            this.one_Box4.Location = new System.Drawing.Point(43, 333);
            this.one_Box4.Name = "one_Box4";
            this.one_Box4.Size = new System.Drawing.Size(76, 30);
            this.one_Box4.TabIndex = 20;
            this.one_Box4.UserClick += new onelinebox.UserClickEventHandler(this.one_Box4_UserClick);
            this.one_Box4.Click += new System.EventHandler(this.one_Box4_Click);
            // 
            // one_Box3
            // 
            this.one_Box3.Location = new System.Drawing.Point(43, 163);
            this.one_Box3.Name = "one_Box3";
            this.one_Box3.Size = new System.Drawing.Size(76, 30);
            this.one_Box3.TabIndex = 19;
            this.one_Box3.UserClick += new onelinebox.UserClickEventHandler(this.one_Box3_UserClick);
            this.one_Box3.Click += new System.EventHandler(this.one_Box3_Click);
            // 
            // one_Box1
            // 
            this.one_Box1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.one_Box1.Location = new System.Drawing.Point(169, 41);
            this.one_Box1.Name = "one_Box1";
            this.one_Box1.Size = new System.Drawing.Size(808, 31);
            this.one_Box1.TabIndex = 88;
            this.one_Box1.UserClick += new onelinebox.UserClickEventHandler(this.one_Box1_UserClick);
            // 
            // cb_TimePicker
            // 
            this.cb_TimePicker.BackColor = System.Drawing.Color.White;
            this.cb_TimePicker.ComboboxHeight = 21;
            this.cb_TimePicker.ComboboxWidth = 110;
            this.cb_TimePicker.DisplayHeight = 21;
            this.cb_TimePicker.DropDownHeight = 65;
            this.cb_TimePicker.DropDownItemHeight = 13;
            this.cb_TimePicker.DropDownWidth = 110;
            this.cb_TimePicker.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.cb_TimePicker.IsVerticalScroll = true;
            this.cb_TimePicker.Location = new System.Drawing.Point(609, 526);
            this.cb_TimePicker.Name = "cb_TimePicker";
            this.cb_TimePicker.SelectedIndex = 0;
            this.cb_TimePicker.SelectedText = "";
            this.cb_TimePicker.Size = new System.Drawing.Size(110, 21);
            this.cb_TimePicker.SubDropDownColumnWidth = 25;
            this.cb_TimePicker.TabIndex = 87;
            this.cb_TimePicker.DropDown += new CloudFax.Quamevel.Welladex.Component.combobox.UserClickEventHandler(this.combobox1_DropDown);
            this.cb_TimePicker.ItemClick += new CloudFax.Quamevel.Welladex.Component.combobox.UserItemClickEventHandler(this.combobox1_ItemClick);
            // 
            // two_Box1
            // 
            this.two_Box1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.two_Box1.BackColor = System.Drawing.SystemColors.Control;
            this.two_Box1.Location = new System.Drawing.Point(168, 518);
            this.two_Box1.Name = "two_Box1";
            this.two_Box1.Size = new System.Drawing.Size(808, 67);
            this.two_Box1.TabIndex = 47;
            this.two_Box1.UserClick += new twolinebox.UserClickEventHandler(this.two_Box1_UserClick);
            this.two_Box1.Click += new System.EventHandler(this.two_Box1_Click);
            // 
            // lbl_Info
            // 
            this.lbl_Info.AutoSize = true;
            this.lbl_Info.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Info.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_Info.ForeColor = System.Drawing.Color.DimGray;
            this.lbl_Info.Location = new System.Drawing.Point(176, 656);
            this.lbl_Info.Name = "lbl_Info";
            this.lbl_Info.Size = new System.Drawing.Size(369, 12);
            this.lbl_Info.TabIndex = 91;
            this.lbl_Info.Text = "※ 수신처 팩스번호가 030X, 050X 번호인 경우 100P/장 차감됩니다.";
            // 
            // pn_FaxSendLoading
            // 
            this.pn_FaxSendLoading.BackgroundImage = global::CloudFax.Quamevel.Welladex.Properties.Resources.bg_FaxSendLoading;
            this.pn_FaxSendLoading.Location = new System.Drawing.Point(815, 672);
            this.pn_FaxSendLoading.Name = "pn_FaxSendLoading";
            this.pn_FaxSendLoading.Size = new System.Drawing.Size(517, 378);
            this.pn_FaxSendLoading.TabIndex = 91;
            this.pn_FaxSendLoading.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1020, 738);
            this.ControlBox = false;
            this.Controls.Add(this.pn_FaxSendLoading);
            this.Controls.Add(this.lbl_Info);
            this.Controls.Add(this.pn_FileUpLoading);
            this.Controls.Add(this.pb_Minimum);
            this.Controls.Add(this.pn_BookMarkList);
            this.Controls.Add(this.pn_SubjectList);
            this.Controls.Add(this.pb_Logout);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lbl_RemainPoint3);
            this.Controls.Add(this.lbl_RemainPoint2);
            this.Controls.Add(this.pb_Title);
            this.Controls.Add(this.pb_Close);
            this.Controls.Add(this.gd_File);
            this.Controls.Add(this.gd_Receiver);
            this.Controls.Add(this.btn_FileUpload_Error);
            this.Controls.Add(this.pb_Circle4);
            this.Controls.Add(this.lbl_RSDate);
            this.Controls.Add(this.pb_FaxLock);
            this.Controls.Add(this.lbl_FaxLock);
            this.Controls.Add(this.pb_Circle5);
            this.Controls.Add(this.pn_rbtn_FaxLock);
            this.Controls.Add(this.dtPicker);
            this.Controls.Add(this.pn_rbtn_Send);
            this.Controls.Add(this.lbl_Point1);
            this.Controls.Add(this.lbl_FaxUnit1);
            this.Controls.Add(this.lbl_File1);
            this.Controls.Add(this.lbl_Receiver1);
            this.Controls.Add(this.pb_Circle9);
            this.Controls.Add(this.pb_Circle8);
            this.Controls.Add(this.pb_Circle7);
            this.Controls.Add(this.pb_Circle6);
            this.Controls.Add(this.lbl_Point2);
            this.Controls.Add(this.lbl_FaxUnit2);
            this.Controls.Add(this.lbl_File2);
            this.Controls.Add(this.lbl_Receiver2);
            this.Controls.Add(this.one_Box2);
            this.Controls.Add(this.pn_bgroup);
            this.Controls.Add(this.lbl_File3);
            this.Controls.Add(this.lbl_Receiver3);
            this.Controls.Add(this.lbl_FaxNo);
            this.Controls.Add(this.lbl_RemainPoint);
            this.Controls.Add(this.btn_Refresh_Point);
            this.Controls.Add(this.btn_Charge_Point);
            this.Controls.Add(this.pb_Circle1);
            this.Controls.Add(this.pb_Circle2);
            this.Controls.Add(this.cb_FaxNo);
            this.Controls.Add(this.chk_SetCover);
            this.Controls.Add(this.lbl_FileUpload_Error);
            this.Controls.Add(this.lbl_Required2);
            this.Controls.Add(this.txt_box_FaxSubject);
            this.Controls.Add(this.btn_Add_Doc);
            this.Controls.Add(this.btn_Delete_File);
            this.Controls.Add(this.btn_Preview_all);
            this.Controls.Add(this.btn_Scan);
            this.Controls.Add(this.btn_FaxBox);
            this.Controls.Add(this.btn_Delete_Receiver);
            this.Controls.Add(this.btn_Get_Receiver);
            this.Controls.Add(this.lbl_File4);
            this.Controls.Add(this.lbl_Receiver4);
            this.Controls.Add(this.lbl_FaxSubject);
            this.Controls.Add(this.pb_FaxFile);
            this.Controls.Add(this.pb_Receiver);
            this.Controls.Add(this.pb_FaxNo);
            this.Controls.Add(this.pb_Circle3);
            this.Controls.Add(this.one_Box4);
            this.Controls.Add(this.one_Box3);
            this.Controls.Add(this.pb_Text5);
            this.Controls.Add(this.pb_Text4);
            this.Controls.Add(this.pb_Text3);
            this.Controls.Add(this.pb_Text2);
            this.Controls.Add(this.pb_Text1);
            this.Controls.Add(this.pb_Bottom);
            this.Controls.Add(this.lbl_Required1);
            this.Controls.Add(this.one_Box1);
            this.Controls.Add(this.cb_TimePicker);
            this.Controls.Add(this.two_Box1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1020, 738);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QUAMEVEL 팩스 인포미";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseClick);
            this.Move += new System.EventHandler(this.MainForm_Move);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.pn_bgroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_Send_FaxSms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Send_Fax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Clear)).EndInit();
            this.pn_rbtn_Send.ResumeLayout(false);
            this.pn_rbtn_Send.PerformLayout();
            this.pn_rbtn_FaxLock.ResumeLayout(false);
            this.pn_rbtn_FaxLock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gd_Receiver)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FaxSave_Trans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_SendBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FaxSend_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FaxSend_Save)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gd_Address)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_save)).EndInit();
            this.cMSMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Minimum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Logout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Title)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gd_File)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FileUpload_Error)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Refresh_Point)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Charge_Point)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Add_Doc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete_File)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Preview_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Scan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_FaxBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Delete_Receiver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Get_Receiver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Receiver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FaxNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Circle3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Text5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Text4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Text3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Text2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Text1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Bottom)).EndInit();
            this.pn_FileUpLoading.ResumeLayout(false);
            this.pn_FileUpLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_FileUploding_Close)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
