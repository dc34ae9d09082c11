using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using FarPoint.Win.Spread;
using TRE.Extensions;

namespace TRIAL.WELLATRA.OrderPurchase
{
    public partial class frmOrderSchedule : System.Windows.Forms.Form
    {
        #region 初期化するフォームの作成
        /// <summary>
        /// Builds every control; each Spread sheet is set up between its BeginInit and EndInit
        /// calls, so keep those paired.
        /// </summary>
        private void InitializeComponent()
        {
            System.Globalization.CultureInfo cultureInfo1 = new System.Globalization.CultureInfo("ja-JP", false);
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType2 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType3 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType4 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType5 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType6 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType7 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            this.labPurchaserNM = new System.Windows.Forms.Label();
            this.txtPurchaserNM = new System.Windows.Forms.TextBox();
            this.txtEOSClassification = new System.Windows.Forms.TextBox();
            this.labLoginType = new System.Windows.Forms.Label();
            this.labfrmHeader = new System.Windows.Forms.Label();
            this.chkTimesCorrespond = new System.Windows.Forms.CheckBox();
            this.chkAppointmentCorrespond = new System.Windows.Forms.CheckBox();
            this.labRegionNM = new System.Windows.Forms.Label();
            this.txtRegionNM = new System.Windows.Forms.TextBox();
            this.labPriceList = new System.Windows.Forms.Label();
            this.txtPriceListNM = new System.Windows.Forms.TextBox();
            this.labDeliveryDestinationNM = new System.Windows.Forms.Label();
            this.txtDeliveryDestinationNM = new System.Windows.Forms.TextBox();
            this.labDepNM = new System.Windows.Forms.Label();
            this.txtDepNM = new System.Windows.Forms.TextBox();
            this.txtCatalogue = new System.Windows.Forms.TextBox();
            this.txtGroupCD = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labNumber = new System.Windows.Forms.Label();
            this.labMail = new System.Windows.Forms.Label();
            this.labTimesNo = new System.Windows.Forms.Label();
            this.txtTime = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtGetLetterTime = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.fpsShow = new FarPoint.Win.Spread.FpSpread();
            this.fpsShow_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.gboShow = new System.Windows.Forms.GroupBox();
            this.btnRegist = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.rbtnOrderWeekday1 = new System.Windows.Forms.RadioButton();
            this.rbtnOrderWeekday7 = new System.Windows.Forms.RadioButton();
            this.rbtnOrderWeekday6 = new System.Windows.Forms.RadioButton();
            this.rbtnOrderWeekday5 = new System.Windows.Forms.RadioButton();
            this.rbtnOrderWeekday3 = new System.Windows.Forms.RadioButton();
            this.rbtnOrderWeekday4 = new System.Windows.Forms.RadioButton();
            this.rbtnOrderWeekday2 = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.fpnouhinnList = new FarPoint.Win.Spread.FpSpread();
            this.fpnouhinnList_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label20 = new System.Windows.Forms.Label();
            this.lstLoginType = new System.Windows.Forms.ListBox();
            this.cboPurchaserCD = new TRE.Extensions.ExtComboBox();
            this.cboRegionCD = new TRE.Extensions.ExtComboBox();
            this.cboPriceList = new TRE.Extensions.ExtComboBox();
            this.cboDeliveryDestinationCD = new TRE.Extensions.ExtComboBox();
            this.cboDepCD = new TRE.Extensions.ExtComboBox();
            this.txtEOSFAX = new System.Windows.Forms.TextBox();
            this.cboTimes = new TRE.Extensions.ExtComboBox();
            this.labAppointmentCorrespond = new System.Windows.Forms.Label();
            this.txtDepCD = new System.Windows.Forms.TextBox();
            this.txtNouHinCD = new System.Windows.Forms.TextBox();
            this.txtPriceList = new System.Windows.Forms.TextBox();
            this.txtRegionCD = new System.Windows.Forms.TextBox();
            this.txtPurchaserCD = new System.Windows.Forms.TextBox();
            this.labTimesCorrespond = new System.Windows.Forms.Label();
            this.cboNumberOfTimes = new System.Windows.Forms.ComboBox();
            this.btnYoya = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpsShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsShow_Sheet1)).BeginInit();
            this.gboShow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpnouhinnList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpnouhinnList_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // labPurchaserNM
            // 
            this.labPurchaserNM.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.labPurchaserNM.Location = new System.Drawing.Point(32, 64);
            this.labPurchaserNM.Name = "labPurchaserNM";
            this.labPurchaserNM.Size = new System.Drawing.Size(80, 24);
            this.labPurchaserNM.TabIndex = 0;
            this.labPurchaserNM.Text = "仕入先";
            // 
            // txtPurchaserNM
            // 
            this.txtPurchaserNM.Enabled = false;
            this.txtPurchaserNM.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.txtPurchaserNM.Location = new System.Drawing.Point(200, 64);
            this.txtPurchaserNM.Name = "txtPurchaserNM";
            this.txtPurchaserNM.Size = new System.Drawing.Size(192, 22);
            this.txtPurchaserNM.TabIndex = 2;
            this.txtPurchaserNM.Tag = "2";
            this.txtPurchaserNM.Text = "";
            // 
            // txtEOSClassification
            // 
            this.txtEOSClassification.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEOSClassification.Enabled = false;
            this.txtEOSClassification.Font = new System.Drawing.Font("MS UI Gothic", 11.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.txtEOSClassification.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
            this.txtEOSClassification.Location = new System.Drawing.Point(392, 65);
            this.txtEOSClassification.MaxLength = 4;
            this.txtEOSClassification.Name = "txtEOSClassification";
            this.txtEOSClassification.ReadOnly = true;
            this.txtEOSClassification.Size = new System.Drawing.Size(72, 15);
            this.txtEOSClassification.TabIndex = 2;
            this.txtEOSClassification.Text = "EOS区分";
            // 
            // labLoginType
            // 
            this.labLoginType.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.labLoginType.Location = new System.Drawing.Point(32, 104);
            this.labLoginType.Name = "labLoginType";
            this.labLoginType.Size = new System.Drawing.Size(80, 24);
            this.labLoginType.TabIndex = 3;
            this.labLoginType.Text = "登録タイプ";
            // 
            // labfrmHeader
            // 
            this.labfrmHeader.BackColor = System.Drawing.Color.Navy;
            this.labfrmHeader.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.labfrmHeader.ForeColor = System.Drawing.Color.White;
            this.labfrmHeader.Location = new System.Drawing.Point(0, 0);
            this.labfrmHeader.Name = "labfrmHeader";
            this.labfrmHeader.Size = new System.Drawing.Size(860, 56);
            this.labfrmHeader.TabIndex = 15;
            this.labfrmHeader.Text = "発注スケジュールメンテナンス";
            this.labfrmHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkTimesCorrespond
            // 
            this.chkTimesCorrespond.Enabled = false;
            this.chkTimesCorrespond.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.chkTimesCorrespond.Location = new System.Drawing.Point(488, 64);
            this.chkTimesCorrespond.Name = "chkTimesCorrespond";
            this.chkTimesCorrespond.Size = new System.Drawing.Size(64, 24);
            this.chkTimesCorrespond.TabIndex = 9;
            this.chkTimesCorrespond.Tag = "9";
            this.chkTimesCorrespond.Text = "便対応";
            // 
            // chkAppointmentCorrespond
            // 
            this.chkAppointmentCorrespond.Enabled = false;
            this.chkAppointmentCorrespond.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.chkAppointmentCorrespond.Location = new System.Drawing.Point(560, 64);
            this.chkAppointmentCorrespond.Name = "chkAppointmentCorrespond";
            this.chkAppointmentCorrespond.Size = new System.Drawing.Size(80, 24);
            this.chkAppointmentCorrespond.TabIndex = 10;
            this.chkAppointmentCorrespond.Tag = "10";
            this.chkAppointmentCorrespond.Text = "予約対応";
            // 
            // labRegionNM
            // 
            this.labRegionNM.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.labRegionNM.Location = new System.Drawing.Point(32, 200);
            this.labRegionNM.Name = "labRegionNM";
            this.labRegionNM.Size = new System.Drawing.Size(48, 16);
            this.labRegionNM.TabIndex = 19;
            this.labRegionNM.Text = "地域";
            // 
            // txtRegionNM
            // 
            this.txtRegionNM.Enabled = false;
            this.txtRegionNM.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.txtRegionNM.Location = new System.Drawing.Point(208, 192);
            this.txtRegionNM.Name = "txtRegionNM";
            this.txtRegionNM.Size = new System.Drawing.Size(208, 22);
            this.txtRegionNM.TabIndex = 0;
            this.txtRegionNM.Text = "";
            // 
            // labPriceList
            // 
            this.labPriceList.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.labPriceList.Location = new System.Drawing.Point(32, 228);
            this.labPriceList.Name = "labPriceList";
            this.labPriceList.Size = new System.Drawing.Size(80, 16);
            this.labPriceList.TabIndex = 22;
            this.labPriceList.Text = "売価リスト";
            // 
            // txtPriceListNM
            // 
            this.txtPriceListNM.Enabled = false;
            this.txtPriceListNM.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.txtPriceListNM.Location = new System.Drawing.Point(208, 224);
            this.txtPriceListNM.Name = "txtPriceListNM";
            this.txtPriceListNM.Size = new System.Drawing.Size(208, 22);
            this.txtPriceListNM.TabIndex = 0;
            this.txtPriceListNM.Text = "";
            // 
            // labDeliveryDestinationNM
            // 
            this.labDeliveryDestinationNM.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.labDeliveryDestinationNM.Location = new System.Drawing.Point(32, 258);
            this.labDeliveryDestinationNM.Name = "labDeliveryDestinationNM";
            this.labDeliveryDestinationNM.Size = new System.Drawing.Size(80, 16);
            this.labDeliveryDestinationNM.TabIndex = 25;
            this.labDeliveryDestinationNM.Text = "納品先";
            // 
            // txtDeliveryDestinationNM
            // 
            this.txtDeliveryDestinationNM.Enabled = false;
            this.txtDeliveryDestinationNM.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.txtDeliveryDestinationNM.Location = new System.Drawing.Point(208, 256);
            this.txtDeliveryDestinationNM.Name = "txtDeliveryDestinationNM";
            this.txtDeliveryDestinationNM.Size = new System.Drawing.Size(208, 22);
            this.txtDeliveryDestinationNM.TabIndex = 6;
            this.txtDeliveryDestinationNM.Text = "全店";
            // 
            // labDepNM
            // 
            this.labDepNM.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.labDepNM.Location = new System.Drawing.Point(32, 288);
            this.labDepNM.Name = "labDepNM";
            this.labDepNM.Size = new System.Drawing.Size(80, 16);
            this.labDepNM.TabIndex = 28;
            this.labDepNM.Text = "部門";
            // 
            // txtDepNM
            // 
            this.txtDepNM.Enabled = false;
            this.txtDepNM.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.txtDepNM.Location = new System.Drawing.Point(208, 288);
            this.txtDepNM.Name = "txtDepNM";
            this.txtDepNM.Size = new System.Drawing.Size(208, 22);
            this.txtDepNM.TabIndex = 0;
            this.txtDepNM.Text = "";
            // 
            // txtCatalogue
            // 
            this.txtCatalogue.Enabled = false;
            this.txtCatalogue.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.txtCatalogue.Location = new System.Drawing.Point(344, 224);
            this.txtCatalogue.Name = "txtCatalogue";
            this.txtCatalogue.Size = new System.Drawing.Size(72, 22);
            this.txtCatalogue.TabIndex = 0;
            this.txtCatalogue.Text = "";
            this.txtCatalogue.Visible = false;
            // 
            // txtGroupCD
            // 
            this.txtGroupCD.Enabled = false;
            this.txtGroupCD.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.txtGroupCD.Location = new System.Drawing.Point(344, 288);
            this.txtGroupCD.Name = "txtGroupCD";
            this.txtGroupCD.Size = new System.Drawing.Size(72, 22);
            this.txtGroupCD.TabIndex = 0;
            this.txtGroupCD.Text = "";
            this.txtGroupCD.Visible = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label1.Location = new System.Drawing.Point(488, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 16);
            this.label1.TabIndex = 33;
            this.label1.Text = "配  送　  １日";
            // 
            // labNumber
            // 
            this.labNumber.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.labNumber.Location = new System.Drawing.Point(648, 91);
            this.labNumber.Name = "labNumber";
            this.labNumber.Size = new System.Drawing.Size(24, 16);
            this.labNumber.TabIndex = 35;
            this.labNumber.Text = "回";
            this.labNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labMail
            // 
            this.labMail.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.labMail.Location = new System.Drawing.Point(488, 120);
            this.labMail.Name = "labMail";
            this.labMail.Size = new System.Drawing.Size(64, 16);
            this.labMail.TabIndex = 36;
            this.labMail.Text = "送  信";
            // 
            // labTimesNo
            // 
            this.labTimesNo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.labTimesNo.Location = new System.Drawing.Point(616, 120);
            this.labTimesNo.Name = "labTimesNo";
            this.labTimesNo.Size = new System.Drawing.Size(40, 16);
            this.labTimesNo.TabIndex = 38;
            this.labTimesNo.Text = "回目";
            this.labTimesNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTime
            // 
            this.txtTime.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.txtTime.Enabled = false;
            this.txtTime.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.txtTime.Location = new System.Drawing.Point(656, 120);
            this.txtTime.Name = "txtTime";
            this.txtTime.ReadOnly = true;
            this.txtTime.Size = new System.Drawing.Size(64, 22);
            this.txtTime.TabIndex = 39;
            this.txtTime.Tag = "13";
            this.txtTime.Text = "HH：MM";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label2.Location = new System.Drawing.Point(723, 126);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 16);
            this.label2.TabIndex = 40;
            this.label2.Text = "⇒";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtGetLetterTime
            // 
            this.txtGetLetterTime.Enabled = false;
            this.txtGetLetterTime.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.txtGetLetterTime.Location = new System.Drawing.Point(741, 120);
            this.txtGetLetterTime.MaxLength = 5;
            this.txtGetLetterTime.Name = "txtGetLetterTime";
            this.txtGetLetterTime.Size = new System.Drawing.Size(64, 22);
            this.txtGetLetterTime.TabIndex = 41;
            this.txtGetLetterTime.Tag = "14";
            this.txtGetLetterTime.Text = "HH：MM";
            this.txtGetLetterTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtGetLetterTime_MouseDown);
            this.txtGetLetterTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGetLetterTime_KeyPress);
            // 
            // lblUserName
            // 
            this.lblUserName.BackColor = System.Drawing.Color.Navy;
            this.lblUserName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.lblUserName.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblUserName.Location = new System.Drawing.Point(752, 24);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(104, 24);
            this.lblUserName.TabIndex = 42;
            this.lblUserName.Text = "田中さん";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label4.Location = new System.Drawing.Point(488, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(302, 24);
            this.label4.TabIndex = 43;
            this.label4.Text = "設   定　↓ 最短の納品日を指定してください";
            // 
            // fpsShow
            // 
            this.fpsShow.About = "1.1.0.0";
            this.fpsShow.AccessibleDescription = "fpsShow, Sheet1, Row 0, Column 0, ";
            this.fpsShow.AllowUserZoom = false;
            this.fpsShow.BackColor = System.Drawing.SystemColors.Control;
            this.fpsShow.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpsShow.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsShow.Location = new System.Drawing.Point(8, 16);
            this.fpsShow.MoveActiveOnFocus = false;
            this.fpsShow.Name = "fpsShow";
            this.fpsShow.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpsShow.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
                                                                                 this.fpsShow_Sheet1});
            this.fpsShow.Size = new System.Drawing.Size(800, 240);
            this.fpsShow.TabIndex = 18;
            this.fpsShow.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpsShow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fpsShow_MouseUp);
            this.fpsShow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpsShow_KeyDown);
            // 
            // fpsShow_Sheet1
            // 
            this.fpsShow_Sheet1.Reset();
            this.fpsShow_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpsShow_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsShow_Sheet1.ColumnCount = 16;
            this.fpsShow_Sheet1.Cells.Get(0, 0).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(this.fpsShow_Sheet1.Cells.Get(0, 0).ParseFormatInfo)).NumberDecimalDigits = 0;
            this.fpsShow_Sheet1.Cells.Get(0, 0).ParseFormatString = "n";
            this.fpsShow_Sheet1.Cells.Get(0, 0).Value = 0;
            this.fpsShow_Sheet1.Cells.Get(0, 1).Text = "基本";
            this.fpsShow_Sheet1.Cells.Get(0, 2).Text = "全店";
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 0).ColumnSpan = 2;
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 0).Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 0).Locked = false;
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 0).Text = "スケジュール";
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 2).Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 2).Text = "納品";
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 3).Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 3).Text = "便";
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 4).Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 4).Text = "日";
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 5).Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 5).Text = "月";
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 6).Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 6).Text = "火";
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 7).Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 7).Text = "水";
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 8).Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 8).Text = "木";
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 9).Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 9).Text = "金";
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 10).Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 10).Text = "土";
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 11).Text = "部門CD";
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 12).Text = "グループ";
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 13).Text = "地域CD";
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 14).Text = "カタログ";
            this.fpsShow_Sheet1.ColumnHeader.Cells.Get(0, 15).Text = "売価リスト";
            this.fpsShow_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
            this.fpsShow_Sheet1.Columns.Default.Resizable = false;
            this.fpsShow_Sheet1.Columns.Get(0).Label = "スケジュール";
            this.fpsShow_Sheet1.Columns.Get(0).Locked = true;
            this.fpsShow_Sheet1.Columns.Get(0).Width = 40F;
            this.fpsShow_Sheet1.Columns.Get(1).Locked = true;
            this.fpsShow_Sheet1.Columns.Get(1).Width = 150F;
            this.fpsShow_Sheet1.Columns.Get(2).Label = "納品";
            this.fpsShow_Sheet1.Columns.Get(2).Locked = true;
            this.fpsShow_Sheet1.Columns.Get(2).Width = 190F;
            this.fpsShow_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsShow_Sheet1.Columns.Get(3).Label = "便";
            this.fpsShow_Sheet1.Columns.Get(3).Locked = true;
            this.fpsShow_Sheet1.Columns.Get(3).Width = 25F;
            this.fpsShow_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsShow_Sheet1.Columns.Get(4).Label = "日";
            this.fpsShow_Sheet1.Columns.Get(4).Locked = true;
            this.fpsShow_Sheet1.Columns.Get(4).Width = 55F;
            this.fpsShow_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsShow_Sheet1.Columns.Get(5).Label = "月";
            this.fpsShow_Sheet1.Columns.Get(5).Locked = true;
            this.fpsShow_Sheet1.Columns.Get(5).Width = 55F;
            this.fpsShow_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsShow_Sheet1.Columns.Get(6).Label = "火";
            this.fpsShow_Sheet1.Columns.Get(6).Locked = true;
            this.fpsShow_Sheet1.Columns.Get(6).Width = 55F;
            this.fpsShow_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsShow_Sheet1.Columns.Get(7).Label = "水";
            this.fpsShow_Sheet1.Columns.Get(7).Locked = true;
            this.fpsShow_Sheet1.Columns.Get(7).Width = 55F;
            this.fpsShow_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsShow_Sheet1.Columns.Get(8).Label = "木";
            this.fpsShow_Sheet1.Columns.Get(8).Locked = true;
            this.fpsShow_Sheet1.Columns.Get(8).Width = 55F;
            this.fpsShow_Sheet1.Columns.Get(9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsShow_Sheet1.Columns.Get(9).Label = "金";
            this.fpsShow_Sheet1.Columns.Get(9).Locked = true;
            this.fpsShow_Sheet1.Columns.Get(9).Width = 55F;
            this.fpsShow_Sheet1.Columns.Get(10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsShow_Sheet1.Columns.Get(10).Label = "土";
            this.fpsShow_Sheet1.Columns.Get(10).Locked = true;
            this.fpsShow_Sheet1.Columns.Get(10).Width = 55F;
            this.fpsShow_Sheet1.Columns.Get(11).Label = "部門CD";
            this.fpsShow_Sheet1.Columns.Get(11).Visible = false;
            this.fpsShow_Sheet1.Columns.Get(12).Label = "グループ";
            this.fpsShow_Sheet1.Columns.Get(12).Visible = false;
            this.fpsShow_Sheet1.Columns.Get(13).Label = "地域CD";
            this.fpsShow_Sheet1.Columns.Get(13).Visible = false;
            this.fpsShow_Sheet1.Columns.Get(14).Label = "カタログ";
            this.fpsShow_Sheet1.Columns.Get(14).Visible = false;
            this.fpsShow_Sheet1.Columns.Get(15).Label = "売価リスト";
            this.fpsShow_Sheet1.Columns.Get(15).Visible = false;
            this.fpsShow_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsShow_Sheet1.RowHeader.Rows.Default.MergePolicy = FarPoint.Win.Spread.Model.MergePolicy.None;
            this.fpsShow_Sheet1.RowHeader.Visible = false;
            this.fpsShow_Sheet1.Rows.Default.MergePolicy = FarPoint.Win.Spread.Model.MergePolicy.None;
            this.fpsShow_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // gboShow
            // 
            this.gboShow.Controls.Add(this.fpsShow);
            this.gboShow.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.gboShow.Location = new System.Drawing.Point(16, 328);
            this.gboShow.Name = "gboShow";
            this.gboShow.Size = new System.Drawing.Size(816, 264);
            this.gboShow.TabIndex = 45;
            this.gboShow.TabStop = false;
            this.gboShow.Text = "一   覧";
            // 
            // btnRegist
            // 
            this.btnRegist.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.btnRegist.Location = new System.Drawing.Point(48, 603);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(96, 35);
            this.btnRegist.TabIndex = 19;
            this.btnRegist.Tag = "19";
            this.btnRegist.Text = "登録";
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.btnPrint.Location = new System.Drawing.Point(177, 603);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(96, 35);
            this.btnPrint.TabIndex = 20;
            this.btnPrint.Tag = "20";
            this.btnPrint.Text = "印刷";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.btnDelete.ForeColor = System.Drawing.Color.Red;
            this.btnDelete.Location = new System.Drawing.Point(306, 603);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(96, 35);
            this.btnDelete.TabIndex = 21;
            this.btnDelete.Tag = "21";
            this.btnDelete.Text = "削除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnStop
            // 
            this.btnStop.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.btnStop.Location = new System.Drawing.Point(435, 603);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(96, 35);
            this.btnStop.TabIndex = 22;
            this.btnStop.Tag = "22";
            this.btnStop.Text = "中止";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.btnClose.Location = new System.Drawing.Point(693, 603);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 35);
            this.btnClose.TabIndex = 24;
            this.btnClose.Tag = "24";
            this.btnClose.Text = "閉じる";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Location = new System.Drawing.Point(568, 184);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 24);
            this.label5.TabIndex = 51;
            this.label5.Text = "日";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(592, 184);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 24);
            this.label6.TabIndex = 52;
            this.label6.Text = "月";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point(616, 184);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 24);
            this.label7.TabIndex = 53;
            this.label7.Text = "火";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point(640, 184);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 24);
            this.label8.TabIndex = 54;
            this.label8.Text = "水";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Location = new System.Drawing.Point(664, 184);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(24, 24);
            this.label9.TabIndex = 55;
            this.label9.Text = "木";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Location = new System.Drawing.Point(688, 184);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 24);
            this.label10.TabIndex = 56;
            this.label10.Text = "金";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Location = new System.Drawing.Point(712, 184);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 24);
            this.label11.TabIndex = 57;
            this.label11.Text = "土";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbtnOrderWeekday1
            // 
            this.rbtnOrderWeekday1.Checked = true;
            this.rbtnOrderWeekday1.Location = new System.Drawing.Point(576, 216);
            this.rbtnOrderWeekday1.Name = "rbtnOrderWeekday1";
            this.rbtnOrderWeekday1.Size = new System.Drawing.Size(10, 10);
            this.rbtnOrderWeekday1.TabIndex = 58;
            this.rbtnOrderWeekday1.TabStop = true;
            this.rbtnOrderWeekday1.Tag = "15";
            this.rbtnOrderWeekday1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnOrderWeekday1.Click += new System.EventHandler(this.rbtnOrderWeekday1_Click);
            this.rbtnOrderWeekday1.Leave += new System.EventHandler(this.rbtnOrderWeekday1_Leave);
            // 
            // rbtnOrderWeekday7
            // 
            this.rbtnOrderWeekday7.Location = new System.Drawing.Point(720, 216);
            this.rbtnOrderWeekday7.Name = "rbtnOrderWeekday7";
            this.rbtnOrderWeekday7.Size = new System.Drawing.Size(10, 10);
            this.rbtnOrderWeekday7.TabIndex = 59;
            this.rbtnOrderWeekday7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnOrderWeekday7.Click += new System.EventHandler(this.rbtnOrderWeekday7_Click);
            this.rbtnOrderWeekday7.Leave += new System.EventHandler(this.rbtnOrderWeekday7_Leave);
            // 
            // rbtnOrderWeekday6
            // 
            this.rbtnOrderWeekday6.Location = new System.Drawing.Point(696, 216);
            this.rbtnOrderWeekday6.Name = "rbtnOrderWeekday6";
            this.rbtnOrderWeekday6.Size = new System.Drawing.Size(10, 10);
            this.rbtnOrderWeekday6.TabIndex = 60;
            this.rbtnOrderWeekday6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnOrderWeekday6.Click += new System.EventHandler(this.rbtnOrderWeekday6_Click);
            this.rbtnOrderWeekday6.Leave += new System.EventHandler(this.rbtnOrderWeekday6_Leave);
            // 
            // rbtnOrderWeekday5
            // 
            this.rbtnOrderWeekday5.Location = new System.Drawing.Point(672, 216);
            this.rbtnOrderWeekday5.Name = "rbtnOrderWeekday5";
            this.rbtnOrderWeekday5.Size = new System.Drawing.Size(10, 10);
            this.rbtnOrderWeekday5.TabIndex = 61;
            this.rbtnOrderWeekday5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnOrderWeekday5.Click += new System.EventHandler(this.rbtnOrderWeekday5_Click);
            this.rbtnOrderWeekday5.Leave += new System.EventHandler(this.rbtnOrderWeekday5_Leave);
            // 
            // rbtnOrderWeekday3
            // 
            this.rbtnOrderWeekday3.Location = new System.Drawing.Point(624, 216);
            this.rbtnOrderWeekday3.Name = "rbtnOrderWeekday3";
            this.rbtnOrderWeekday3.Size = new System.Drawing.Size(10, 10);
            this.rbtnOrderWeekday3.TabIndex = 62;
            this.rbtnOrderWeekday3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnOrderWeekday3.Click += new System.EventHandler(this.rbtnOrderWeekday3_Click);
            this.rbtnOrderWeekday3.Leave += new System.EventHandler(this.rbtnOrderWeekday3_Leave);
            // 
            // rbtnOrderWeekday4
            // 
            this.rbtnOrderWeekday4.Location = new System.Drawing.Point(648, 216);
            this.rbtnOrderWeekday4.Name = "rbtnOrderWeekday4";
            this.rbtnOrderWeekday4.Size = new System.Drawing.Size(10, 10);
            this.rbtnOrderWeekday4.TabIndex = 63;
            this.rbtnOrderWeekday4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbtnOrderWeekday4.Click += new System.EventHandler(this.rbtnOrderWeekday4_Click);
            this.rbtnOrderWeekday4.Leave += new System.EventHandler(this.rbtnOrderWeekday4_Leave);
            // 
            // rbtnOrderWeekday2
            // 
            this.rbtnOrderWeekday2.Location = new System.Drawing.Point(600, 216);
            this.rbtnOrderWeekday2.Name = "rbtnOrderWeekday2";
            this.rbtnOrderWeekday2.Size = new System.Drawing.Size(10, 10);
            this.rbtnOrderWeekday2.TabIndex = 64;
            this.rbtnOrderWeekday2.Click += new System.EventHandler(this.rbtnOrderWeekday2_Click);
            this.rbtnOrderWeekday2.Leave += new System.EventHandler(this.rbtnOrderWeekday2_Leave);
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Location = new System.Drawing.Point(592, 208);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(24, 24);
            this.label12.TabIndex = 71;
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Location = new System.Drawing.Point(688, 208);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(24, 24);
            this.label13.TabIndex = 70;
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Location = new System.Drawing.Point(568, 208);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(24, 24);
            this.label14.TabIndex = 69;
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label15.Location = new System.Drawing.Point(664, 208);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(24, 24);
            this.label15.TabIndex = 68;
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label16.Location = new System.Drawing.Point(712, 208);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(24, 24);
            this.label16.TabIndex = 67;
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Location = new System.Drawing.Point(616, 208);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 24);
            this.label17.TabIndex = 66;
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Location = new System.Drawing.Point(640, 208);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(24, 24);
            this.label18.TabIndex = 65;
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label19.Location = new System.Drawing.Point(488, 208);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 16);
            this.label19.TabIndex = 73;
            this.label19.Text = "発　 注";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fpnouhinnList
            // 
            this.fpnouhinnList.About = "1.1.0.0";
            this.fpnouhinnList.AccessibleDescription = "fpnouhinnList";
            this.fpnouhinnList.AllowUserZoom = false;
            this.fpnouhinnList.BackColor = System.Drawing.SystemColors.Control;
            this.fpnouhinnList.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpnouhinnList.Location = new System.Drawing.Point(552, 232);
            this.fpnouhinnList.Name = "fpnouhinnList";
            this.fpnouhinnList.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpnouhinnList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
                                                                                       this.fpnouhinnList_Sheet1});
            this.fpnouhinnList.Size = new System.Drawing.Size(208, 88);
            this.fpnouhinnList.TabIndex = 74;
            this.fpnouhinnList.Leave += new System.EventHandler(this.fpnouhinnList_Leave);
            // 
            // fpnouhinnList_Sheet1
            // 
            this.fpnouhinnList_Sheet1.Reset();
            this.fpnouhinnList_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpnouhinnList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpnouhinnList_Sheet1.ColumnCount = 8;
            this.fpnouhinnList_Sheet1.RowCount = 1;
            this.fpnouhinnList_Sheet1.Cells.Get(0, 0).Locked = true;
            this.fpnouhinnList_Sheet1.Cells.Get(0, 0).Value = null;
            this.fpnouhinnList_Sheet1.Cells.Get(0, 3).Value = false;
            this.fpnouhinnList_Sheet1.Cells.Get(0, 4).Value = false;
            this.fpnouhinnList_Sheet1.Cells.Get(0, 5).Value = false;
            this.fpnouhinnList_Sheet1.ColumnHeader.Visible = false;
            this.fpnouhinnList_Sheet1.Columns.Get(0).Locked = true;
            this.fpnouhinnList_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpnouhinnList_Sheet1.Columns.Get(0).Width = 16F;
            this.fpnouhinnList_Sheet1.Columns.Get(1).CellType = checkBoxCellType1;
            this.fpnouhinnList_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpnouhinnList_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpnouhinnList_Sheet1.Columns.Get(1).Width = 24F;
            this.fpnouhinnList_Sheet1.Columns.Get(2).CellType = checkBoxCellType2;
            this.fpnouhinnList_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpnouhinnList_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpnouhinnList_Sheet1.Columns.Get(2).Width = 24F;
            this.fpnouhinnList_Sheet1.Columns.Get(3).CellType = checkBoxCellType3;
            this.fpnouhinnList_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpnouhinnList_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpnouhinnList_Sheet1.Columns.Get(3).Width = 24F;
            this.fpnouhinnList_Sheet1.Columns.Get(4).CellType = checkBoxCellType4;
            this.fpnouhinnList_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpnouhinnList_Sheet1.Columns.Get(4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpnouhinnList_Sheet1.Columns.Get(4).Width = 24F;
            this.fpnouhinnList_Sheet1.Columns.Get(5).CellType = checkBoxCellType5;
            this.fpnouhinnList_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpnouhinnList_Sheet1.Columns.Get(5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpnouhinnList_Sheet1.Columns.Get(5).Width = 24F;
            this.fpnouhinnList_Sheet1.Columns.Get(6).CellType = checkBoxCellType6;
            this.fpnouhinnList_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpnouhinnList_Sheet1.Columns.Get(6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpnouhinnList_Sheet1.Columns.Get(6).Width = 24F;
            this.fpnouhinnList_Sheet1.Columns.Get(7).CellType = checkBoxCellType7;
            this.fpnouhinnList_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpnouhinnList_Sheet1.Columns.Get(7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpnouhinnList_Sheet1.Columns.Get(7).Width = 24F;
            this.fpnouhinnList_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpnouhinnList_Sheet1.RowHeader.Visible = false;
            this.fpnouhinnList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.label20.Location = new System.Drawing.Point(488, 232);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(64, 16);
            this.label20.TabIndex = 75;
            this.label20.Text = "納   品";
            // 
            // lstLoginType
            // 
            this.lstLoginType.Enabled = false;
            this.lstLoginType.ItemHeight = 12;
            this.lstLoginType.Location = new System.Drawing.Point(136, 104);
            this.lstLoginType.Name = "lstLoginType";
            this.lstLoginType.ScrollAlwaysVisible = true;
            this.lstLoginType.Size = new System.Drawing.Size(120, 76);
            this.lstLoginType.TabIndex = 3;
            this.lstLoginType.Tag = "3";
            this.lstLoginType.SelectedValueChanged += new System.EventHandler(this.lstLoginType_SelectedValueChanged);
            // 
            // cboPurchaserCD
            // 
            this.cboPurchaserCD.BackColor = System.Drawing.SystemColors.Window;
            this.cboPurchaserCD.Cols = 3;
            this.cboPurchaserCD.ColWidth = new int[] {
        60,
        120,
        50,
        0,
        0,
        0};
            this.cboPurchaserCD.DataListDelimiter = ";";
            this.cboPurchaserCD.DataSource = null;
            this.cboPurchaserCD.DataType = TRE.Extensions.DataSourceView.Combined;
            this.cboPurchaserCD.DisplayMember = "";
            this.cboPurchaserCD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboPurchaserCD.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.cboPurchaserCD.HighlightAfterChanged = true;
            this.cboPurchaserCD.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.cboPurchaserCD.HighlightForeColor = System.Drawing.Color.Black;
            this.cboPurchaserCD.HighlightOnFocus = true;
            this.cboPurchaserCD.IsMatchRequired = true;
            this.cboPurchaserCD.Location = new System.Drawing.Point(136, 64);
            this.cboPurchaserCD.Name = "cboPurchaserCD";
            this.cboPurchaserCD.NextFocusOnPressEnter = true;
            this.cboPurchaserCD.Rows = 8;
            this.cboPurchaserCD.SelectedIndex = -1;
            this.cboPurchaserCD.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.cboPurchaserCD.Size = new System.Drawing.Size(64, 22);
            this.cboPurchaserCD.TabIndex = 0;
            this.cboPurchaserCD.Text = "";
            this.cboPurchaserCD.ValueMember = "";
            this.cboPurchaserCD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboPurchaserCD_KeyPress);
            this.cboPurchaserCD.SelectedIndexChanged += new System.EventHandler(this.cboPurchaserCD_SelectedIndexChanged);
            // 
            // cboRegionCD
            // 
            this.cboRegionCD.BackColor = System.Drawing.SystemColors.Window;
            this.cboRegionCD.Cols = 2;
            this.cboRegionCD.ColWidth = new int[] {
        60,
        120};
            this.cboRegionCD.DataListDelimiter = ";";
            this.cboRegionCD.DataSource = null;
            this.cboRegionCD.DataType = TRE.Extensions.DataSourceView.Combined;
            this.cboRegionCD.DisplayMember = "";
            this.cboRegionCD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboRegionCD.Enabled = false;
            this.cboRegionCD.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.cboRegionCD.HighlightAfterChanged = true;
            this.cboRegionCD.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.cboRegionCD.HighlightForeColor = System.Drawing.Color.Black;
            this.cboRegionCD.HighlightOnFocus = true;
            this.cboRegionCD.IsMatchRequired = true;
            this.cboRegionCD.Location = new System.Drawing.Point(136, 192);
            this.cboRegionCD.Name = "cboRegionCD";
            this.cboRegionCD.NextFocusOnPressEnter = true;
            this.cboRegionCD.Rows = 8;
            this.cboRegionCD.SelectedIndex = -1;
            this.cboRegionCD.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.cboRegionCD.Size = new System.Drawing.Size(64, 22);
            this.cboRegionCD.TabIndex = 78;
            this.cboRegionCD.Text = "";
            this.cboRegionCD.ValueMember = "";
            this.cboRegionCD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboRegionCD_KeyPress);
            this.cboRegionCD.SelectedIndexChanged += new System.EventHandler(this.cboRegionCD_SelectedIndexChanged);
            // 
            // cboPriceList
            // 
            this.cboPriceList.BackColor = System.Drawing.SystemColors.Window;
            this.cboPriceList.Cols = 2;
            this.cboPriceList.ColWidth = new int[] {
        60,
        100,
        0,
        0};
            this.cboPriceList.DataListDelimiter = ";";
            this.cboPriceList.DataSource = null;
            this.cboPriceList.DataType = TRE.Extensions.DataSourceView.Combined;
            this.cboPriceList.DisplayMember = "";
            this.cboPriceList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboPriceList.Enabled = false;
            this.cboPriceList.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.cboPriceList.HighlightAfterChanged = true;
            this.cboPriceList.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.cboPriceList.HighlightForeColor = System.Drawing.Color.Black;
            this.cboPriceList.HighlightOnFocus = true;
            this.cboPriceList.IsMatchRequired = true;
            this.cboPriceList.Location = new System.Drawing.Point(136, 224);
            this.cboPriceList.Name = "cboPriceList";
            this.cboPriceList.NextFocusOnPressEnter = true;
            this.cboPriceList.Rows = 8;
            this.cboPriceList.SelectedIndex = -1;
            this.cboPriceList.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.cboPriceList.Size = new System.Drawing.Size(64, 22);
            this.cboPriceList.TabIndex = 79;
            this.cboPriceList.Text = "";
            this.cboPriceList.ValueMember = "";
            this.cboPriceList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboPriceList_KeyPress);
            this.cboPriceList.SelectedIndexChanged += new System.EventHandler(this.cboPriceList_SelectedIndexChanged);
            // 
            // cboDeliveryDestinationCD
            // 
            this.cboDeliveryDestinationCD.BackColor = System.Drawing.SystemColors.Window;
            this.cboDeliveryDestinationCD.Cols = 2;
            this.cboDeliveryDestinationCD.ColWidth = new int[] {
        };
            this.cboDeliveryDestinationCD.DataListDelimiter = ";";
            this.cboDeliveryDestinationCD.DataSource = null;
            this.cboDeliveryDestinationCD.DataType = TRE.Extensions.DataSourceView.Combined;
            this.cboDeliveryDestinationCD.DisplayMember = "";
            this.cboDeliveryDestinationCD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboDeliveryDestinationCD.Enabled = false;
            this.cboDeliveryDestinationCD.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.cboDeliveryDestinationCD.HighlightAfterChanged = true;
            this.cboDeliveryDestinationCD.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.cboDeliveryDestinationCD.HighlightForeColor = System.Drawing.Color.Black;
            this.cboDeliveryDestinationCD.HighlightOnFocus = true;
            this.cboDeliveryDestinationCD.IsMatchRequired = true;
            this.cboDeliveryDestinationCD.Location = new System.Drawing.Point(136, 256);
            this.cboDeliveryDestinationCD.Name = "cboDeliveryDestinationCD";
            this.cboDeliveryDestinationCD.NextFocusOnPressEnter = true;
            this.cboDeliveryDestinationCD.Rows = 8;
            this.cboDeliveryDestinationCD.SelectedIndex = -1;
            this.cboDeliveryDestinationCD.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.cboDeliveryDestinationCD.Size = new System.Drawing.Size(64, 22);
            this.cboDeliveryDestinationCD.TabIndex = 80;
            this.cboDeliveryDestinationCD.Text = "";
            this.cboDeliveryDestinationCD.ValueMember = "";
            this.cboDeliveryDestinationCD.SelectedIndexChanged += new System.EventHandler(this.cboDeliveryDestinationCD_SelectedIndexChanged);
            // 
            // cboDepCD
            // 
            this.cboDepCD.BackColor = System.Drawing.SystemColors.Window;
            this.cboDepCD.Cols = 4;
            this.cboDepCD.ColWidth = new int[] {
        60,
        120,
        120,
        0};
            this.cboDepCD.DataListDelimiter = ";";
            this.cboDepCD.DataSource = null;
            this.cboDepCD.DataType = TRE.Extensions.DataSourceView.Combined;
            this.cboDepCD.DisplayMember = "";
            this.cboDepCD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboDepCD.Enabled = false;
            this.cboDepCD.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.cboDepCD.HighlightAfterChanged = true;
            this.cboDepCD.HighlightBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.cboDepCD.HighlightForeColor = System.Drawing.Color.Black;
            this.cboDepCD.HighlightOnFocus = true;
            this.cboDepCD.IsMatchRequired = true;
            this.cboDepCD.Location = new System.Drawing.Point(136, 288);
            this.cboDepCD.Name = "cboDepCD";
            this.cboDepCD.NextFocusOnPressEnter = true;
            this.cboDepCD.Rows = 8;
            this.cboDepCD.SelectedIndex = -1;
            this.cboDepCD.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.cboDepCD.Size = new System.Drawing.Size(64, 22);
            this.cboDepCD.TabIndex = 7;
            this.cboDepCD.Tag = "7";
            this.cboDepCD.Text = "";
            this.cboDepCD.ValueMember = "";
            this.cboDepCD.SelectedIndexChanged += new System.EventHandler(this.cboDepCD_SelectedIndexChanged);
            // 
            // txtEOSFAX
            // 
            this.txtEOSFAX.Enabled = false;
            this.txtEOSFAX.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.txtEOSFAX.Location = new System.Drawing.Point(432, 64);
            this.txtEOSFAX.Name = "txtEOSFAX";
            this.txtEOSFAX.Size = new System.Drawing.Size(24, 22);
            this.txtEOSFAX.TabIndex = 82;
            this.txtEOSFAX.Text = "";
            this.txtEOSFAX.Visible = false;
            // 
            // cboTimes
            // 
            this.cboTimes.BackColor = System.Drawing.SystemColors.Window;
            this.cboTimes.Cols = 2;
            this.cboTimes.ColWidth = new int[] {
        };
            this.cboTimes.DataListDelimiter = ";";
            this.cboTimes.DataSource = null;
            this.cboTimes.DataType = TRE.Extensions.DataSourceView.Combined;
            this.cboTimes.DisplayMember = "";
            this.cboTimes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cboTimes.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.cboTimes.HighlightAfterChanged = true;
            this.cboTimes.HighlightBackColor = System.Drawing.Color.White;
            this.cboTimes.HighlightForeColor = System.Drawing.Color.Black;
            this.cboTimes.HighlightOnFocus = true;
            this.cboTimes.IsMatchRequired = true;
            this.cboTimes.Location = new System.Drawing.Point(560, 120);
            this.cboTimes.MaxLength = 1;
            this.cboTimes.Name = "cboTimes";
            this.cboTimes.NextFocusOnPressEnter = true;
            this.cboTimes.Rows = 8;
            this.cboTimes.SelectedIndex = -1;
            this.cboTimes.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.cboTimes.Size = new System.Drawing.Size(56, 22);
            this.cboTimes.TabIndex = 12;
            this.cboTimes.Tag = "12";
            this.cboTimes.Text = "1";
            this.cboTimes.ValueMember = "";
            this.cboTimes.Leave += new System.EventHandler(this.cboTimes_Leave);
            this.cboTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboTimes_KeyPress);
            this.cboTimes.Validated += new System.EventHandler(this.cboTimes_Validated);
            this.cboTimes.SelectedIndexChanged += new System.EventHandler(this.cboTimes_SelectedIndexChanged);
            // 
            // labAppointmentCorrespond
            // 
            this.labAppointmentCorrespond.Location = new System.Drawing.Point(752, 72);
            this.labAppointmentCorrespond.Name = "labAppointmentCorrespond";
            this.labAppointmentCorrespond.Size = new System.Drawing.Size(40, 8);
            this.labAppointmentCorrespond.TabIndex = 86;
            this.labAppointmentCorrespond.Visible = false;
            // 
            // txtDepCD
            // 
            this.txtDepCD.Enabled = false;
            this.txtDepCD.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F);
            this.txtDepCD.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDepCD.Location = new System.Drawing.Point(136, 288);
            this.txtDepCD.MaxLength = 3;
            this.txtDepCD.Name = "txtDepCD";
            this.txtDepCD.Size = new System.Drawing.Size(44, 22);
            this.txtDepCD.TabIndex = 8;
            this.txtDepCD.Tag = "8";
            this.txtDepCD.Text = "";
            this.txtDepCD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDepCD_KeyPress);
            this.txtDepCD.Leave += new System.EventHandler(this.txtDepCD_Leave);
            // 
            // txtNouHinCD
            // 
            this.txtNouHinCD.Enabled = false;
            this.txtNouHinCD.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F);
            this.txtNouHinCD.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtNouHinCD.Location = new System.Drawing.Point(136, 256);
            this.txtNouHinCD.MaxLength = 3;
            this.txtNouHinCD.Name = "txtNouHinCD";
            this.txtNouHinCD.Size = new System.Drawing.Size(44, 22);
            this.txtNouHinCD.TabIndex = 6;
            this.txtNouHinCD.Tag = "6";
            this.txtNouHinCD.Text = "";
            this.txtNouHinCD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNouHinCD_KeyPress);
            this.txtNouHinCD.Leave += new System.EventHandler(this.txtNouHinCD_Leave);
            // 
            // txtPriceList
            // 
            this.txtPriceList.Enabled = false;
            this.txtPriceList.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F);
            this.txtPriceList.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPriceList.Location = new System.Drawing.Point(136, 224);
            this.txtPriceList.MaxLength = 6;
            this.txtPriceList.Name = "txtPriceList";
            this.txtPriceList.Size = new System.Drawing.Size(44, 22);
            this.txtPriceList.TabIndex = 5;
            this.txtPriceList.Tag = "5";
            this.txtPriceList.Text = "";
            this.txtPriceList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPriceList_KeyPress);
            this.txtPriceList.Validated += new System.EventHandler(this.txtPriceList_Validated);
            // 
            // txtRegionCD
            // 
            this.txtRegionCD.Enabled = false;
            this.txtRegionCD.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F);
            this.txtRegionCD.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtRegionCD.Location = new System.Drawing.Point(136, 192);
            this.txtRegionCD.MaxLength = 2;
            this.txtRegionCD.Name = "txtRegionCD";
            this.txtRegionCD.Size = new System.Drawing.Size(44, 22);
            this.txtRegionCD.TabIndex = 4;
            this.txtRegionCD.Tag = "4";
            this.txtRegionCD.Text = "";
            this.txtRegionCD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRegionCD_KeyPress);
            this.txtRegionCD.Validated += new System.EventHandler(this.txtRegionCD_Validated);
            // 
            // txtPurchaserCD
            // 
            this.txtPurchaserCD.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F);
            this.txtPurchaserCD.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPurchaserCD.Location = new System.Drawing.Point(136, 64);
            this.txtPurchaserCD.MaxLength = 4;
            this.txtPurchaserCD.Name = "txtPurchaserCD";
            this.txtPurchaserCD.Size = new System.Drawing.Size(44, 22);
            this.txtPurchaserCD.TabIndex = 0;
            this.txtPurchaserCD.Tag = "1";
            this.txtPurchaserCD.Text = "";
            this.txtPurchaserCD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPurchaserCD_KeyPress);
            this.txtPurchaserCD.Validated += new System.EventHandler(this.txtPurchaserCD_Validated);
            this.txtPurchaserCD.TextChanged += new System.EventHandler(this.txtPurchaserCD_TextChanged);
            this.txtPurchaserCD.Leave += new System.EventHandler(this.txtPurchaserCD_Leave);
            // 
            // labTimesCorrespond
            // 
            this.labTimesCorrespond.ForeColor = System.Drawing.Color.Black;
            this.labTimesCorrespond.Location = new System.Drawing.Point(696, 72);
            this.labTimesCorrespond.Name = "labTimesCorrespond";
            this.labTimesCorrespond.Size = new System.Drawing.Size(40, 8);
            this.labTimesCorrespond.TabIndex = 85;
            this.labTimesCorrespond.Visible = false;
            // 
            // cboNumberOfTimes
            // 
            this.cboNumberOfTimes.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.cboNumberOfTimes.Items.AddRange(new object[] {
                                                                  "1",
                                                                  "2",
                                                                  "3"});
            this.cboNumberOfTimes.Location = new System.Drawing.Point(586, 86);
            this.cboNumberOfTimes.MaxLength = 1;
            this.cboNumberOfTimes.Name = "cboNumberOfTimes";
            this.cboNumberOfTimes.Size = new System.Drawing.Size(56, 23);
            this.cboNumberOfTimes.TabIndex = 11;
            this.cboNumberOfTimes.Tag = "11";
            this.cboNumberOfTimes.Text = "1";
            this.cboNumberOfTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboTimes_KeyPress);
            this.cboNumberOfTimes.SelectedIndexChanged += new System.EventHandler(this.cboNumberOfTimes_SelectedIndexChanged);
            this.cboNumberOfTimes.Leave += new System.EventHandler(this.cboNumberOfTimes_Leave);
            // 
            // btnYoya
            // 
            this.btnYoya.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
            this.btnYoya.ForeColor = System.Drawing.Color.Black;
            this.btnYoya.Location = new System.Drawing.Point(564, 603);
            this.btnYoya.Name = "btnYoya";
            this.btnYoya.Size = new System.Drawing.Size(96, 35);
            this.btnYoya.TabIndex = 23;
            this.btnYoya.Tag = "23";
            this.btnYoya.Text = "予約";
            this.btnYoya.Click += new System.EventHandler(this.btnYoya_Click);
            // 
            // frmOrderSchedule
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(854, 655);
            this.Controls.Add(this.btnYoya);
            this.Controls.Add(this.cboNumberOfTimes);
            this.Controls.Add(this.txtEOSClassification);
            this.Controls.Add(this.txtPurchaserCD);
            this.Controls.Add(this.txtRegionCD);
            this.Controls.Add(this.txtPriceList);
            this.Controls.Add(this.txtNouHinCD);
            this.Controls.Add(this.txtDepCD);
            this.Controls.Add(this.cboTimes);
            this.Controls.Add(this.cboDepCD);
            this.Controls.Add(this.cboDeliveryDestinationCD);
            this.Controls.Add(this.cboPriceList);
            this.Controls.Add(this.cboRegionCD);
            this.Controls.Add(this.cboPurchaserCD);
            this.Controls.Add(this.txtGroupCD);
            this.Controls.Add(this.txtCatalogue);
            this.Controls.Add(this.txtDepNM);
            this.Controls.Add(this.txtDeliveryDestinationNM);
            this.Controls.Add(this.txtPriceListNM);
            this.Controls.Add(this.txtRegionNM);
            this.Controls.Add(this.txtPurchaserNM);
            this.Controls.Add(this.rbtnOrderWeekday1);
            this.Controls.Add(this.txtGetLetterTime);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.txtEOSFAX);
            this.Controls.Add(this.labAppointmentCorrespond);
            this.Controls.Add(this.labTimesCorrespond);
            this.Controls.Add(this.lstLoginType);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.fpnouhinnList);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.rbtnOrderWeekday2);
            this.Controls.Add(this.rbtnOrderWeekday4);
            this.Controls.Add(this.rbtnOrderWeekday3);
            this.Controls.Add(this.rbtnOrderWeekday5);
            this.Controls.Add(this.rbtnOrderWeekday6);
            this.Controls.Add(this.rbtnOrderWeekday7);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.gboShow);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labTimesNo);
            this.Controls.Add(this.labMail);
            this.Controls.Add(this.labNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labDepNM);
            this.Controls.Add(this.labDeliveryDestinationNM);
            this.Controls.Add(this.labPriceList);
            this.Controls.Add(this.labRegionNM);
            this.Controls.Add(this.chkAppointmentCorrespond);
            this.Controls.Add(this.chkTimesCorrespond);
            this.Controls.Add(this.labfrmHeader);
            this.Controls.Add(this.labLoginType);
            this.Controls.Add(this.labPurchaserNM);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label16);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(860, 680);
            this.MinimumSize = new System.Drawing.Size(860, 680);
            this.Name = "frmOrderSchedule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "発注スケジュールメンテナンス";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmOrderSchedule_Closing);
            this.Load += new System.EventHandler(this.frmOrderSchedule_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpsShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsShow_Sheet1)).EndInit();
            this.gboShow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpnouhinnList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpnouhinnList_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
