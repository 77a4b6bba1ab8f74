namespace MedicalInsurance.Forms
{
    partial class Clearing
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uiTabControl1 = new Sunny.UI.UITabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.uiTabControl2 = new Sunny.UI.UITabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgvHisSettlRec = new Sunny.UI.UIDataGridView();
            this.cmsCheck = new Sunny.UI.UIContextMenuStrip();
            this.tsmCheck_Single = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheck_Batch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckDetail_Single = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckDetail_Batch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHisRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCompareDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccountPay = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmManualSteps = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCompress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZIPToSDec = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUploadZIP = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3202 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUnCompress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmImport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHandCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dgvCenterSettlRec = new Sunny.UI.UIDataGridView();
            this.uiTabControl3 = new Sunny.UI.UITabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.rtbCheckLog = new Sunny.UI.UIRichTextBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.rtbCheckDetailLog = new Sunny.UI.UIRichTextBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.dgvSettlSummary = new Sunny.UI.UIDataGridView();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.tbTmp = new System.Windows.Forms.TextBox();
            this.btnClose = new Sunny.UI.UIButton();
            this.btnBatchCheck = new Sunny.UI.UIButton();
            this.btnQuerySettlSummary = new Sunny.UI.UIButton();
            this.gbConditionSet = new Sunny.UI.UIGroupBox();
            this.cbgGroupSet = new Sunny.UI.UICheckBoxGroup();
            this.cbxInterface = new Sunny.UI.UIComboBox();
            this.tbSettlOption = new Sunny.UI.UITextBox();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.cbxValid = new Sunny.UI.UIComboBox();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.cbxClrType = new Sunny.UI.UIComboBox();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.cbxInsuType = new Sunny.UI.UIComboBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.gbDateTime = new Sunny.UI.UIGroupBox();
            this.btnReduceOneDay = new Sunny.UI.UISymbolButton();
            this.btnAddOneDay = new Sunny.UI.UISymbolButton();
            this.dpED = new Sunny.UI.UIDatetimePicker();
            this.dpST = new Sunny.UI.UIDatetimePicker();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uiPanel4 = new Sunny.UI.UIPanel();
            this.uiTabControl5 = new Sunny.UI.UITabControl();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.dgvClearingSum = new Sunny.UI.UIDataGridView();
            this.cmsClearing = new Sunny.UI.UIContextMenuStrip();
            this.tsmClearing_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHisSettlRecord_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.uiTabControl4 = new Sunny.UI.UITabControl();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.dgvHisSettlRec_2 = new Sunny.UI.UIDataGridView();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.uiGroupBox3 = new Sunny.UI.UIGroupBox();
            this.btnClose_2 = new Sunny.UI.UIButton();
            this.btnBatchClr = new Sunny.UI.UIButton();
            this.btnQueryClrSum = new Sunny.UI.UIButton();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.tbInsuPlc = new Sunny.UI.UITextBox();
            this.uiLabel18 = new Sunny.UI.UILabel();
            this.cbOtherPlaceFlag = new Sunny.UI.UIComboBox();
            this.uiLabel19 = new Sunny.UI.UILabel();
            this.cbClrWay_2 = new Sunny.UI.UIComboBox();
            this.uiLabel11 = new Sunny.UI.UILabel();
            this.cbInterface_2 = new Sunny.UI.UIComboBox();
            this.tbSettlOption_2 = new Sunny.UI.UITextBox();
            this.cbValid_2 = new Sunny.UI.UIComboBox();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.uiLabel7 = new Sunny.UI.UILabel();
            this.cbClrType_2 = new Sunny.UI.UIComboBox();
            this.uiLabel8 = new Sunny.UI.UILabel();
            this.cbInsutype_2 = new Sunny.UI.UIComboBox();
            this.uiLabel9 = new Sunny.UI.UILabel();
            this.uiLabel10 = new Sunny.UI.UILabel();
            this.uiGroupBox4 = new Sunny.UI.UIGroupBox();
            this.btnReduceMonth = new Sunny.UI.UISymbolButton();
            this.btnAddMonth = new Sunny.UI.UISymbolButton();
            this.dpED_2 = new Sunny.UI.UIDatetimePicker();
            this.dpST_2 = new Sunny.UI.UIDatetimePicker();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgvClearingData = new Sunny.UI.UIDataGridView();
            this.uiPanel5 = new Sunny.UI.UIPanel();
            this.btnCancelClearing = new Sunny.UI.UIButton();
            this.btnClose_3 = new Sunny.UI.UIButton();
            this.btnQueryClearing = new Sunny.UI.UIButton();
            this.uiGroupBox6 = new Sunny.UI.UIGroupBox();
            this.cbInterface_3 = new Sunny.UI.UIComboBox();
            this.cbValid_3 = new Sunny.UI.UIComboBox();
            this.uiLabel13 = new Sunny.UI.UILabel();
            this.uiLabel17 = new Sunny.UI.UILabel();
            this.uiGroupBox5 = new Sunny.UI.UIGroupBox();
            this.rbgTimeWay = new Sunny.UI.UIRadioButtonGroup();
            this.dpED_3 = new Sunny.UI.UIDatetimePicker();
            this.dpST_3 = new Sunny.UI.UIDatetimePicker();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.uiPanel7 = new Sunny.UI.UIPanel();
            this.uiTabControl7 = new Sunny.UI.UITabControl();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.dgvOthCheck = new Sunny.UI.UIDataGridView();
            this.cmsOthPlcCheck = new Sunny.UI.UIContextMenuStrip();
            this.tsmOthPlcCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.uiTabControl6 = new Sunny.UI.UITabControl();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.rtbOthCheckResultRecord = new Sunny.UI.UIRichTextBox();
            this.uiPanel6 = new Sunny.UI.UIPanel();
            this.uiGroupBox8 = new Sunny.UI.UIGroupBox();
            this.btnClose_O = new Sunny.UI.UIButton();
            this.btnBatchCheck_O = new Sunny.UI.UIButton();
            this.btnQuerySettl_O = new Sunny.UI.UIButton();
            this.uiGroupBox7 = new Sunny.UI.UIGroupBox();
            this.tbSettlOption_O = new Sunny.UI.UITextBox();
            this.cbxValid_O = new Sunny.UI.UIComboBox();
            this.uiLabel12 = new Sunny.UI.UILabel();
            this.uiLabel14 = new Sunny.UI.UILabel();
            this.cbxClrType_O = new Sunny.UI.UIComboBox();
            this.uiLabel15 = new Sunny.UI.UILabel();
            this.cbxInsuType_O = new Sunny.UI.UIComboBox();
            this.uiLabel16 = new Sunny.UI.UILabel();
            this.uiGroupBox9 = new Sunny.UI.UIGroupBox();
            this.btnReduceOneDay_O = new Sunny.UI.UISymbolButton();
            this.btnAddOneDay_O = new Sunny.UI.UISymbolButton();
            this.dpED_O = new Sunny.UI.UIDatetimePicker();
            this.dpST_O = new Sunny.UI.UIDatetimePicker();
            this.components.Add(this.cmsCheck);
            this.components.Add(this.cmsClearing);
            this.components.Add(this.cmsOthPlcCheck);
            this.uiTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.uiPanel2.SuspendLayout();
            this.uiTabControl2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisSettlRec)).BeginInit();
            this.cmsCheck.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterSettlRec)).BeginInit();
            this.uiTabControl3.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlSummary)).BeginInit();
            this.uiPanel1.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.gbConditionSet.SuspendLayout();
            this.gbDateTime.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.uiPanel4.SuspendLayout();
            this.uiTabControl5.SuspendLayout();
            this.tabPage12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClearingSum)).BeginInit();
            this.cmsClearing.SuspendLayout();
            this.uiTabControl4.SuspendLayout();
            this.tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisSettlRec_2)).BeginInit();
            this.uiPanel3.SuspendLayout();
            this.uiGroupBox3.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.uiGroupBox4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClearingData)).BeginInit();
            this.uiPanel5.SuspendLayout();
            this.uiGroupBox6.SuspendLayout();
            this.uiGroupBox5.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.uiPanel7.SuspendLayout();
            this.uiTabControl7.SuspendLayout();
            this.tabPage15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOthCheck)).BeginInit();
            this.cmsOthPlcCheck.SuspendLayout();
            this.uiTabControl6.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.uiPanel6.SuspendLayout();
            this.uiGroupBox8.SuspendLayout();
            this.uiGroupBox7.SuspendLayout();
            this.uiGroupBox9.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiTabControl1
            // 
            this.uiTabControl1.Controls.Add(this.tabPage1);
            this.uiTabControl1.Controls.Add(this.tabPage2);
            this.uiTabControl1.Controls.Add(this.tabPage3);
            this.uiTabControl1.Controls.Add(this.tabPage10);
            this.uiTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTabControl1.Location = new System.Drawing.Point(0, 0);
            this.uiTabControl1.Name = "uiTabControl1";
            this.uiTabControl1.SelectedIndex = 0;
            this.uiTabControl1.Size = new System.Drawing.Size(1280, 760);
            this.uiTabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.uiPanel2);
            this.tabPage1.Controls.Add(this.uiPanel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 26);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1272, 730);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "对账";
            // 
            // uiPanel2
            // 
            this.uiPanel2.Controls.Add(this.uiTabControl2);
            this.uiPanel2.Controls.Add(this.uiTabControl3);
            this.uiPanel2.Controls.Add(this.dgvSettlSummary);
            this.uiPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel2.Location = new System.Drawing.Point(0, 160);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Size = new System.Drawing.Size(1272, 570);
            this.uiPanel2.TabIndex = 1;
            // 
            // uiTabControl2
            // 
            this.uiTabControl2.Controls.Add(this.tabPage4);
            this.uiTabControl2.Controls.Add(this.tabPage5);
            this.uiTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTabControl2.Location = new System.Drawing.Point(0, 220);
            this.uiTabControl2.Name = "uiTabControl2";
            this.uiTabControl2.SelectedIndex = 0;
            this.uiTabControl2.Size = new System.Drawing.Size(852, 350);
            this.uiTabControl2.TabIndex = 1;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgvHisSettlRec);
            this.tabPage4.Location = new System.Drawing.Point(4, 26);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(844, 320);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "HIS结算记录";
            // 
            // dgvHisSettlRec
            // 
            this.dgvHisSettlRec.AllowUserToAddRows = false;
            this.dgvHisSettlRec.ContextMenuStrip = this.cmsCheck;
            this.dgvHisSettlRec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHisSettlRec.Location = new System.Drawing.Point(0, 0);
            this.dgvHisSettlRec.Name = "dgvHisSettlRec";
            this.dgvHisSettlRec.ReadOnly = true;
            this.dgvHisSettlRec.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHisSettlRec.Size = new System.Drawing.Size(844, 320);
            this.dgvHisSettlRec.TabIndex = 0;
            this.dgvHisSettlRec.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvHisSettlRec_RowStateChanged);
            // 
            // cmsCheck
            // 
            this.cmsCheck.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCheck_Single,
            this.tsmCheck_Batch,
            this.tsmCheckDetail_Single,
            this.tsmCheckDetail_Batch,
            this.tsmHisRecord,
            this.tsmCompareDetail,
            this.tsmAccountPay,
            this.tsmManualSteps,
            this.tsmHandCheck});
            this.cmsCheck.Name = "cmsCheck";
            this.cmsCheck.Size = new System.Drawing.Size(181, 202);
            this.cmsCheck.Opening += new System.ComponentModel.CancelEventHandler(this.cmsCheck_Opening);
            // 
            // tsmCheck_Single
            // 
            this.tsmCheck_Single.Name = "tsmCheck_Single";
            this.tsmCheck_Single.Size = new System.Drawing.Size(180, 22);
            this.tsmCheck_Single.Text = "对总账";
            this.tsmCheck_Single.Click += new System.EventHandler(this.tsmCheck_Single_Click);
            // 
            // tsmCheck_Batch
            // 
            this.tsmCheck_Batch.Name = "tsmCheck_Batch";
            this.tsmCheck_Batch.Size = new System.Drawing.Size(180, 22);
            this.tsmCheck_Batch.Text = "批量对总账";
            this.tsmCheck_Batch.Click += new System.EventHandler(this.btnBatchCheck_Click);
            // 
            // tsmCheckDetail_Single
            // 
            this.tsmCheckDetail_Single.Name = "tsmCheckDetail_Single";
            this.tsmCheckDetail_Single.Size = new System.Drawing.Size(180, 22);
            this.tsmCheckDetail_Single.Text = "检查明细";
            this.tsmCheckDetail_Single.Click += new System.EventHandler(this.tsmCheckDetail_Single_Click);
            // 
            // tsmCheckDetail_Batch
            // 
            this.tsmCheckDetail_Batch.Name = "tsmCheckDetail_Batch";
            this.tsmCheckDetail_Batch.Size = new System.Drawing.Size(180, 22);
            this.tsmCheckDetail_Batch.Text = "批量检查明细";
            this.tsmCheckDetail_Batch.Click += new System.EventHandler(this.tsmCheckDetail_Batch_Click);
            // 
            // tsmHisRecord
            // 
            this.tsmHisRecord.Name = "tsmHisRecord";
            this.tsmHisRecord.Size = new System.Drawing.Size(180, 22);
            this.tsmHisRecord.Text = "HIS结算记录";
            this.tsmHisRecord.Click += new System.EventHandler(this.tsmHisRecord_Click);
            // 
            // tsmCompareDetail
            // 
            this.tsmCompareDetail.Name = "tsmCompareDetail";
            this.tsmCompareDetail.Size = new System.Drawing.Size(180, 22);
            this.tsmCompareDetail.Text = "比对明细";
            this.tsmCompareDetail.Click += new System.EventHandler(this.tsmCompareDetail_Click);
            // 
            // tsmAccountPay
            // 
            this.tsmAccountPay.Name = "tsmAccountPay";
            this.tsmAccountPay.Size = new System.Drawing.Size(180, 22);
            this.tsmAccountPay.Text = "查看个人账户支付";
            this.tsmAccountPay.Click += new System.EventHandler(this.tsmAccountPay_Click);
            // 
            // tsmManualSteps
            // 
            this.tsmManualSteps.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmExport,
            this.tsmCompress,
            this.tsmZIPToSDec,
            this.tsmUploadZIP,
            this.tsm3202,
            this.tsmDownload,
            this.tsmUnCompress,
            this.tsmImport});
            this.tsmManualSteps.Name = "tsmManualSteps";
            this.tsmManualSteps.Size = new System.Drawing.Size(180, 22);
            this.tsmManualSteps.Text = "手工对账步骤";
            // 
            // tsmExport
            // 
            this.tsmExport.Name = "tsmExport";
            this.tsmExport.Size = new System.Drawing.Size(200, 22);
            this.tsmExport.Text = "1.导出TXT";
            this.tsmExport.Click += new System.EventHandler(this.tsmExport_Click);
            // 
            // tsmCompress
            // 
            this.tsmCompress.Name = "tsmCompress";
            this.tsmCompress.Size = new System.Drawing.Size(200, 22);
            this.tsmCompress.Text = "2.压缩ZIP";
            this.tsmCompress.Click += new System.EventHandler(this.tsmCompress_Click);
            // 
            // tsmZIPToSDec
            // 
            this.tsmZIPToSDec.Name = "tsmZIPToSDec";
            this.tsmZIPToSDec.Size = new System.Drawing.Size(200, 22);
            this.tsmZIPToSDec.Text = "3.ZIP转十进制";
            this.tsmZIPToSDec.Click += new System.EventHandler(this.tsmZIPToSDec_Click);
            // 
            // tsmUploadZIP
            // 
            this.tsmUploadZIP.Name = "tsmUploadZIP";
            this.tsmUploadZIP.Size = new System.Drawing.Size(200, 22);
            this.tsmUploadZIP.Text = "4.上传ZIP(9101)";
            this.tsmUploadZIP.Click += new System.EventHandler(this.tsmUploadZIP_Click);
            // 
            // tsm3202
            // 
            this.tsm3202.Name = "tsm3202";
            this.tsm3202.Size = new System.Drawing.Size(200, 22);
            this.tsm3202.Text = "5.明细对账(3202)";
            this.tsm3202.Click += new System.EventHandler(this.tsm3202_Click);
            // 
            // tsmDownload
            // 
            this.tsmDownload.Name = "tsmDownload";
            this.tsmDownload.Size = new System.Drawing.Size(200, 22);
            this.tsmDownload.Text = "6.下载对账结果(9102)";
            this.tsmDownload.Click += new System.EventHandler(this.tsmDownload_Click);
            // 
            // tsmUnCompress
            // 
            this.tsmUnCompress.Name = "tsmUnCompress";
            this.tsmUnCompress.Size = new System.Drawing.Size(200, 22);
            this.tsmUnCompress.Text = "7.解压ZIP";
            this.tsmUnCompress.Click += new System.EventHandler(this.tsmUnCompress_Click);
            // 
            // tsmImport
            // 
            this.tsmImport.Name = "tsmImport";
            this.tsmImport.Size = new System.Drawing.Size(200, 22);
            this.tsmImport.Text = "8.导入中心明细";
            this.tsmImport.Click += new System.EventHandler(this.tsmImport_Click);
            // 
            // tsmHandCheck
            // 
            this.tsmHandCheck.Name = "tsmHandCheck";
            this.tsmHandCheck.Size = new System.Drawing.Size(180, 22);
            this.tsmHandCheck.Text = "手工对总账";
            this.tsmHandCheck.Click += new System.EventHandler(this.tsmHandCheck_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dgvCenterSettlRec);
            this.tabPage5.Location = new System.Drawing.Point(4, 26);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(844, 320);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "中心结算记录";
            // 
            // dgvCenterSettlRec
            // 
            this.dgvCenterSettlRec.AllowUserToAddRows = false;
            this.dgvCenterSettlRec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCenterSettlRec.Location = new System.Drawing.Point(0, 0);
            this.dgvCenterSettlRec.Name = "dgvCenterSettlRec";
            this.dgvCenterSettlRec.ReadOnly = true;
            this.dgvCenterSettlRec.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCenterSettlRec.Size = new System.Drawing.Size(844, 320);
            this.dgvCenterSettlRec.TabIndex = 0;
            this.dgvCenterSettlRec.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvRowStateChanged);
            // 
            // uiTabControl3
            // 
            this.uiTabControl3.Controls.Add(this.tabPage6);
            this.uiTabControl3.Controls.Add(this.tabPage7);
            this.uiTabControl3.Controls.Add(this.tabPage8);
            this.uiTabControl3.Dock = System.Windows.Forms.DockStyle.Right;
            this.uiTabControl3.Location = new System.Drawing.Point(852, 220);
            this.uiTabControl3.Name = "uiTabControl3";
            this.uiTabControl3.SelectedIndex = 0;
            this.uiTabControl3.Size = new System.Drawing.Size(420, 350);
            this.uiTabControl3.TabIndex = 2;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.rtbCheckLog);
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(412, 320);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "对账日志";
            // 
            // rtbCheckLog
            // 
            this.rtbCheckLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbCheckLog.Location = new System.Drawing.Point(0, 0);
            this.rtbCheckLog.Name = "rtbCheckLog";
            this.rtbCheckLog.Size = new System.Drawing.Size(412, 320);
            this.rtbCheckLog.TabIndex = 0;
            this.rtbCheckLog.Text = "";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.rtbCheckDetailLog);
            this.tabPage7.Location = new System.Drawing.Point(4, 26);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(412, 320);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "明细日志";
            // 
            // rtbCheckDetailLog
            // 
            this.rtbCheckDetailLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbCheckDetailLog.Location = new System.Drawing.Point(0, 0);
            this.rtbCheckDetailLog.Name = "rtbCheckDetailLog";
            this.rtbCheckDetailLog.Size = new System.Drawing.Size(412, 320);
            this.rtbCheckDetailLog.TabIndex = 0;
            this.rtbCheckDetailLog.Text = "";
            // 
            // tabPage8
            // 
            this.tabPage8.Location = new System.Drawing.Point(4, 26);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(412, 320);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "其他";
            // 
            // dgvSettlSummary
            // 
            this.dgvSettlSummary.AllowUserToAddRows = false;
            this.dgvSettlSummary.ContextMenuStrip = this.cmsCheck;
            this.dgvSettlSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvSettlSummary.Location = new System.Drawing.Point(0, 0);
            this.dgvSettlSummary.Name = "dgvSettlSummary";
            this.dgvSettlSummary.ReadOnly = true;
            this.dgvSettlSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSettlSummary.Size = new System.Drawing.Size(1272, 220);
            this.dgvSettlSummary.TabIndex = 0;
            this.dgvSettlSummary.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvSettlSummary_RowStateChanged);
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.uiGroupBox1);
            this.uiPanel1.Controls.Add(this.gbConditionSet);
            this.uiPanel1.Controls.Add(this.gbDateTime);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel1.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(1272, 160);
            this.uiPanel1.TabIndex = 0;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.tbTmp);
            this.uiGroupBox1.Controls.Add(this.btnClose);
            this.uiGroupBox1.Controls.Add(this.btnBatchCheck);
            this.uiGroupBox1.Controls.Add(this.btnQuerySettlSummary);
            this.uiGroupBox1.Location = new System.Drawing.Point(955, 5);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(300, 150);
            this.uiGroupBox1.TabIndex = 2;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "操作";
            // 
            // tbTmp
            // 
            this.tbTmp.Location = new System.Drawing.Point(15, 115);
            this.tbTmp.Name = "tbTmp";
            this.tbTmp.Size = new System.Drawing.Size(270, 23);
            this.tbTmp.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(15, 72);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 35);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_3_Click);
            // 
            // btnBatchCheck
            // 
            this.btnBatchCheck.Location = new System.Drawing.Point(150, 28);
            this.btnBatchCheck.Name = "btnBatchCheck";
            this.btnBatchCheck.Size = new System.Drawing.Size(120, 35);
            this.btnBatchCheck.TabIndex = 1;
            this.btnBatchCheck.Text = "批量对账";
            this.btnBatchCheck.Click += new System.EventHandler(this.btnBatchCheck_Click);
            // 
            // btnQuerySettlSummary
            // 
            this.btnQuerySettlSummary.Location = new System.Drawing.Point(15, 28);
            this.btnQuerySettlSummary.Name = "btnQuerySettlSummary";
            this.btnQuerySettlSummary.Size = new System.Drawing.Size(120, 35);
            this.btnQuerySettlSummary.TabIndex = 0;
            this.btnQuerySettlSummary.Text = "查询汇总";
            this.btnQuerySettlSummary.Click += new System.EventHandler(this.btnQuerySettlSummary_Click);
            // 
            // gbConditionSet
            // 
            this.gbConditionSet.Controls.Add(this.cbgGroupSet);
            this.gbConditionSet.Controls.Add(this.cbxInterface);
            this.gbConditionSet.Controls.Add(this.tbSettlOption);
            this.gbConditionSet.Controls.Add(this.uiLabel1);
            this.gbConditionSet.Controls.Add(this.cbxValid);
            this.gbConditionSet.Controls.Add(this.uiLabel5);
            this.gbConditionSet.Controls.Add(this.uiLabel4);
            this.gbConditionSet.Controls.Add(this.cbxClrType);
            this.gbConditionSet.Controls.Add(this.uiLabel3);
            this.gbConditionSet.Controls.Add(this.cbxInsuType);
            this.gbConditionSet.Controls.Add(this.uiLabel2);
            this.gbConditionSet.Location = new System.Drawing.Point(310, 5);
            this.gbConditionSet.Name = "gbConditionSet";
            this.gbConditionSet.Size = new System.Drawing.Size(640, 150);
            this.gbConditionSet.TabIndex = 1;
            this.gbConditionSet.TabStop = false;
            this.gbConditionSet.Text = "条件设置";
            // 
            // cbgGroupSet
            // 
            this.cbgGroupSet.Items.AddRange(new object[] {
            "接口",
            "险种",
            "清算类别",
            "清算机构",
            "单据类型"});
            this.cbgGroupSet.Location = new System.Drawing.Point(490, 22);
            this.cbgGroupSet.Name = "cbgGroupSet";
            this.cbgGroupSet.Size = new System.Drawing.Size(140, 118);
            this.cbgGroupSet.TabIndex = 10;
            // 
            // cbxInterface
            // 
            this.cbxInterface.Location = new System.Drawing.Point(90, 28);
            this.cbxInterface.Name = "cbxInterface";
            this.cbxInterface.Size = new System.Drawing.Size(150, 25);
            this.cbxInterface.TabIndex = 1;
            // 
            // tbSettlOption
            // 
            this.tbSettlOption.Location = new System.Drawing.Point(330, 63);
            this.tbSettlOption.Name = "tbSettlOption";
            this.tbSettlOption.Size = new System.Drawing.Size(150, 25);
            this.tbSettlOption.TabIndex = 7;
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(10, 31);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(80, 23);
            this.uiLabel1.TabIndex = 0;
            this.uiLabel1.Text = "接口";
            // 
            // cbxValid
            // 
            this.cbxValid.Items.AddRange(new object[] {
            "全部",
            "有效",
            "无效"});
            this.cbxValid.Location = new System.Drawing.Point(90, 98);
            this.cbxValid.Name = "cbxValid";
            this.cbxValid.Size = new System.Drawing.Size(150, 25);
            this.cbxValid.TabIndex = 9;
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(10, 101);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(80, 23);
            this.uiLabel5.TabIndex = 8;
            this.uiLabel5.Text = "有效标志";
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(250, 66);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(80, 23);
            this.uiLabel4.TabIndex = 6;
            this.uiLabel4.Text = "经办机构";
            // 
            // cbxClrType
            // 
            this.cbxClrType.Location = new System.Drawing.Point(90, 63);
            this.cbxClrType.Name = "cbxClrType";
            this.cbxClrType.Size = new System.Drawing.Size(150, 25);
            this.cbxClrType.TabIndex = 5;
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(10, 66);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(80, 23);
            this.uiLabel3.TabIndex = 4;
            this.uiLabel3.Text = "清算类别";
            // 
            // cbxInsuType
            // 
            this.cbxInsuType.Location = new System.Drawing.Point(330, 28);
            this.cbxInsuType.Name = "cbxInsuType";
            this.cbxInsuType.Size = new System.Drawing.Size(150, 25);
            this.cbxInsuType.TabIndex = 3;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(250, 31);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(80, 23);
            this.uiLabel2.TabIndex = 2;
            this.uiLabel2.Text = "保险类型";
            // 
            // gbDateTime
            // 
            this.gbDateTime.Controls.Add(this.btnReduceOneDay);
            this.gbDateTime.Controls.Add(this.btnAddOneDay);
            this.gbDateTime.Controls.Add(this.dpED);
            this.gbDateTime.Controls.Add(this.dpST);
            this.gbDateTime.Location = new System.Drawing.Point(5, 5);
            this.gbDateTime.Name = "gbDateTime";
            this.gbDateTime.Size = new System.Drawing.Size(300, 150);
            this.gbDateTime.TabIndex = 0;
            this.gbDateTime.TabStop = false;
            this.gbDateTime.Text = "对账时间";
            // 
            // btnReduceOneDay
            // 
            this.btnReduceOneDay.Location = new System.Drawing.Point(15, 105);
            this.btnReduceOneDay.Name = "btnReduceOneDay";
            this.btnReduceOneDay.Size = new System.Drawing.Size(120, 32);
            this.btnReduceOneDay.TabIndex = 2;
            this.btnReduceOneDay.Text = "前一天";
            this.btnReduceOneDay.Click += new System.EventHandler(this.btnReduceOneDay_Click);
            // 
            // btnAddOneDay
            // 
            this.btnAddOneDay.Location = new System.Drawing.Point(150, 105);
            this.btnAddOneDay.Name = "btnAddOneDay";
            this.btnAddOneDay.Size = new System.Drawing.Size(120, 32);
            this.btnAddOneDay.TabIndex = 3;
            this.btnAddOneDay.Text = "后一天";
            this.btnAddOneDay.Click += new System.EventHandler(this.btnAddOneDay_Click);
            // 
            // dpED
            // 
            this.dpED.Location = new System.Drawing.Point(15, 65);
            this.dpED.Name = "dpED";
            this.dpED.Size = new System.Drawing.Size(255, 25);
            this.dpED.TabIndex = 1;
            // 
            // dpST
            // 
            this.dpST.Location = new System.Drawing.Point(15, 28);
            this.dpST.Name = "dpST";
            this.dpST.Size = new System.Drawing.Size(255, 25);
            this.dpST.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.uiPanel4);
            this.tabPage2.Controls.Add(this.uiPanel3);
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1272, 730);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "清算";
            // 
            // uiPanel4
            // 
            this.uiPanel4.Controls.Add(this.uiTabControl5);
            this.uiPanel4.Controls.Add(this.uiTabControl4);
            this.uiPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel4.Location = new System.Drawing.Point(0, 160);
            this.uiPanel4.Name = "uiPanel4";
            this.uiPanel4.Size = new System.Drawing.Size(1272, 570);
            this.uiPanel4.TabIndex = 1;
            // 
            // uiTabControl5
            // 
            this.uiTabControl5.Controls.Add(this.tabPage12);
            this.uiTabControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTabControl5.Location = new System.Drawing.Point(0, 0);
            this.uiTabControl5.Name = "uiTabControl5";
            this.uiTabControl5.SelectedIndex = 0;
            this.uiTabControl5.Size = new System.Drawing.Size(1272, 310);
            this.uiTabControl5.TabIndex = 0;
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.dgvClearingSum);
            this.tabPage12.Location = new System.Drawing.Point(4, 26);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(1264, 280);
            this.tabPage12.TabIndex = 0;
            this.tabPage12.Text = "清算汇总";
            // 
            // dgvClearingSum
            // 
            this.dgvClearingSum.AllowUserToAddRows = false;
            this.dgvClearingSum.ContextMenuStrip = this.cmsClearing;
            this.dgvClearingSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvClearingSum.Location = new System.Drawing.Point(0, 0);
            this.dgvClearingSum.Name = "dgvClearingSum";
            this.dgvClearingSum.ReadOnly = true;
            this.dgvClearingSum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvClearingSum.Size = new System.Drawing.Size(1264, 280);
            this.dgvClearingSum.TabIndex = 0;
            this.dgvClearingSum.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvRowStateChanged);
            // 
            // cmsClearing
            // 
            this.cmsClearing.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmClearing_2,
            this.tsmHisSettlRecord_2});
            this.cmsClearing.Name = "cmsClearing";
            this.cmsClearing.Size = new System.Drawing.Size(161, 48);
            this.cmsClearing.Opening += new System.ComponentModel.CancelEventHandler(this.cmsClearing_Opening);
            // 
            // tsmClearing_2
            // 
            this.tsmClearing_2.Name = "tsmClearing_2";
            this.tsmClearing_2.Size = new System.Drawing.Size(160, 22);
            this.tsmClearing_2.Text = "清算";
            this.tsmClearing_2.Click += new System.EventHandler(this.tsmClearing_2_Click);
            // 
            // tsmHisSettlRecord_2
            // 
            this.tsmHisSettlRecord_2.Name = "tsmHisSettlRecord_2";
            this.tsmHisSettlRecord_2.Size = new System.Drawing.Size(160, 22);
            this.tsmHisSettlRecord_2.Text = "HIS结算记录";
            // 
            // uiTabControl4
            // 
            this.uiTabControl4.Controls.Add(this.tabPage9);
            this.uiTabControl4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiTabControl4.Location = new System.Drawing.Point(0, 310);
            this.uiTabControl4.Name = "uiTabControl4";
            this.uiTabControl4.SelectedIndex = 0;
            this.uiTabControl4.Size = new System.Drawing.Size(1272, 260);
            this.uiTabControl4.TabIndex = 1;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.dgvHisSettlRec_2);
            this.tabPage9.Location = new System.Drawing.Point(4, 26);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(1264, 230);
            this.tabPage9.TabIndex = 0;
            this.tabPage9.Text = "HIS结算记录";
            // 
            // dgvHisSettlRec_2
            // 
            this.dgvHisSettlRec_2.AllowUserToAddRows = false;
            this.dgvHisSettlRec_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHisSettlRec_2.Location = new System.Drawing.Point(0, 0);
            this.dgvHisSettlRec_2.Name = "dgvHisSettlRec_2";
            this.dgvHisSettlRec_2.ReadOnly = true;
            this.dgvHisSettlRec_2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHisSettlRec_2.Size = new System.Drawing.Size(1264, 230);
            this.dgvHisSettlRec_2.TabIndex = 0;
            this.dgvHisSettlRec_2.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvRowStateChanged);
            // 
            // uiPanel3
            // 
            this.uiPanel3.Controls.Add(this.uiGroupBox3);
            this.uiPanel3.Controls.Add(this.uiGroupBox2);
            this.uiPanel3.Controls.Add(this.uiGroupBox4);
            this.uiPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel3.Location = new System.Drawing.Point(0, 0);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(1272, 160);
            this.uiPanel3.TabIndex = 0;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Controls.Add(this.btnClose_2);
            this.uiGroupBox3.Controls.Add(this.btnBatchClr);
            this.uiGroupBox3.Controls.Add(this.btnQueryClrSum);
            this.uiGroupBox3.Location = new System.Drawing.Point(955, 5);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(300, 150);
            this.uiGroupBox3.TabIndex = 2;
            this.uiGroupBox3.TabStop = false;
            this.uiGroupBox3.Text = "操作";
            // 
            // btnClose_2
            // 
            this.btnClose_2.Location = new System.Drawing.Point(15, 72);
            this.btnClose_2.Name = "btnClose_2";
            this.btnClose_2.Size = new System.Drawing.Size(130, 35);
            this.btnClose_2.TabIndex = 2;
            this.btnClose_2.Text = "关闭";
            this.btnClose_2.Click += new System.EventHandler(this.btnClose_3_Click);
            // 
            // btnBatchClr
            // 
            this.btnBatchClr.Location = new System.Drawing.Point(155, 28);
            this.btnBatchClr.Name = "btnBatchClr";
            this.btnBatchClr.Size = new System.Drawing.Size(130, 35);
            this.btnBatchClr.TabIndex = 1;
            this.btnBatchClr.Text = "批量清算";
            this.btnBatchClr.Click += new System.EventHandler(this.btnBatchClr_Click);
            // 
            // btnQueryClrSum
            // 
            this.btnQueryClrSum.Location = new System.Drawing.Point(15, 28);
            this.btnQueryClrSum.Name = "btnQueryClrSum";
            this.btnQueryClrSum.Size = new System.Drawing.Size(130, 35);
            this.btnQueryClrSum.TabIndex = 0;
            this.btnQueryClrSum.Text = "查询清算汇总";
            this.btnQueryClrSum.Click += new System.EventHandler(this.btnQueryClrSum_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.tbInsuPlc);
            this.uiGroupBox2.Controls.Add(this.uiLabel18);
            this.uiGroupBox2.Controls.Add(this.cbOtherPlaceFlag);
            this.uiGroupBox2.Controls.Add(this.uiLabel19);
            this.uiGroupBox2.Controls.Add(this.cbClrWay_2);
            this.uiGroupBox2.Controls.Add(this.uiLabel11);
            this.uiGroupBox2.Controls.Add(this.cbInterface_2);
            this.uiGroupBox2.Controls.Add(this.tbSettlOption_2);
            this.uiGroupBox2.Controls.Add(this.cbValid_2);
            this.uiGroupBox2.Controls.Add(this.uiLabel6);
            this.uiGroupBox2.Controls.Add(this.uiLabel7);
            this.uiGroupBox2.Controls.Add(this.cbClrType_2);
            this.uiGroupBox2.Controls.Add(this.uiLabel8);
            this.uiGroupBox2.Controls.Add(this.cbInsutype_2);
            this.uiGroupBox2.Controls.Add(this.uiLabel9);
            this.uiGroupBox2.Controls.Add(this.uiLabel10);
            this.uiGroupBox2.Location = new System.Drawing.Point(310, 5);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(640, 150);
            this.uiGroupBox2.TabIndex = 1;
            this.uiGroupBox2.TabStop = false;
            this.uiGroupBox2.Text = "条件设置";
            // 
            // uiLabel10
            // 
            this.uiLabel10.Location = new System.Drawing.Point(10, 31);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new System.Drawing.Size(75, 23);
            this.uiLabel10.TabIndex = 0;
            this.uiLabel10.Text = "接口";
            // 
            // cbInterface_2
            // 
            this.cbInterface_2.Location = new System.Drawing.Point(85, 28);
            this.cbInterface_2.Name = "cbInterface_2";
            this.cbInterface_2.Size = new System.Drawing.Size(125, 25);
            this.cbInterface_2.TabIndex = 1;
            // 
            // uiLabel9
            // 
            this.uiLabel9.Location = new System.Drawing.Point(215, 31);
            this.uiLabel9.Name = "uiLabel9";
            this.uiLabel9.Size = new System.Drawing.Size(75, 23);
            this.uiLabel9.TabIndex = 2;
            this.uiLabel9.Text = "保险类型";
            // 
            // cbInsutype_2
            // 
            this.cbInsutype_2.Location = new System.Drawing.Point(290, 28);
            this.cbInsutype_2.Name = "cbInsutype_2";
            this.cbInsutype_2.Size = new System.Drawing.Size(125, 25);
            this.cbInsutype_2.TabIndex = 3;
            // 
            // uiLabel8
            // 
            this.uiLabel8.Location = new System.Drawing.Point(420, 31);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new System.Drawing.Size(75, 23);
            this.uiLabel8.TabIndex = 4;
            this.uiLabel8.Text = "清算类别";
            // 
            // cbClrType_2
            // 
            this.cbClrType_2.Location = new System.Drawing.Point(495, 28);
            this.cbClrType_2.Name = "cbClrType_2";
            this.cbClrType_2.Size = new System.Drawing.Size(135, 25);
            this.cbClrType_2.TabIndex = 5;
            // 
            // uiLabel11
            // 
            this.uiLabel11.Location = new System.Drawing.Point(10, 66);
            this.uiLabel11.Name = "uiLabel11";
            this.uiLabel11.Size = new System.Drawing.Size(75, 23);
            this.uiLabel11.TabIndex = 6;
            this.uiLabel11.Text = "清算方式";
            // 
            // cbClrWay_2
            // 
            this.cbClrWay_2.Location = new System.Drawing.Point(85, 63);
            this.cbClrWay_2.Name = "cbClrWay_2";
            this.cbClrWay_2.Size = new System.Drawing.Size(125, 25);
            this.cbClrWay_2.TabIndex = 7;
            // 
            // uiLabel7
            // 
            this.uiLabel7.Location = new System.Drawing.Point(215, 66);
            this.uiLabel7.Name = "uiLabel7";
            this.uiLabel7.Size = new System.Drawing.Size(75, 23);
            this.uiLabel7.TabIndex = 8;
            this.uiLabel7.Text = "经办机构";
            // 
            // tbSettlOption_2
            // 
            this.tbSettlOption_2.Location = new System.Drawing.Point(290, 63);
            this.tbSettlOption_2.Name = "tbSettlOption_2";
            this.tbSettlOption_2.Size = new System.Drawing.Size(125, 25);
            this.tbSettlOption_2.TabIndex = 9;
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(420, 66);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(75, 23);
            this.uiLabel6.TabIndex = 10;
            this.uiLabel6.Text = "有效标志";
            // 
            // cbValid_2
            // 
            this.cbValid_2.Items.AddRange(new object[] {
            "全部",
            "有效",
            "无效"});
            this.cbValid_2.Location = new System.Drawing.Point(495, 63);
            this.cbValid_2.Name = "cbValid_2";
            this.cbValid_2.Size = new System.Drawing.Size(135, 25);
            this.cbValid_2.TabIndex = 11;
            // 
            // uiLabel19
            // 
            this.uiLabel19.Location = new System.Drawing.Point(10, 101);
            this.uiLabel19.Name = "uiLabel19";
            this.uiLabel19.Size = new System.Drawing.Size(75, 23);
            this.uiLabel19.TabIndex = 12;
            this.uiLabel19.Text = "异地标志";
            // 
            // cbOtherPlaceFlag
            // 
            this.cbOtherPlaceFlag.Items.AddRange(new object[] {
            "全部",
            "异地",
            "本地"});
            this.cbOtherPlaceFlag.Location = new System.Drawing.Point(85, 98);
            this.cbOtherPlaceFlag.Name = "cbOtherPlaceFlag";
            this.cbOtherPlaceFlag.Size = new System.Drawing.Size(125, 25);
            this.cbOtherPlaceFlag.TabIndex = 13;
            // 
            // uiLabel18
            // 
            this.uiLabel18.Location = new System.Drawing.Point(215, 101);
            this.uiLabel18.Name = "uiLabel18";
            this.uiLabel18.Size = new System.Drawing.Size(75, 23);
            this.uiLabel18.TabIndex = 14;
            this.uiLabel18.Text = "参保地";
            // 
            // tbInsuPlc
            // 
            this.tbInsuPlc.Location = new System.Drawing.Point(290, 98);
            this.tbInsuPlc.Name = "tbInsuPlc";
            this.tbInsuPlc.Size = new System.Drawing.Size(125, 25);
            this.tbInsuPlc.TabIndex = 15;
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.Controls.Add(this.btnReduceMonth);
            this.uiGroupBox4.Controls.Add(this.btnAddMonth);
            this.uiGroupBox4.Controls.Add(this.dpED_2);
            this.uiGroupBox4.Controls.Add(this.dpST_2);
            this.uiGroupBox4.Location = new System.Drawing.Point(5, 5);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(300, 150);
            this.uiGroupBox4.TabIndex = 0;
            this.uiGroupBox4.TabStop = false;
            this.uiGroupBox4.Text = "清算期间";
            // 
            // btnReduceMonth
            // 
            this.btnReduceMonth.Location = new System.Drawing.Point(15, 105);
            this.btnReduceMonth.Name = "btnReduceMonth";
            this.btnReduceMonth.Size = new System.Drawing.Size(120, 32);
            this.btnReduceMonth.TabIndex = 2;
            this.btnReduceMonth.Text = "上一月";
            this.btnReduceMonth.Click += new System.EventHandler(this.btnReduceMonth_Click);
            // 
            // btnAddMonth
            // 
            this.btnAddMonth.Location = new System.Drawing.Point(150, 105);
            this.btnAddMonth.Name = "btnAddMonth";
            this.btnAddMonth.Size = new System.Drawing.Size(120, 32);
            this.btnAddMonth.TabIndex = 3;
            this.btnAddMonth.Text = "下一月";
            this.btnAddMonth.Click += new System.EventHandler(this.btnAddMonth_Click);
            // 
            // dpED_2
            // 
            this.dpED_2.Location = new System.Drawing.Point(15, 65);
            this.dpED_2.Name = "dpED_2";
            this.dpED_2.Size = new System.Drawing.Size(255, 25);
            this.dpED_2.TabIndex = 1;
            // 
            // dpST_2
            // 
            this.dpST_2.Location = new System.Drawing.Point(15, 28);
            this.dpST_2.Name = "dpST_2";
            this.dpST_2.Size = new System.Drawing.Size(255, 25);
            this.dpST_2.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.dgvClearingData);
            this.tabPage3.Controls.Add(this.uiPanel5);
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1272, 730);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "清算记录";
            // 
            // dgvClearingData
            // 
            this.dgvClearingData.AllowUserToAddRows = false;
            this.dgvClearingData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvClearingData.Location = new System.Drawing.Point(0, 160);
            this.dgvClearingData.Name = "dgvClearingData";
            this.dgvClearingData.ReadOnly = true;
            this.dgvClearingData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvClearingData.Size = new System.Drawing.Size(1272, 570);
            this.dgvClearingData.TabIndex = 1;
            this.dgvClearingData.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvRowStateChanged);
            // 
            // uiPanel5
            // 
            this.uiPanel5.Controls.Add(this.btnCancelClearing);
            this.uiPanel5.Controls.Add(this.btnClose_3);
            this.uiPanel5.Controls.Add(this.btnQueryClearing);
            this.uiPanel5.Controls.Add(this.uiGroupBox6);
            this.uiPanel5.Controls.Add(this.uiGroupBox5);
            this.uiPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel5.Location = new System.Drawing.Point(0, 0);
            this.uiPanel5.Name = "uiPanel5";
            this.uiPanel5.Size = new System.Drawing.Size(1272, 160);
            this.uiPanel5.TabIndex = 0;
            // 
            // btnCancelClearing
            // 
            this.btnCancelClearing.Location = new System.Drawing.Point(780, 65);
            this.btnCancelClearing.Name = "btnCancelClearing";
            this.btnCancelClearing.Size = new System.Drawing.Size(130, 35);
            this.btnCancelClearing.TabIndex = 3;
            this.btnCancelClearing.Text = "撤销清算";
            this.btnCancelClearing.Click += new System.EventHandler(this.btnCancelClearing_Click);
            // 
            // btnClose_3
            // 
            this.btnClose_3.Location = new System.Drawing.Point(780, 110);
            this.btnClose_3.Name = "btnClose_3";
            this.btnClose_3.Size = new System.Drawing.Size(130, 35);
            this.btnClose_3.TabIndex = 4;
            this.btnClose_3.Text = "关闭";
            this.btnClose_3.Click += new System.EventHandler(this.btnClose_3_Click);
            // 
            // btnQueryClearing
            // 
            this.btnQueryClearing.Location = new System.Drawing.Point(780, 20);
            this.btnQueryClearing.Name = "btnQueryClearing";
            this.btnQueryClearing.Size = new System.Drawing.Size(130, 35);
            this.btnQueryClearing.TabIndex = 2;
            this.btnQueryClearing.Text = "查询清算记录";
            this.btnQueryClearing.Click += new System.EventHandler(this.btnQueryClearing_Click);
            // 
            // uiGroupBox6
            // 
            this.uiGroupBox6.Controls.Add(this.cbInterface_3);
            this.uiGroupBox6.Controls.Add(this.cbValid_3);
            this.uiGroupBox6.Controls.Add(this.uiLabel13);
            this.uiGroupBox6.Controls.Add(this.uiLabel17);
            this.uiGroupBox6.Location = new System.Drawing.Point(430, 5);
            this.uiGroupBox6.Name = "uiGroupBox6";
            this.uiGroupBox6.Size = new System.Drawing.Size(330, 150);
            this.uiGroupBox6.TabIndex = 1;
            this.uiGroupBox6.TabStop = false;
            this.uiGroupBox6.Text = "条件设置";
            // 
            // uiLabel13
            // 
            this.uiLabel13.Location = new System.Drawing.Point(10, 36);
            this.uiLabel13.Name = "uiLabel13";
            this.uiLabel13.Size = new System.Drawing.Size(80, 23);
            this.uiLabel13.TabIndex = 0;
            this.uiLabel13.Text = "接口";
            // 
            // cbInterface_3
            // 
            this.cbInterface_3.Location = new System.Drawing.Point(90, 33);
            this.cbInterface_3.Name = "cbInterface_3";
            this.cbInterface_3.Size = new System.Drawing.Size(225, 25);
            this.cbInterface_3.TabIndex = 1;
            // 
            // uiLabel17
            // 
            this.uiLabel17.Location = new System.Drawing.Point(10, 81);
            this.uiLabel17.Name = "uiLabel17";
            this.uiLabel17.Size = new System.Drawing.Size(80, 23);
            this.uiLabel17.TabIndex = 2;
            this.uiLabel17.Text = "有效标志";
            // 
            // cbValid_3
            // 
            this.cbValid_3.Items.AddRange(new object[] {
            "全部",
            "有效",
            "无效"});
            this.cbValid_3.Location = new System.Drawing.Point(90, 78);
            this.cbValid_3.Name = "cbValid_3";
            this.cbValid_3.Size = new System.Drawing.Size(225, 25);
            this.cbValid_3.TabIndex = 3;
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.Controls.Add(this.rbgTimeWay);
            this.uiGroupBox5.Controls.Add(this.dpED_3);
            this.uiGroupBox5.Controls.Add(this.dpST_3);
            this.uiGroupBox5.Location = new System.Drawing.Point(5, 5);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(420, 150);
            this.uiGroupBox5.TabIndex = 0;
            this.uiGroupBox5.TabStop = false;
            this.uiGroupBox5.Text = "查询时间";
            // 
            // rbgTimeWay
            // 
            this.rbgTimeWay.Items.AddRange(new object[] {
            "按发生时间",
            "按清算期间"});
            this.rbgTimeWay.Location = new System.Drawing.Point(10, 22);
            this.rbgTimeWay.Name = "rbgTimeWay";
            this.rbgTimeWay.Size = new System.Drawing.Size(135, 120);
            this.rbgTimeWay.TabIndex = 0;
            this.rbgTimeWay.TabStop = false;
            this.rbgTimeWay.Text = "时间方式";
            // 
            // dpED_3
            // 
            this.dpED_3.Location = new System.Drawing.Point(155, 85);
            this.dpED_3.Name = "dpED_3";
            this.dpED_3.Size = new System.Drawing.Size(250, 25);
            this.dpED_3.TabIndex = 2;
            // 
            // dpST_3
            // 
            this.dpST_3.Location = new System.Drawing.Point(155, 40);
            this.dpST_3.Name = "dpST_3";
            this.dpST_3.Size = new System.Drawing.Size(250, 25);
            this.dpST_3.TabIndex = 1;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.uiPanel7);
            this.tabPage10.Controls.Add(this.uiPanel6);
            this.tabPage10.Location = new System.Drawing.Point(4, 26);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(1272, 730);
            this.tabPage10.TabIndex = 3;
            this.tabPage10.Text = "跨省异地对账";
            // 
            // uiPanel7
            // 
            this.uiPanel7.Controls.Add(this.uiTabControl7);
            this.uiPanel7.Controls.Add(this.uiTabControl6);
            this.uiPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel7.Location = new System.Drawing.Point(0, 160);
            this.uiPanel7.Name = "uiPanel7";
            this.uiPanel7.Size = new System.Drawing.Size(1272, 570);
            this.uiPanel7.TabIndex = 1;
            // 
            // uiTabControl7
            // 
            this.uiTabControl7.Controls.Add(this.tabPage15);
            this.uiTabControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTabControl7.Location = new System.Drawing.Point(0, 0);
            this.uiTabControl7.Name = "uiTabControl7";
            this.uiTabControl7.SelectedIndex = 0;
            this.uiTabControl7.Size = new System.Drawing.Size(852, 570);
            this.uiTabControl7.TabIndex = 0;
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.dgvOthCheck);
            this.tabPage15.Location = new System.Drawing.Point(4, 26);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Size = new System.Drawing.Size(844, 540);
            this.tabPage15.TabIndex = 0;
            this.tabPage15.Text = "结算记录";
            // 
            // dgvOthCheck
            // 
            this.dgvOthCheck.AllowUserToAddRows = false;
            this.dgvOthCheck.ContextMenuStrip = this.cmsOthPlcCheck;
            this.dgvOthCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOthCheck.Location = new System.Drawing.Point(0, 0);
            this.dgvOthCheck.Name = "dgvOthCheck";
            this.dgvOthCheck.ReadOnly = true;
            this.dgvOthCheck.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOthCheck.Size = new System.Drawing.Size(844, 540);
            this.dgvOthCheck.TabIndex = 0;
            this.dgvOthCheck.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvRowStateChanged);
            // 
            // cmsOthPlcCheck
            // 
            this.cmsOthPlcCheck.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmOthPlcCheck});
            this.cmsOthPlcCheck.Name = "cmsOthPlcCheck";
            this.cmsOthPlcCheck.Size = new System.Drawing.Size(125, 26);
            // 
            // tsmOthPlcCheck
            // 
            this.tsmOthPlcCheck.Name = "tsmOthPlcCheck";
            this.tsmOthPlcCheck.Size = new System.Drawing.Size(124, 22);
            this.tsmOthPlcCheck.Text = "对账";
            this.tsmOthPlcCheck.Click += new System.EventHandler(this.tsmOthPlcCheck_Click);
            // 
            // uiTabControl6
            // 
            this.uiTabControl6.Controls.Add(this.tabPage14);
            this.uiTabControl6.Dock = System.Windows.Forms.DockStyle.Right;
            this.uiTabControl6.Location = new System.Drawing.Point(852, 0);
            this.uiTabControl6.Name = "uiTabControl6";
            this.uiTabControl6.SelectedIndex = 0;
            this.uiTabControl6.Size = new System.Drawing.Size(420, 570);
            this.uiTabControl6.TabIndex = 1;
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.rtbOthCheckResultRecord);
            this.tabPage14.Location = new System.Drawing.Point(4, 26);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Size = new System.Drawing.Size(412, 540);
            this.tabPage14.TabIndex = 0;
            this.tabPage14.Text = "对账结果";
            // 
            // rtbOthCheckResultRecord
            // 
            this.rtbOthCheckResultRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbOthCheckResultRecord.Location = new System.Drawing.Point(0, 0);
            this.rtbOthCheckResultRecord.Name = "rtbOthCheckResultRecord";
            this.rtbOthCheckResultRecord.Size = new System.Drawing.Size(412, 540);
            this.rtbOthCheckResultRecord.TabIndex = 0;
            this.rtbOthCheckResultRecord.Text = "";
            // 
            // uiPanel6
            // 
            this.uiPanel6.Controls.Add(this.uiGroupBox8);
            this.uiPanel6.Controls.Add(this.uiGroupBox7);
            this.uiPanel6.Controls.Add(this.uiGroupBox9);
            this.uiPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel6.Location = new System.Drawing.Point(0, 0);
            this.uiPanel6.Name = "uiPanel6";
            this.uiPanel6.Size = new System.Drawing.Size(1272, 160);
            this.uiPanel6.TabIndex = 0;
            // 
            // uiGroupBox8
            // 
            this.uiGroupBox8.Controls.Add(this.btnClose_O);
            this.uiGroupBox8.Controls.Add(this.btnBatchCheck_O);
            this.uiGroupBox8.Controls.Add(this.btnQuerySettl_O);
            this.uiGroupBox8.Location = new System.Drawing.Point(815, 5);
            this.uiGroupBox8.Name = "uiGroupBox8";
            this.uiGroupBox8.Size = new System.Drawing.Size(300, 150);
            this.uiGroupBox8.TabIndex = 2;
            this.uiGroupBox8.TabStop = false;
            this.uiGroupBox8.Text = "操作";
            // 
            // btnClose_O
            // 
            this.btnClose_O.Location = new System.Drawing.Point(15, 72);
            this.btnClose_O.Name = "btnClose_O";
            this.btnClose_O.Size = new System.Drawing.Size(120, 35);
            this.btnClose_O.TabIndex = 2;
            this.btnClose_O.Text = "关闭";
            this.btnClose_O.Click += new System.EventHandler(this.btnClose_3_Click);
            // 
            // btnBatchCheck_O
            // 
            this.btnBatchCheck_O.Location = new System.Drawing.Point(150, 28);
            this.btnBatchCheck_O.Name = "btnBatchCheck_O";
            this.btnBatchCheck_O.Size = new System.Drawing.Size(120, 35);
            this.btnBatchCheck_O.TabIndex = 1;
            this.btnBatchCheck_O.Text = "批量对账";
            this.btnBatchCheck_O.Click += new System.EventHandler(this.btnBatchCheck_O_Click);
            // 
            // btnQuerySettl_O
            // 
            this.btnQuerySettl_O.Location = new System.Drawing.Point(15, 28);
            this.btnQuerySettl_O.Name = "btnQuerySettl_O";
            this.btnQuerySettl_O.Size = new System.Drawing.Size(120, 35);
            this.btnQuerySettl_O.TabIndex = 0;
            this.btnQuerySettl_O.Text = "查询结算";
            this.btnQuerySettl_O.Click += new System.EventHandler(this.btnQuerySettl_O_Click);
            // 
            // uiGroupBox7
            // 
            this.uiGroupBox7.Controls.Add(this.tbSettlOption_O);
            this.uiGroupBox7.Controls.Add(this.cbxValid_O);
            this.uiGroupBox7.Controls.Add(this.uiLabel12);
            this.uiGroupBox7.Controls.Add(this.uiLabel14);
            this.uiGroupBox7.Controls.Add(this.cbxClrType_O);
            this.uiGroupBox7.Controls.Add(this.uiLabel15);
            this.uiGroupBox7.Controls.Add(this.cbxInsuType_O);
            this.uiGroupBox7.Controls.Add(this.uiLabel16);
            this.uiGroupBox7.Location = new System.Drawing.Point(310, 5);
            this.uiGroupBox7.Name = "uiGroupBox7";
            this.uiGroupBox7.Size = new System.Drawing.Size(500, 150);
            this.uiGroupBox7.TabIndex = 1;
            this.uiGroupBox7.TabStop = false;
            this.uiGroupBox7.Text = "条件设置";
            // 
            // uiLabel16
            // 
            this.uiLabel16.Location = new System.Drawing.Point(10, 36);
            this.uiLabel16.Name = "uiLabel16";
            this.uiLabel16.Size = new System.Drawing.Size(80, 23);
            this.uiLabel16.TabIndex = 0;
            this.uiLabel16.Text = "保险类型";
            // 
            // cbxInsuType_O
            // 
            this.cbxInsuType_O.Location = new System.Drawing.Point(90, 33);
            this.cbxInsuType_O.Name = "cbxInsuType_O";
            this.cbxInsuType_O.Size = new System.Drawing.Size(150, 25);
            this.cbxInsuType_O.TabIndex = 1;
            // 
            // uiLabel15
            // 
            this.uiLabel15.Location = new System.Drawing.Point(250, 36);
            this.uiLabel15.Name = "uiLabel15";
            this.uiLabel15.Size = new System.Drawing.Size(80, 23);
            this.uiLabel15.TabIndex = 2;
            this.uiLabel15.Text = "清算类别";
            // 
            // cbxClrType_O
            // 
            this.cbxClrType_O.Location = new System.Drawing.Point(330, 33);
            this.cbxClrType_O.Name = "cbxClrType_O";
            this.cbxClrType_O.Size = new System.Drawing.Size(150, 25);
            this.cbxClrType_O.TabIndex = 3;
            // 
            // uiLabel14
            // 
            this.uiLabel14.Location = new System.Drawing.Point(10, 81);
            this.uiLabel14.Name = "uiLabel14";
            this.uiLabel14.Size = new System.Drawing.Size(80, 23);
            this.uiLabel14.TabIndex = 4;
            this.uiLabel14.Text = "经办机构";
            // 
            // tbSettlOption_O
            // 
            this.tbSettlOption_O.Location = new System.Drawing.Point(90, 78);
            this.tbSettlOption_O.Name = "tbSettlOption_O";
            this.tbSettlOption_O.Size = new System.Drawing.Size(150, 25);
            this.tbSettlOption_O.TabIndex = 5;
            // 
            // uiLabel12
            // 
            this.uiLabel12.Location = new System.Drawing.Point(250, 81);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(80, 23);
            this.uiLabel12.TabIndex = 6;
            this.uiLabel12.Text = "有效标志";
            // 
            // cbxValid_O
            // 
            this.cbxValid_O.Items.AddRange(new object[] {
            "全部",
            "有效",
            "无效"});
            this.cbxValid_O.Location = new System.Drawing.Point(330, 78);
            this.cbxValid_O.Name = "cbxValid_O";
            this.cbxValid_O.SelectedIndex = 0;
            this.cbxValid_O.Size = new System.Drawing.Size(150, 25);
            this.cbxValid_O.TabIndex = 7;
            // 
            // uiGroupBox9
            // 
            this.uiGroupBox9.Controls.Add(this.btnReduceOneDay_O);
            this.uiGroupBox9.Controls.Add(this.btnAddOneDay_O);
            this.uiGroupBox9.Controls.Add(this.dpED_O);
            this.uiGroupBox9.Controls.Add(this.dpST_O);
            this.uiGroupBox9.Location = new System.Drawing.Point(5, 5);
            this.uiGroupBox9.Name = "uiGroupBox9";
            this.uiGroupBox9.Size = new System.Drawing.Size(300, 150);
            this.uiGroupBox9.TabIndex = 0;
            this.uiGroupBox9.TabStop = false;
            this.uiGroupBox9.Text = "对账时间";
            // 
            // btnReduceOneDay_O
            // 
            this.btnReduceOneDay_O.Location = new System.Drawing.Point(15, 105);
            this.btnReduceOneDay_O.Name = "btnReduceOneDay_O";
            this.btnReduceOneDay_O.Size = new System.Drawing.Size(120, 32);
            this.btnReduceOneDay_O.TabIndex = 2;
            this.btnReduceOneDay_O.Text = "前一天";
            this.btnReduceOneDay_O.Click += new System.EventHandler(this.btnReduceOneDay_O_Click);
            // 
            // btnAddOneDay_O
            // 
            this.btnAddOneDay_O.Location = new System.Drawing.Point(150, 105);
            this.btnAddOneDay_O.Name = "btnAddOneDay_O";
            this.btnAddOneDay_O.Size = new System.Drawing.Size(120, 32);
            this.btnAddOneDay_O.TabIndex = 3;
            this.btnAddOneDay_O.Text = "后一天";
            this.btnAddOneDay_O.Click += new System.EventHandler(this.btnAddOneDay_O_Click);
            // 
            // dpED_O
            // 
            this.dpED_O.Location = new System.Drawing.Point(15, 65);
            this.dpED_O.Name = "dpED_O";
            this.dpED_O.Size = new System.Drawing.Size(255, 25);
            this.dpED_O.TabIndex = 1;
            // 
            // dpST_O
            // 
            this.dpST_O.Location = new System.Drawing.Point(15, 28);
            this.dpST_O.Name = "dpST_O";
            this.dpST_O.Size = new System.Drawing.Size(255, 25);
            this.dpST_O.TabIndex = 0;
            // 
            // Clearing
            // 
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.uiTabControl1);
            this.Name = "Clearing";
            this.Text = "对账清算";
            this.Load += new System.EventHandler(this.Clearing_Load);
            this.uiTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.uiPanel2.ResumeLayout(false);
            this.uiTabControl2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisSettlRec)).EndInit();
            this.cmsCheck.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterSettlRec)).EndInit();
            this.uiTabControl3.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlSummary)).EndInit();
            this.uiPanel1.ResumeLayout(false);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.gbConditionSet.ResumeLayout(false);
            this.gbDateTime.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.uiPanel4.ResumeLayout(false);
            this.uiTabControl5.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvClearingSum)).EndInit();
            this.cmsClearing.ResumeLayout(false);
            this.uiTabControl4.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisSettlRec_2)).EndInit();
            this.uiPanel3.ResumeLayout(false);
            this.uiGroupBox3.ResumeLayout(false);
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvClearingData)).EndInit();
            this.uiPanel5.ResumeLayout(false);
            this.uiGroupBox6.ResumeLayout(false);
            this.uiGroupBox5.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.uiPanel7.ResumeLayout(false);
            this.uiTabControl7.ResumeLayout(false);
            this.tabPage15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOthCheck)).EndInit();
            this.cmsOthPlcCheck.ResumeLayout(false);
            this.uiTabControl6.ResumeLayout(false);
            this.tabPage14.ResumeLayout(false);
            this.uiPanel6.ResumeLayout(false);
            this.uiGroupBox8.ResumeLayout(false);
            this.uiGroupBox7.ResumeLayout(false);
            this.uiGroupBox9.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
