namespace InsuInvokeDemo
{
    partial class Form1
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tbcDemo = new Sunny.UI.UITabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.plFill_shell = new Sunny.UI.UIPanel();
            this.uiSplitContainer1 = new Sunny.UI.UISplitContainer();
            this.gbInParam_shell = new Sunny.UI.UIGroupBox();
            this.rtbInparam_shell = new Sunny.UI.UIRichTextBox();
            this.gbOutParam_shell = new Sunny.UI.UIGroupBox();
            this.rtbOutparam_shell = new Sunny.UI.UIRichTextBox();
            this.plBottom_shell = new Sunny.UI.UIPanel();
            this.btReadCardExample_Shell = new Sunny.UI.UIButton();
            this.btReadCard_shell = new Sunny.UI.UIButton();
            this.btInit_example = new Sunny.UI.UIButton();
            this.btInit_shell = new Sunny.UI.UIButton();
            this.btnRegister_shell_ex = new Sunny.UI.UIButton();
            this.btnRegister_shell = new Sunny.UI.UIButton();
            this.btnUpload_shell_ex = new Sunny.UI.UIButton();
            this.btnUpload_shell = new Sunny.UI.UIButton();
            this.btnCancelUploadFee_shell_ex = new Sunny.UI.UIButton();
            this.btnCancelUploadFee_shell = new Sunny.UI.UIButton();
            this.btnPreSettlement_shell_ex = new Sunny.UI.UIButton();
            this.btnPreSettlement_shell = new Sunny.UI.UIButton();
            this.btnSettlement_shell_ex = new Sunny.UI.UIButton();
            this.btnSettlement_shell = new Sunny.UI.UIButton();
            this.btnCancelSettlement_shell_ex = new Sunny.UI.UIButton();
            this.btnCancelSettlement_shell = new Sunny.UI.UIButton();
            this.btnDischargeRegister_shell_ex = new Sunny.UI.UIButton();
            this.btnDischargeRegister_shell = new Sunny.UI.UIButton();
            this.btnCancelDischargeRegister_shell_ex = new Sunny.UI.UIButton();
            this.btnCancelDischargeRegister_shell = new Sunny.UI.UIButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.uiSplitContainer2 = new Sunny.UI.UISplitContainer();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.rtbInparam_Business = new Sunny.UI.UIRichTextBox();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.rtbOutparam_Business = new Sunny.UI.UIRichTextBox();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.btReadCardExample_Business = new Sunny.UI.UIButton();
            this.btReadCard_Business = new Sunny.UI.UIButton();
            this.uiButton1 = new Sunny.UI.UIButton();
            this.uiButton2 = new Sunny.UI.UIButton();
            this.btCancelRegisterExample_Business = new Sunny.UI.UIButton();
            this.btRegister_Business = new Sunny.UI.UIButton();
            this.btTradeLogExample_Business = new Sunny.UI.UIButton();
            this.btTradeLog_Business = new Sunny.UI.UIButton();
            this.btDirectConnectExample_Business = new Sunny.UI.UIButton();
            this.btDirectConnect_Business = new Sunny.UI.UIButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.uiPanel4 = new Sunny.UI.UIPanel();
            this.uiSplitContainer3 = new Sunny.UI.UISplitContainer();
            this.uiGroupBox3 = new Sunny.UI.UIGroupBox();
            this.rtbFormInparam = new Sunny.UI.UIRichTextBox();
            this.uiGroupBox4 = new Sunny.UI.UIGroupBox();
            this.rtbFormOutparam = new Sunny.UI.UIRichTextBox();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.btOutpatRegForm_ex = new Sunny.UI.UIButton();
            this.btnOutpatRegFormShow = new Sunny.UI.UIButton();
            this.btSetlForm_ex = new Sunny.UI.UIButton();
            this.btnSetlFormShow = new Sunny.UI.UIButton();
            this.btPatInfo_ex = new Sunny.UI.UIButton();
            this.btnPatInfoShow = new Sunny.UI.UIButton();
            this.btRegInfo_ex = new Sunny.UI.UIButton();
            this.btnRegInfoShow = new Sunny.UI.UIButton();
            this.btSetlChecklist_ex = new Sunny.UI.UIButton();
            this.btnSetlChecklistShow = new Sunny.UI.UIButton();
            this.btnHandleExceptionShow = new Sunny.UI.UIButton();
            this.btnClearingShow = new Sunny.UI.UIButton();
            this.btnUnzip = new Sunny.UI.UIButton();
            this.uiButton29 = new Sunny.UI.UIButton();
            this.uiButton32 = new Sunny.UI.UIButton();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.uiPanel6 = new Sunny.UI.UIPanel();
            this.uiSplitContainer4 = new Sunny.UI.UISplitContainer();
            this.uiGroupBox5 = new Sunny.UI.UIGroupBox();
            this.rtbInparam_shell_outpat = new Sunny.UI.UIRichTextBox();
            this.uiGroupBox6 = new Sunny.UI.UIGroupBox();
            this.rtbOutparam_shell_outpat = new Sunny.UI.UIRichTextBox();
            this.uiPanel5 = new Sunny.UI.UIPanel();
            this.btnReadCard_shell_outpat_ex = new Sunny.UI.UIButton();
            this.btnReadCard_shell_outpat = new Sunny.UI.UIButton();
            this.btnRegister_shell_outpat_ex = new Sunny.UI.UIButton();
            this.btnRegister_shell_outpat = new Sunny.UI.UIButton();
            this.btnCancelRegister_shell_outpat_ex = new Sunny.UI.UIButton();
            this.btnCancelRegister_shell_outpat = new Sunny.UI.UIButton();
            this.btnCancelUploadFee_shell_outpat_ex = new Sunny.UI.UIButton();
            this.btnCancelUploadFee_shell_outpat = new Sunny.UI.UIButton();
            this.btnCancelSettlement_shell_outpat_ex = new Sunny.UI.UIButton();
            this.btnCancelSettlement_shell_outpat = new Sunny.UI.UIButton();
            this.uiButton10 = new Sunny.UI.UIButton();
            this.uiButton9 = new Sunny.UI.UIButton();
            this.uiButton12 = new Sunny.UI.UIButton();
            this.uiButton11 = new Sunny.UI.UIButton();
            this.uiButton14 = new Sunny.UI.UIButton();
            this.uiButton13 = new Sunny.UI.UIButton();
            this.uiButton18 = new Sunny.UI.UIButton();
            this.uiButton17 = new Sunny.UI.UIButton();
            this.uiButton22 = new Sunny.UI.UIButton();
            this.uiButton21 = new Sunny.UI.UIButton();
            this.tbcDemo.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.plFill_shell.SuspendLayout();
            this.uiSplitContainer1.Panel1.SuspendLayout();
            this.uiSplitContainer1.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer1)).BeginInit();
            this.uiSplitContainer1.SuspendLayout();
            this.gbInParam_shell.SuspendLayout();
            this.gbOutParam_shell.SuspendLayout();
            this.plBottom_shell.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.uiPanel2.SuspendLayout();
            this.uiSplitContainer2.Panel1.SuspendLayout();
            this.uiSplitContainer2.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer2)).BeginInit();
            this.uiSplitContainer2.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.uiPanel1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.uiPanel4.SuspendLayout();
            this.uiSplitContainer3.Panel1.SuspendLayout();
            this.uiSplitContainer3.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer3)).BeginInit();
            this.uiSplitContainer3.SuspendLayout();
            this.uiGroupBox3.SuspendLayout();
            this.uiGroupBox4.SuspendLayout();
            this.uiPanel3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.uiPanel6.SuspendLayout();
            this.uiSplitContainer4.Panel1.SuspendLayout();
            this.uiSplitContainer4.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer4)).BeginInit();
            this.uiSplitContainer4.SuspendLayout();
            this.uiGroupBox5.SuspendLayout();
            this.uiGroupBox6.SuspendLayout();
            this.uiPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcDemo
            // 
            this.tbcDemo.Controls.Add(this.tabPage1);
            this.tbcDemo.Controls.Add(this.tabPage2);
            this.tbcDemo.Controls.Add(this.tabPage3);
            this.tbcDemo.Controls.Add(this.tabPage4);
            this.tbcDemo.Controls.Add(this.tabPage5);
            this.tbcDemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcDemo.Location = new System.Drawing.Point(0, 0);
            this.tbcDemo.Name = "tbcDemo";
            this.tbcDemo.SelectedIndex = 0;
            this.tbcDemo.Size = new System.Drawing.Size(1280, 800);
            this.tbcDemo.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.plFill_shell);
            this.tabPage1.Controls.Add(this.plBottom_shell);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1272, 774);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "调用壳";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // plFill_shell
            // 
            this.plFill_shell.Controls.Add(this.uiSplitContainer1);
            this.plFill_shell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plFill_shell.Location = new System.Drawing.Point(0, 0);
            this.plFill_shell.Name = "plFill_shell";
            this.plFill_shell.Size = new System.Drawing.Size(1272, 644);
            this.plFill_shell.TabIndex = 0;
            // 
            // uiSplitContainer1
            // 
            this.uiSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.uiSplitContainer1.Name = "uiSplitContainer1";
            // 
            // uiSplitContainer1.Panel1
            // 
            this.uiSplitContainer1.Panel1.Controls.Add(this.gbInParam_shell);
            // 
            // uiSplitContainer1.Panel2
            // 
            this.uiSplitContainer1.Panel2.Controls.Add(this.gbOutParam_shell);
            this.uiSplitContainer1.Size = new System.Drawing.Size(1272, 644);
            this.uiSplitContainer1.SplitterDistance = 636;
            this.uiSplitContainer1.TabIndex = 0;
            // 
            // gbInParam_shell
            // 
            this.gbInParam_shell.Controls.Add(this.rtbInparam_shell);
            this.gbInParam_shell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInParam_shell.Location = new System.Drawing.Point(0, 0);
            this.gbInParam_shell.Name = "gbInParam_shell";
            this.gbInParam_shell.Size = new System.Drawing.Size(636, 644);
            this.gbInParam_shell.TabIndex = 0;
            this.gbInParam_shell.TabStop = false;
            this.gbInParam_shell.Text = "入参";
            // 
            // rtbInparam_shell
            // 
            this.rtbInparam_shell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbInparam_shell.Location = new System.Drawing.Point(3, 17);
            this.rtbInparam_shell.Name = "rtbInparam_shell";
            this.rtbInparam_shell.Size = new System.Drawing.Size(630, 624);
            this.rtbInparam_shell.TabIndex = 0;
            this.rtbInparam_shell.Text = "";
            // 
            // gbOutParam_shell
            // 
            this.gbOutParam_shell.Controls.Add(this.rtbOutparam_shell);
            this.gbOutParam_shell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOutParam_shell.Location = new System.Drawing.Point(0, 0);
            this.gbOutParam_shell.Name = "gbOutParam_shell";
            this.gbOutParam_shell.Size = new System.Drawing.Size(632, 644);
            this.gbOutParam_shell.TabIndex = 0;
            this.gbOutParam_shell.TabStop = false;
            this.gbOutParam_shell.Text = "出参";
            // 
            // rtbOutparam_shell
            // 
            this.rtbOutparam_shell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbOutparam_shell.Location = new System.Drawing.Point(3, 17);
            this.rtbOutparam_shell.Name = "rtbOutparam_shell";
            this.rtbOutparam_shell.Size = new System.Drawing.Size(626, 624);
            this.rtbOutparam_shell.TabIndex = 0;
            this.rtbOutparam_shell.Text = "";
            // 
            // plBottom_shell
            // 
            this.plBottom_shell.Controls.Add(this.btReadCardExample_Shell);
            this.plBottom_shell.Controls.Add(this.btReadCard_shell);
            this.plBottom_shell.Controls.Add(this.btInit_example);
            this.plBottom_shell.Controls.Add(this.btInit_shell);
            this.plBottom_shell.Controls.Add(this.btnRegister_shell_ex);
            this.plBottom_shell.Controls.Add(this.btnRegister_shell);
            this.plBottom_shell.Controls.Add(this.btnUpload_shell_ex);
            this.plBottom_shell.Controls.Add(this.btnUpload_shell);
            this.plBottom_shell.Controls.Add(this.btnCancelUploadFee_shell_ex);
            this.plBottom_shell.Controls.Add(this.btnCancelUploadFee_shell);
            this.plBottom_shell.Controls.Add(this.btnPreSettlement_shell_ex);
            this.plBottom_shell.Controls.Add(this.btnPreSettlement_shell);
            this.plBottom_shell.Controls.Add(this.btnSettlement_shell_ex);
            this.plBottom_shell.Controls.Add(this.btnSettlement_shell);
            this.plBottom_shell.Controls.Add(this.btnCancelSettlement_shell_ex);
            this.plBottom_shell.Controls.Add(this.btnCancelSettlement_shell);
            this.plBottom_shell.Controls.Add(this.btnDischargeRegister_shell_ex);
            this.plBottom_shell.Controls.Add(this.btnDischargeRegister_shell);
            this.plBottom_shell.Controls.Add(this.btnCancelDischargeRegister_shell_ex);
            this.plBottom_shell.Controls.Add(this.btnCancelDischargeRegister_shell);
            this.plBottom_shell.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plBottom_shell.Location = new System.Drawing.Point(0, 644);
            this.plBottom_shell.Name = "plBottom_shell";
            this.plBottom_shell.Size = new System.Drawing.Size(1272, 130);
            this.plBottom_shell.TabIndex = 1;
            // 
            // btReadCardExample_Shell
            // 
            this.btReadCardExample_Shell.Location = new System.Drawing.Point(10, 15);
            this.btReadCardExample_Shell.Name = "btReadCardExample_Shell";
            this.btReadCardExample_Shell.Size = new System.Drawing.Size(115, 45);
            this.btReadCardExample_Shell.TabIndex = 0;
            this.btReadCardExample_Shell.Text = "读卡示例";
            this.btReadCardExample_Shell.Click += new System.EventHandler(this.btReadCardExample_Shell_Click);
            // 
            // btReadCard_shell
            // 
            this.btReadCard_shell.Location = new System.Drawing.Point(130, 15);
            this.btReadCard_shell.Name = "btReadCard_shell";
            this.btReadCard_shell.Size = new System.Drawing.Size(115, 45);
            this.btReadCard_shell.TabIndex = 1;
            this.btReadCard_shell.Text = "读卡";
            this.btReadCard_shell.Click += new System.EventHandler(this.btReadCard_Shell_Click);
            // 
            // btInit_example
            // 
            this.btInit_example.Location = new System.Drawing.Point(260, 15);
            this.btInit_example.Name = "btInit_example";
            this.btInit_example.Size = new System.Drawing.Size(115, 45);
            this.btInit_example.TabIndex = 2;
            this.btInit_example.Text = "生成初始化示例";
            this.btInit_example.Click += new System.EventHandler(this.btInit_example_Click);
            // 
            // btInit_shell
            // 
            this.btInit_shell.Location = new System.Drawing.Point(380, 15);
            this.btInit_shell.Name = "btInit_shell";
            this.btInit_shell.Size = new System.Drawing.Size(115, 45);
            this.btInit_shell.TabIndex = 3;
            this.btInit_shell.Text = "初始化";
            this.btInit_shell.Click += new System.EventHandler(this.btInit_shell_Click);
            // 
            // btnRegister_shell_ex
            // 
            this.btnRegister_shell_ex.Location = new System.Drawing.Point(510, 15);
            this.btnRegister_shell_ex.Name = "btnRegister_shell_ex";
            this.btnRegister_shell_ex.Size = new System.Drawing.Size(115, 45);
            this.btnRegister_shell_ex.TabIndex = 4;
            this.btnRegister_shell_ex.Text = "生成登记示例";
            this.btnRegister_shell_ex.Click += new System.EventHandler(this.btnRegister_shell_ex_Click);
            // 
            // btnRegister_shell
            // 
            this.btnRegister_shell.Location = new System.Drawing.Point(630, 15);
            this.btnRegister_shell.Name = "btnRegister_shell";
            this.btnRegister_shell.Size = new System.Drawing.Size(115, 45);
            this.btnRegister_shell.TabIndex = 5;
            this.btnRegister_shell.Text = "登记";
            this.btnRegister_shell.Click += new System.EventHandler(this.btnRegister_shell_Click);
            // 
            // btnUpload_shell_ex
            // 
            this.btnUpload_shell_ex.Location = new System.Drawing.Point(760, 15);
            this.btnUpload_shell_ex.Name = "btnUpload_shell_ex";
            this.btnUpload_shell_ex.Size = new System.Drawing.Size(115, 45);
            this.btnUpload_shell_ex.TabIndex = 6;
            this.btnUpload_shell_ex.Text = "费用上传示例";
            this.btnUpload_shell_ex.Click += new System.EventHandler(this.btnUpload_shell_ex_Click);
            // 
            // btnUpload_shell
            // 
            this.btnUpload_shell.Location = new System.Drawing.Point(880, 15);
            this.btnUpload_shell.Name = "btnUpload_shell";
            this.btnUpload_shell.Size = new System.Drawing.Size(115, 45);
            this.btnUpload_shell.TabIndex = 7;
            this.btnUpload_shell.Text = "费用上传";
            this.btnUpload_shell.Click += new System.EventHandler(this.btnUpload_shell_Click);
            // 
            // btnCancelUploadFee_shell_ex
            // 
            this.btnCancelUploadFee_shell_ex.Location = new System.Drawing.Point(1010, 15);
            this.btnCancelUploadFee_shell_ex.Name = "btnCancelUploadFee_shell_ex";
            this.btnCancelUploadFee_shell_ex.Size = new System.Drawing.Size(115, 45);
            this.btnCancelUploadFee_shell_ex.TabIndex = 8;
            this.btnCancelUploadFee_shell_ex.Text = "取消费用上传示例";
            this.btnCancelUploadFee_shell_ex.Click += new System.EventHandler(this.btnCancelUploadFee_shell_ex_Click);
            // 
            // btnCancelUploadFee_shell
            // 
            this.btnCancelUploadFee_shell.Location = new System.Drawing.Point(1130, 15);
            this.btnCancelUploadFee_shell.Name = "btnCancelUploadFee_shell";
            this.btnCancelUploadFee_shell.Size = new System.Drawing.Size(115, 45);
            this.btnCancelUploadFee_shell.TabIndex = 9;
            this.btnCancelUploadFee_shell.Text = "取消费用上传";
            this.btnCancelUploadFee_shell.Click += new System.EventHandler(this.btnCancelUploadFee_shell_Click);
            // 
            // btnPreSettlement_shell_ex
            // 
            this.btnPreSettlement_shell_ex.Location = new System.Drawing.Point(10, 70);
            this.btnPreSettlement_shell_ex.Name = "btnPreSettlement_shell_ex";
            this.btnPreSettlement_shell_ex.Size = new System.Drawing.Size(115, 45);
            this.btnPreSettlement_shell_ex.TabIndex = 10;
            this.btnPreSettlement_shell_ex.Text = "预结算示例";
            this.btnPreSettlement_shell_ex.Click += new System.EventHandler(this.btnPreSettlement_shell_ex_Click);
            // 
            // btnPreSettlement_shell
            // 
            this.btnPreSettlement_shell.Location = new System.Drawing.Point(130, 70);
            this.btnPreSettlement_shell.Name = "btnPreSettlement_shell";
            this.btnPreSettlement_shell.Size = new System.Drawing.Size(115, 45);
            this.btnPreSettlement_shell.TabIndex = 11;
            this.btnPreSettlement_shell.Text = "预结算";
            this.btnPreSettlement_shell.Click += new System.EventHandler(this.btnPreSettlement_shell_Click);
            // 
            // btnSettlement_shell_ex
            // 
            this.btnSettlement_shell_ex.Location = new System.Drawing.Point(260, 70);
            this.btnSettlement_shell_ex.Name = "btnSettlement_shell_ex";
            this.btnSettlement_shell_ex.Size = new System.Drawing.Size(115, 45);
            this.btnSettlement_shell_ex.TabIndex = 12;
            this.btnSettlement_shell_ex.Text = "结算示例";
            this.btnSettlement_shell_ex.Click += new System.EventHandler(this.btnSettlement_shell_ex_Click);
            // 
            // btnSettlement_shell
            // 
            this.btnSettlement_shell.Location = new System.Drawing.Point(380, 70);
            this.btnSettlement_shell.Name = "btnSettlement_shell";
            this.btnSettlement_shell.Size = new System.Drawing.Size(115, 45);
            this.btnSettlement_shell.TabIndex = 13;
            this.btnSettlement_shell.Text = "结算";
            this.btnSettlement_shell.Click += new System.EventHandler(this.btnSettlement_shell_Click);
            // 
            // btnCancelSettlement_shell_ex
            // 
            this.btnCancelSettlement_shell_ex.Location = new System.Drawing.Point(510, 70);
            this.btnCancelSettlement_shell_ex.Name = "btnCancelSettlement_shell_ex";
            this.btnCancelSettlement_shell_ex.Size = new System.Drawing.Size(115, 45);
            this.btnCancelSettlement_shell_ex.TabIndex = 14;
            this.btnCancelSettlement_shell_ex.Text = "取消结算示例";
            this.btnCancelSettlement_shell_ex.Click += new System.EventHandler(this.btnCancelSettlement_shell_ex_Click);
            // 
            // btnCancelSettlement_shell
            // 
            this.btnCancelSettlement_shell.Location = new System.Drawing.Point(630, 70);
            this.btnCancelSettlement_shell.Name = "btnCancelSettlement_shell";
            this.btnCancelSettlement_shell.Size = new System.Drawing.Size(115, 45);
            this.btnCancelSettlement_shell.TabIndex = 15;
            this.btnCancelSettlement_shell.Text = "取消结算";
            this.btnCancelSettlement_shell.Click += new System.EventHandler(this.btnCancelSettlement_shell_Click);
            // 
            // btnDischargeRegister_shell_ex
            // 
            this.btnDischargeRegister_shell_ex.Location = new System.Drawing.Point(760, 70);
            this.btnDischargeRegister_shell_ex.Name = "btnDischargeRegister_shell_ex";
            this.btnDischargeRegister_shell_ex.Size = new System.Drawing.Size(115, 45);
            this.btnDischargeRegister_shell_ex.TabIndex = 16;
            this.btnDischargeRegister_shell_ex.Text = "出院登记示例";
            this.btnDischargeRegister_shell_ex.Click += new System.EventHandler(this.btnDischargeRegister_shell_ex_Click);
            // 
            // btnDischargeRegister_shell
            // 
            this.btnDischargeRegister_shell.Location = new System.Drawing.Point(880, 70);
            this.btnDischargeRegister_shell.Name = "btnDischargeRegister_shell";
            this.btnDischargeRegister_shell.Size = new System.Drawing.Size(115, 45);
            this.btnDischargeRegister_shell.TabIndex = 17;
            this.btnDischargeRegister_shell.Text = "出院登记";
            this.btnDischargeRegister_shell.Click += new System.EventHandler(this.btnDischargeRegister_shell_Click);
            // 
            // btnCancelDischargeRegister_shell_ex
            // 
            this.btnCancelDischargeRegister_shell_ex.Location = new System.Drawing.Point(1010, 70);
            this.btnCancelDischargeRegister_shell_ex.Name = "btnCancelDischargeRegister_shell_ex";
            this.btnCancelDischargeRegister_shell_ex.Size = new System.Drawing.Size(115, 45);
            this.btnCancelDischargeRegister_shell_ex.TabIndex = 18;
            this.btnCancelDischargeRegister_shell_ex.Text = "取消出院登记示例";
            this.btnCancelDischargeRegister_shell_ex.Click += new System.EventHandler(this.btnCancelDischargeRegister_shell_ex_Click);
            // 
            // btnCancelDischargeRegister_shell
            // 
            this.btnCancelDischargeRegister_shell.Location = new System.Drawing.Point(1130, 70);
            this.btnCancelDischargeRegister_shell.Name = "btnCancelDischargeRegister_shell";
            this.btnCancelDischargeRegister_shell.Size = new System.Drawing.Size(115, 45);
            this.btnCancelDischargeRegister_shell.TabIndex = 19;
            this.btnCancelDischargeRegister_shell.Text = "取消出院登记";
            this.btnCancelDischargeRegister_shell.Click += new System.EventHandler(this.btnCancelDischargeRegister_shell_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.uiPanel2);
            this.tabPage2.Controls.Add(this.uiPanel1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1272, 774);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "医保登记";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // uiPanel2
            // 
            this.uiPanel2.Controls.Add(this.uiSplitContainer2);
            this.uiPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel2.Location = new System.Drawing.Point(0, 0);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Size = new System.Drawing.Size(1272, 644);
            this.uiPanel2.TabIndex = 0;
            // 
            // uiSplitContainer2
            // 
            this.uiSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.uiSplitContainer2.Name = "uiSplitContainer2";
            // 
            // uiSplitContainer2.Panel1
            // 
            this.uiSplitContainer2.Panel1.Controls.Add(this.uiGroupBox1);
            // 
            // uiSplitContainer2.Panel2
            // 
            this.uiSplitContainer2.Panel2.Controls.Add(this.uiGroupBox2);
            this.uiSplitContainer2.Size = new System.Drawing.Size(1272, 644);
            this.uiSplitContainer2.SplitterDistance = 636;
            this.uiSplitContainer2.TabIndex = 0;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.rtbInparam_Business);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(636, 644);
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "入参";
            // 
            // rtbInparam_Business
            // 
            this.rtbInparam_Business.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbInparam_Business.Location = new System.Drawing.Point(3, 17);
            this.rtbInparam_Business.Name = "rtbInparam_Business";
            this.rtbInparam_Business.Size = new System.Drawing.Size(630, 624);
            this.rtbInparam_Business.TabIndex = 0;
            this.rtbInparam_Business.Text = "";
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.rtbOutparam_Business);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(632, 644);
            this.uiGroupBox2.TabIndex = 0;
            this.uiGroupBox2.TabStop = false;
            this.uiGroupBox2.Text = "出参";
            // 
            // rtbOutparam_Business
            // 
            this.rtbOutparam_Business.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbOutparam_Business.Location = new System.Drawing.Point(3, 17);
            this.rtbOutparam_Business.Name = "rtbOutparam_Business";
            this.rtbOutparam_Business.Size = new System.Drawing.Size(626, 624);
            this.rtbOutparam_Business.TabIndex = 0;
            this.rtbOutparam_Business.Text = "";
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.btReadCardExample_Business);
            this.uiPanel1.Controls.Add(this.btReadCard_Business);
            this.uiPanel1.Controls.Add(this.uiButton1);
            this.uiPanel1.Controls.Add(this.uiButton2);
            this.uiPanel1.Controls.Add(this.btCancelRegisterExample_Business);
            this.uiPanel1.Controls.Add(this.btRegister_Business);
            this.uiPanel1.Controls.Add(this.btTradeLogExample_Business);
            this.uiPanel1.Controls.Add(this.btTradeLog_Business);
            this.uiPanel1.Controls.Add(this.btDirectConnectExample_Business);
            this.uiPanel1.Controls.Add(this.btDirectConnect_Business);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPanel1.Location = new System.Drawing.Point(0, 644);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(1272, 130);
            this.uiPanel1.TabIndex = 1;
            // 
            // btReadCardExample_Business
            // 
            this.btReadCardExample_Business.Location = new System.Drawing.Point(10, 15);
            this.btReadCardExample_Business.Name = "btReadCardExample_Business";
            this.btReadCardExample_Business.Size = new System.Drawing.Size(115, 45);
            this.btReadCardExample_Business.TabIndex = 0;
            this.btReadCardExample_Business.Text = "读卡示例";
            this.btReadCardExample_Business.Click += new System.EventHandler(this.btReadCardExample_Business_Click);
            // 
            // btReadCard_Business
            // 
            this.btReadCard_Business.Location = new System.Drawing.Point(130, 15);
            this.btReadCard_Business.Name = "btReadCard_Business";
            this.btReadCard_Business.Size = new System.Drawing.Size(115, 45);
            this.btReadCard_Business.TabIndex = 1;
            this.btReadCard_Business.Text = "读卡";
            this.btReadCard_Business.Click += new System.EventHandler(this.btReadCard_Business_Click);
            // 
            // uiButton1
            // 
            this.uiButton1.Location = new System.Drawing.Point(260, 15);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.Size = new System.Drawing.Size(115, 45);
            this.uiButton1.TabIndex = 2;
            this.uiButton1.Text = "uiButton1";
            // 
            // uiButton2
            // 
            this.uiButton2.Location = new System.Drawing.Point(380, 15);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Size = new System.Drawing.Size(115, 45);
            this.uiButton2.TabIndex = 3;
            this.uiButton2.Text = "uiButton2";
            this.uiButton2.Click += new System.EventHandler(this.uiButton2_Click);
            // 
            // btCancelRegisterExample_Business
            // 
            this.btCancelRegisterExample_Business.Location = new System.Drawing.Point(510, 15);
            this.btCancelRegisterExample_Business.Name = "btCancelRegisterExample_Business";
            this.btCancelRegisterExample_Business.Size = new System.Drawing.Size(115, 45);
            this.btCancelRegisterExample_Business.TabIndex = 4;
            this.btCancelRegisterExample_Business.Text = "取消登记入参示例";
            this.btCancelRegisterExample_Business.Click += new System.EventHandler(this.btCancelRegisterExample_Business_Click);
            // 
            // btRegister_Business
            // 
            this.btRegister_Business.Location = new System.Drawing.Point(630, 15);
            this.btRegister_Business.Name = "btRegister_Business";
            this.btRegister_Business.Size = new System.Drawing.Size(115, 45);
            this.btRegister_Business.TabIndex = 5;
            this.btRegister_Business.Text = "登记";
            this.btRegister_Business.Click += new System.EventHandler(this.btRegister_Business_Click);
            // 
            // btTradeLogExample_Business
            // 
            this.btTradeLogExample_Business.Location = new System.Drawing.Point(760, 15);
            this.btTradeLogExample_Business.Name = "btTradeLogExample_Business";
            this.btTradeLogExample_Business.Size = new System.Drawing.Size(115, 45);
            this.btTradeLogExample_Business.TabIndex = 6;
            this.btTradeLogExample_Business.Text = "日志入参示例";
            this.btTradeLogExample_Business.Click += new System.EventHandler(this.btTradeLogExample_Business_Click);
            // 
            // btTradeLog_Business
            // 
            this.btTradeLog_Business.Location = new System.Drawing.Point(880, 15);
            this.btTradeLog_Business.Name = "btTradeLog_Business";
            this.btTradeLog_Business.Size = new System.Drawing.Size(115, 45);
            this.btTradeLog_Business.TabIndex = 7;
            this.btTradeLog_Business.Text = "写入日志";
            this.btTradeLog_Business.Click += new System.EventHandler(this.btTradeLog_Business_Click);
            // 
            // btDirectConnectExample_Business
            // 
            this.btDirectConnectExample_Business.Location = new System.Drawing.Point(1010, 15);
            this.btDirectConnectExample_Business.Name = "btDirectConnectExample_Business";
            this.btDirectConnectExample_Business.Size = new System.Drawing.Size(115, 45);
            this.btDirectConnectExample_Business.TabIndex = 8;
            this.btDirectConnectExample_Business.Text = "平台直连示例";
            this.btDirectConnectExample_Business.Click += new System.EventHandler(this.btDirectConnectExample_Business_Click);
            // 
            // btDirectConnect_Business
            // 
            this.btDirectConnect_Business.Location = new System.Drawing.Point(1130, 15);
            this.btDirectConnect_Business.Name = "btDirectConnect_Business";
            this.btDirectConnect_Business.Size = new System.Drawing.Size(115, 45);
            this.btDirectConnect_Business.TabIndex = 9;
            this.btDirectConnect_Business.Text = "平台直连";
            this.btDirectConnect_Business.Click += new System.EventHandler(this.btDirectConnect_Business_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1272, 774);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.uiPanel4);
            this.tabPage4.Controls.Add(this.uiPanel3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1272, 774);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "界面";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // uiPanel4
            // 
            this.uiPanel4.Controls.Add(this.uiSplitContainer3);
            this.uiPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel4.Location = new System.Drawing.Point(0, 0);
            this.uiPanel4.Name = "uiPanel4";
            this.uiPanel4.Size = new System.Drawing.Size(1272, 644);
            this.uiPanel4.TabIndex = 0;
            // 
            // uiSplitContainer3
            // 
            this.uiSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiSplitContainer3.Location = new System.Drawing.Point(0, 0);
            this.uiSplitContainer3.Name = "uiSplitContainer3";
            // 
            // uiSplitContainer3.Panel1
            // 
            this.uiSplitContainer3.Panel1.Controls.Add(this.uiGroupBox3);
            // 
            // uiSplitContainer3.Panel2
            // 
            this.uiSplitContainer3.Panel2.Controls.Add(this.uiGroupBox4);
            this.uiSplitContainer3.Size = new System.Drawing.Size(1272, 644);
            this.uiSplitContainer3.SplitterDistance = 636;
            this.uiSplitContainer3.TabIndex = 0;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Controls.Add(this.rtbFormInparam);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(636, 644);
            this.uiGroupBox3.TabIndex = 0;
            this.uiGroupBox3.TabStop = false;
            this.uiGroupBox3.Text = "入参";
            // 
            // rtbFormInparam
            // 
            this.rtbFormInparam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbFormInparam.Location = new System.Drawing.Point(3, 17);
            this.rtbFormInparam.Name = "rtbFormInparam";
            this.rtbFormInparam.Size = new System.Drawing.Size(630, 624);
            this.rtbFormInparam.TabIndex = 0;
            this.rtbFormInparam.Text = "";
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.Controls.Add(this.rtbFormOutparam);
            this.uiGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox4.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(632, 644);
            this.uiGroupBox4.TabIndex = 0;
            this.uiGroupBox4.TabStop = false;
            this.uiGroupBox4.Text = "出参";
            // 
            // rtbFormOutparam
            // 
            this.rtbFormOutparam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbFormOutparam.Location = new System.Drawing.Point(3, 17);
            this.rtbFormOutparam.Name = "rtbFormOutparam";
            this.rtbFormOutparam.Size = new System.Drawing.Size(626, 624);
            this.rtbFormOutparam.TabIndex = 0;
            this.rtbFormOutparam.Text = "";
            this.rtbFormOutparam.TextChanged += new System.EventHandler(this.rtbFormOutparam_TextChanged);
            // 
            // uiPanel3
            // 
            this.uiPanel3.Controls.Add(this.btOutpatRegForm_ex);
            this.uiPanel3.Controls.Add(this.btnOutpatRegFormShow);
            this.uiPanel3.Controls.Add(this.btSetlForm_ex);
            this.uiPanel3.Controls.Add(this.btnSetlFormShow);
            this.uiPanel3.Controls.Add(this.btPatInfo_ex);
            this.uiPanel3.Controls.Add(this.btnPatInfoShow);
            this.uiPanel3.Controls.Add(this.btRegInfo_ex);
            this.uiPanel3.Controls.Add(this.btnRegInfoShow);
            this.uiPanel3.Controls.Add(this.btSetlChecklist_ex);
            this.uiPanel3.Controls.Add(this.btnSetlChecklistShow);
            this.uiPanel3.Controls.Add(this.btnHandleExceptionShow);
            this.uiPanel3.Controls.Add(this.btnClearingShow);
            this.uiPanel3.Controls.Add(this.btnUnzip);
            this.uiPanel3.Controls.Add(this.uiButton29);
            this.uiPanel3.Controls.Add(this.uiButton32);
            this.uiPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPanel3.Location = new System.Drawing.Point(0, 644);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(1272, 130);
            this.uiPanel3.TabIndex = 1;
            // 
            // btOutpatRegForm_ex
            // 
            this.btOutpatRegForm_ex.Location = new System.Drawing.Point(10, 15);
            this.btOutpatRegForm_ex.Name = "btOutpatRegForm_ex";
            this.btOutpatRegForm_ex.Size = new System.Drawing.Size(115, 45);
            this.btOutpatRegForm_ex.TabIndex = 0;
            this.btOutpatRegForm_ex.Text = "门诊登记示例";
            this.btOutpatRegForm_ex.Click += new System.EventHandler(this.btOutpatRegForm_ex_Click);
            // 
            // btnOutpatRegFormShow
            // 
            this.btnOutpatRegFormShow.Location = new System.Drawing.Point(130, 15);
            this.btnOutpatRegFormShow.Name = "btnOutpatRegFormShow";
            this.btnOutpatRegFormShow.Size = new System.Drawing.Size(115, 45);
            this.btnOutpatRegFormShow.TabIndex = 1;
            this.btnOutpatRegFormShow.Text = "门诊登记";
            this.btnOutpatRegFormShow.Click += new System.EventHandler(this.btnOutpatRegFormShow_Click);
            // 
            // btSetlForm_ex
            // 
            this.btSetlForm_ex.Location = new System.Drawing.Point(260, 15);
            this.btSetlForm_ex.Name = "btSetlForm_ex";
            this.btSetlForm_ex.Size = new System.Drawing.Size(115, 45);
            this.btSetlForm_ex.TabIndex = 2;
            this.btSetlForm_ex.Text = "结算信息示例";
            this.btSetlForm_ex.Click += new System.EventHandler(this.btSetlForm_ex_Click);
            // 
            // btnSetlFormShow
            // 
            this.btnSetlFormShow.Location = new System.Drawing.Point(380, 15);
            this.btnSetlFormShow.Name = "btnSetlFormShow";
            this.btnSetlFormShow.Size = new System.Drawing.Size(115, 45);
            this.btnSetlFormShow.TabIndex = 3;
            this.btnSetlFormShow.Text = "结算信息";
            this.btnSetlFormShow.Click += new System.EventHandler(this.btnSetlFormShow_Click);
            // 
            // btPatInfo_ex
            // 
            this.btPatInfo_ex.Location = new System.Drawing.Point(510, 15);
            this.btPatInfo_ex.Name = "btPatInfo_ex";
            this.btPatInfo_ex.Size = new System.Drawing.Size(115, 45);
            this.btPatInfo_ex.TabIndex = 4;
            this.btPatInfo_ex.Text = "患者信息示例";
            this.btPatInfo_ex.Click += new System.EventHandler(this.btPatInfo_ex_Click);
            // 
            // btnPatInfoShow
            // 
            this.btnPatInfoShow.Location = new System.Drawing.Point(630, 15);
            this.btnPatInfoShow.Name = "btnPatInfoShow";
            this.btnPatInfoShow.Size = new System.Drawing.Size(115, 45);
            this.btnPatInfoShow.TabIndex = 5;
            this.btnPatInfoShow.Text = "患者信息";
            this.btnPatInfoShow.Click += new System.EventHandler(this.btnPatInfoShow_Click);
            // 
            // btRegInfo_ex
            // 
            this.btRegInfo_ex.Location = new System.Drawing.Point(760, 15);
            this.btRegInfo_ex.Name = "btRegInfo_ex";
            this.btRegInfo_ex.Size = new System.Drawing.Size(115, 45);
            this.btRegInfo_ex.TabIndex = 6;
            this.btRegInfo_ex.Text = "登记信息示例";
            this.btRegInfo_ex.Click += new System.EventHandler(this.btRegInfo_ex_Click);
            // 
            // btnRegInfoShow
            // 
            this.btnRegInfoShow.Location = new System.Drawing.Point(880, 15);
            this.btnRegInfoShow.Name = "btnRegInfoShow";
            this.btnRegInfoShow.Size = new System.Drawing.Size(115, 45);
            this.btnRegInfoShow.TabIndex = 7;
            this.btnRegInfoShow.Text = "登记信息回显";
            this.btnRegInfoShow.Click += new System.EventHandler(this.btnRegInfoShow_Click);
            // 
            // btSetlChecklist_ex
            // 
            this.btSetlChecklist_ex.Location = new System.Drawing.Point(1010, 15);
            this.btSetlChecklist_ex.Name = "btSetlChecklist_ex";
            this.btSetlChecklist_ex.Size = new System.Drawing.Size(115, 45);
            this.btSetlChecklist_ex.TabIndex = 8;
            this.btSetlChecklist_ex.Text = "结算清单示例";
            this.btSetlChecklist_ex.Click += new System.EventHandler(this.btSetlChecklist_ex_Click);
            // 
            // btnSetlChecklistShow
            // 
            this.btnSetlChecklistShow.Location = new System.Drawing.Point(1130, 15);
            this.btnSetlChecklistShow.Name = "btnSetlChecklistShow";
            this.btnSetlChecklistShow.Size = new System.Drawing.Size(115, 45);
            this.btnSetlChecklistShow.TabIndex = 9;
            this.btnSetlChecklistShow.Text = "结算清单";
            this.btnSetlChecklistShow.Click += new System.EventHandler(this.btnSetlChecklistShow_Click);
            // 
            // btnHandleExceptionShow
            // 
            this.btnHandleExceptionShow.Location = new System.Drawing.Point(10, 70);
            this.btnHandleExceptionShow.Name = "btnHandleExceptionShow";
            this.btnHandleExceptionShow.Size = new System.Drawing.Size(115, 45);
            this.btnHandleExceptionShow.TabIndex = 10;
            this.btnHandleExceptionShow.Text = "异常处理";
            this.btnHandleExceptionShow.Click += new System.EventHandler(this.btnHandleExceptionShow_Click);
            // 
            // btnClearingShow
            // 
            this.btnClearingShow.Location = new System.Drawing.Point(135, 70);
            this.btnClearingShow.Name = "btnClearingShow";
            this.btnClearingShow.Size = new System.Drawing.Size(115, 45);
            this.btnClearingShow.TabIndex = 11;
            this.btnClearingShow.Text = "对账清算";
            this.btnClearingShow.Click += new System.EventHandler(this.btnClearingShow_Click);
            // 
            // btnUnzip
            // 
            this.btnUnzip.Location = new System.Drawing.Point(260, 70);
            this.btnUnzip.Name = "btnUnzip";
            this.btnUnzip.Size = new System.Drawing.Size(115, 45);
            this.btnUnzip.TabIndex = 12;
            this.btnUnzip.Text = "解压";
            this.btnUnzip.Click += new System.EventHandler(this.btnUnzip_Click);
            // 
            // uiButton29
            // 
            this.uiButton29.Location = new System.Drawing.Point(385, 70);
            this.uiButton29.Name = "uiButton29";
            this.uiButton29.Size = new System.Drawing.Size(115, 45);
            this.uiButton29.TabIndex = 13;
            this.uiButton29.Text = "uiButton29";
            // 
            // uiButton32
            // 
            this.uiButton32.Location = new System.Drawing.Point(510, 70);
            this.uiButton32.Name = "uiButton32";
            this.uiButton32.Size = new System.Drawing.Size(115, 45);
            this.uiButton32.TabIndex = 14;
            this.uiButton32.Text = "uiButton32";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.uiPanel6);
            this.tabPage5.Controls.Add(this.uiPanel5);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1272, 774);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "门诊";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // uiPanel6
            // 
            this.uiPanel6.Controls.Add(this.uiSplitContainer4);
            this.uiPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel6.Location = new System.Drawing.Point(0, 0);
            this.uiPanel6.Name = "uiPanel6";
            this.uiPanel6.Size = new System.Drawing.Size(1272, 644);
            this.uiPanel6.TabIndex = 0;
            // 
            // uiSplitContainer4
            // 
            this.uiSplitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiSplitContainer4.Location = new System.Drawing.Point(0, 0);
            this.uiSplitContainer4.Name = "uiSplitContainer4";
            // 
            // uiSplitContainer4.Panel1
            // 
            this.uiSplitContainer4.Panel1.Controls.Add(this.uiGroupBox5);
            // 
            // uiSplitContainer4.Panel2
            // 
            this.uiSplitContainer4.Panel2.Controls.Add(this.uiGroupBox6);
            this.uiSplitContainer4.Size = new System.Drawing.Size(1272, 644);
            this.uiSplitContainer4.SplitterDistance = 636;
            this.uiSplitContainer4.TabIndex = 0;
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.Controls.Add(this.rtbInparam_shell_outpat);
            this.uiGroupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox5.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(636, 644);
            this.uiGroupBox5.TabIndex = 0;
            this.uiGroupBox5.TabStop = false;
            this.uiGroupBox5.Text = "入参";
            // 
            // rtbInparam_shell_outpat
            // 
            this.rtbInparam_shell_outpat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbInparam_shell_outpat.Location = new System.Drawing.Point(3, 17);
            this.rtbInparam_shell_outpat.Name = "rtbInparam_shell_outpat";
            this.rtbInparam_shell_outpat.Size = new System.Drawing.Size(630, 624);
            this.rtbInparam_shell_outpat.TabIndex = 0;
            this.rtbInparam_shell_outpat.Text = "";
            // 
            // uiGroupBox6
            // 
            this.uiGroupBox6.Controls.Add(this.rtbOutparam_shell_outpat);
            this.uiGroupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox6.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox6.Name = "uiGroupBox6";
            this.uiGroupBox6.Size = new System.Drawing.Size(632, 644);
            this.uiGroupBox6.TabIndex = 0;
            this.uiGroupBox6.TabStop = false;
            this.uiGroupBox6.Text = "出参";
            // 
            // rtbOutparam_shell_outpat
            // 
            this.rtbOutparam_shell_outpat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbOutparam_shell_outpat.Location = new System.Drawing.Point(3, 17);
            this.rtbOutparam_shell_outpat.Name = "rtbOutparam_shell_outpat";
            this.rtbOutparam_shell_outpat.Size = new System.Drawing.Size(626, 624);
            this.rtbOutparam_shell_outpat.TabIndex = 0;
            this.rtbOutparam_shell_outpat.Text = "";
            // 
            // uiPanel5
            // 
            this.uiPanel5.Controls.Add(this.btnReadCard_shell_outpat_ex);
            this.uiPanel5.Controls.Add(this.btnReadCard_shell_outpat);
            this.uiPanel5.Controls.Add(this.btnRegister_shell_outpat_ex);
            this.uiPanel5.Controls.Add(this.btnRegister_shell_outpat);
            this.uiPanel5.Controls.Add(this.btnCancelRegister_shell_outpat_ex);
            this.uiPanel5.Controls.Add(this.btnCancelRegister_shell_outpat);
            this.uiPanel5.Controls.Add(this.btnCancelUploadFee_shell_outpat_ex);
            this.uiPanel5.Controls.Add(this.btnCancelUploadFee_shell_outpat);
            this.uiPanel5.Controls.Add(this.btnCancelSettlement_shell_outpat_ex);
            this.uiPanel5.Controls.Add(this.btnCancelSettlement_shell_outpat);
            this.uiPanel5.Controls.Add(this.uiButton10);
            this.uiPanel5.Controls.Add(this.uiButton9);
            this.uiPanel5.Controls.Add(this.uiButton12);
            this.uiPanel5.Controls.Add(this.uiButton11);
            this.uiPanel5.Controls.Add(this.uiButton14);
            this.uiPanel5.Controls.Add(this.uiButton13);
            this.uiPanel5.Controls.Add(this.uiButton18);
            this.uiPanel5.Controls.Add(this.uiButton17);
            this.uiPanel5.Controls.Add(this.uiButton22);
            this.uiPanel5.Controls.Add(this.uiButton21);
            this.uiPanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiPanel5.Location = new System.Drawing.Point(0, 644);
            this.uiPanel5.Name = "uiPanel5";
            this.uiPanel5.Size = new System.Drawing.Size(1272, 130);
            this.uiPanel5.TabIndex = 1;
            // 
            // btnReadCard_shell_outpat_ex
            // 
            this.btnReadCard_shell_outpat_ex.Location = new System.Drawing.Point(10, 15);
            this.btnReadCard_shell_outpat_ex.Name = "btnReadCard_shell_outpat_ex";
            this.btnReadCard_shell_outpat_ex.Size = new System.Drawing.Size(115, 45);
            this.btnReadCard_shell_outpat_ex.TabIndex = 0;
            this.btnReadCard_shell_outpat_ex.Text = "读卡示例";
            this.btnReadCard_shell_outpat_ex.Click += new System.EventHandler(this.btnReadCard_shell_outpat_ex_Click);
            // 
            // btnReadCard_shell_outpat
            // 
            this.btnReadCard_shell_outpat.Location = new System.Drawing.Point(130, 15);
            this.btnReadCard_shell_outpat.Name = "btnReadCard_shell_outpat";
            this.btnReadCard_shell_outpat.Size = new System.Drawing.Size(115, 45);
            this.btnReadCard_shell_outpat.TabIndex = 1;
            this.btnReadCard_shell_outpat.Text = "读卡";
            this.btnReadCard_shell_outpat.Click += new System.EventHandler(this.btnReadCard_shell_outpat_Click);
            // 
            // btnRegister_shell_outpat_ex
            // 
            this.btnRegister_shell_outpat_ex.Location = new System.Drawing.Point(260, 15);
            this.btnRegister_shell_outpat_ex.Name = "btnRegister_shell_outpat_ex";
            this.btnRegister_shell_outpat_ex.Size = new System.Drawing.Size(115, 45);
            this.btnRegister_shell_outpat_ex.TabIndex = 2;
            this.btnRegister_shell_outpat_ex.Text = "挂号示例";
            this.btnRegister_shell_outpat_ex.Click += new System.EventHandler(this.btnRegister_shell_outpat_ex_Click);
            // 
            // btnRegister_shell_outpat
            // 
            this.btnRegister_shell_outpat.Location = new System.Drawing.Point(380, 15);
            this.btnRegister_shell_outpat.Name = "btnRegister_shell_outpat";
            this.btnRegister_shell_outpat.Size = new System.Drawing.Size(115, 45);
            this.btnRegister_shell_outpat.TabIndex = 3;
            this.btnRegister_shell_outpat.Text = "挂号";
            this.btnRegister_shell_outpat.Click += new System.EventHandler(this.btnRegister_shell_outpat_Click);
            // 
            // btnCancelRegister_shell_outpat_ex
            // 
            this.btnCancelRegister_shell_outpat_ex.Location = new System.Drawing.Point(510, 15);
            this.btnCancelRegister_shell_outpat_ex.Name = "btnCancelRegister_shell_outpat_ex";
            this.btnCancelRegister_shell_outpat_ex.Size = new System.Drawing.Size(115, 45);
            this.btnCancelRegister_shell_outpat_ex.TabIndex = 4;
            this.btnCancelRegister_shell_outpat_ex.Text = "取消挂号示例";
            this.btnCancelRegister_shell_outpat_ex.Click += new System.EventHandler(this.btnCancelRegister_shell_outpat_ex_Click);
            // 
            // btnCancelRegister_shell_outpat
            // 
            this.btnCancelRegister_shell_outpat.Location = new System.Drawing.Point(630, 15);
            this.btnCancelRegister_shell_outpat.Name = "btnCancelRegister_shell_outpat";
            this.btnCancelRegister_shell_outpat.Size = new System.Drawing.Size(115, 45);
            this.btnCancelRegister_shell_outpat.TabIndex = 5;
            this.btnCancelRegister_shell_outpat.Text = "取消挂号";
            this.btnCancelRegister_shell_outpat.Click += new System.EventHandler(this.btnCancelRegister_shell_outpat_Click);
            // 
            // btnCancelUploadFee_shell_outpat_ex
            // 
            this.btnCancelUploadFee_shell_outpat_ex.Location = new System.Drawing.Point(760, 15);
            this.btnCancelUploadFee_shell_outpat_ex.Name = "btnCancelUploadFee_shell_outpat_ex";
            this.btnCancelUploadFee_shell_outpat_ex.Size = new System.Drawing.Size(115, 45);
            this.btnCancelUploadFee_shell_outpat_ex.TabIndex = 6;
            this.btnCancelUploadFee_shell_outpat_ex.Text = "取消费用上传示例";
            this.btnCancelUploadFee_shell_outpat_ex.Click += new System.EventHandler(this.btnCancelUploadFee_shell_outpat_ex_Click);
            // 
            // btnCancelUploadFee_shell_outpat
            // 
            this.btnCancelUploadFee_shell_outpat.Location = new System.Drawing.Point(880, 15);
            this.btnCancelUploadFee_shell_outpat.Name = "btnCancelUploadFee_shell_outpat";
            this.btnCancelUploadFee_shell_outpat.Size = new System.Drawing.Size(115, 45);
            this.btnCancelUploadFee_shell_outpat.TabIndex = 7;
            this.btnCancelUploadFee_shell_outpat.Text = "取消费用上传";
            this.btnCancelUploadFee_shell_outpat.Click += new System.EventHandler(this.btnCancelUploadFee_shell_outpat_Click);
            // 
            // btnCancelSettlement_shell_outpat_ex
            // 
            this.btnCancelSettlement_shell_outpat_ex.Location = new System.Drawing.Point(1010, 15);
            this.btnCancelSettlement_shell_outpat_ex.Name = "btnCancelSettlement_shell_outpat_ex";
            this.btnCancelSettlement_shell_outpat_ex.Size = new System.Drawing.Size(115, 45);
            this.btnCancelSettlement_shell_outpat_ex.TabIndex = 8;
            this.btnCancelSettlement_shell_outpat_ex.Text = "取消结算示例";
            this.btnCancelSettlement_shell_outpat_ex.Click += new System.EventHandler(this.btnCancelSettlement_shell_outpat_ex_Click);
            // 
            // btnCancelSettlement_shell_outpat
            // 
            this.btnCancelSettlement_shell_outpat.Location = new System.Drawing.Point(1130, 15);
            this.btnCancelSettlement_shell_outpat.Name = "btnCancelSettlement_shell_outpat";
            this.btnCancelSettlement_shell_outpat.Size = new System.Drawing.Size(115, 45);
            this.btnCancelSettlement_shell_outpat.TabIndex = 9;
            this.btnCancelSettlement_shell_outpat.Text = "取消结算";
            this.btnCancelSettlement_shell_outpat.Click += new System.EventHandler(this.btnCancelSettlement_shell_outpat_Click);
            // 
            // uiButton10
            // 
            this.uiButton10.Location = new System.Drawing.Point(10, 70);
            this.uiButton10.Name = "uiButton10";
            this.uiButton10.Size = new System.Drawing.Size(115, 45);
            this.uiButton10.TabIndex = 10;
            this.uiButton10.Text = "uiButton10";
            // 
            // uiButton9
            // 
            this.uiButton9.Location = new System.Drawing.Point(130, 70);
            this.uiButton9.Name = "uiButton9";
            this.uiButton9.Size = new System.Drawing.Size(115, 45);
            this.uiButton9.TabIndex = 11;
            this.uiButton9.Text = "uiButton9";
            // 
            // uiButton12
            // 
            this.uiButton12.Location = new System.Drawing.Point(260, 70);
            this.uiButton12.Name = "uiButton12";
            this.uiButton12.Size = new System.Drawing.Size(115, 45);
            this.uiButton12.TabIndex = 12;
            this.uiButton12.Text = "uiButton12";
            // 
            // uiButton11
            // 
            this.uiButton11.Location = new System.Drawing.Point(380, 70);
            this.uiButton11.Name = "uiButton11";
            this.uiButton11.Size = new System.Drawing.Size(115, 45);
            this.uiButton11.TabIndex = 13;
            this.uiButton11.Text = "uiButton11";
            this.uiButton11.Click += new System.EventHandler(this.uiButton11_Click);
            // 
            // uiButton14
            // 
            this.uiButton14.Location = new System.Drawing.Point(510, 70);
            this.uiButton14.Name = "uiButton14";
            this.uiButton14.Size = new System.Drawing.Size(115, 45);
            this.uiButton14.TabIndex = 14;
            this.uiButton14.Text = "uiButton14";
            // 
            // uiButton13
            // 
            this.uiButton13.Location = new System.Drawing.Point(630, 70);
            this.uiButton13.Name = "uiButton13";
            this.uiButton13.Size = new System.Drawing.Size(115, 45);
            this.uiButton13.TabIndex = 15;
            this.uiButton13.Text = "uiButton13";
            // 
            // uiButton18
            // 
            this.uiButton18.Location = new System.Drawing.Point(760, 70);
            this.uiButton18.Name = "uiButton18";
            this.uiButton18.Size = new System.Drawing.Size(115, 45);
            this.uiButton18.TabIndex = 16;
            this.uiButton18.Text = "uiButton18";
            // 
            // uiButton17
            // 
            this.uiButton17.Location = new System.Drawing.Point(880, 70);
            this.uiButton17.Name = "uiButton17";
            this.uiButton17.Size = new System.Drawing.Size(115, 45);
            this.uiButton17.TabIndex = 17;
            this.uiButton17.Text = "uiButton17";
            // 
            // uiButton22
            // 
            this.uiButton22.Location = new System.Drawing.Point(1010, 70);
            this.uiButton22.Name = "uiButton22";
            this.uiButton22.Size = new System.Drawing.Size(115, 45);
            this.uiButton22.TabIndex = 18;
            this.uiButton22.Text = "uiButton22";
            // 
            // uiButton21
            // 
            this.uiButton21.Location = new System.Drawing.Point(1130, 70);
            this.uiButton21.Name = "uiButton21";
            this.uiButton21.Size = new System.Drawing.Size(115, 45);
            this.uiButton21.TabIndex = 19;
            this.uiButton21.Text = "uiButton21";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.tbcDemo);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "医保接口调用示例";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tbcDemo.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.plFill_shell.ResumeLayout(false);
            this.uiSplitContainer1.Panel1.ResumeLayout(false);
            this.uiSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer1)).EndInit();
            this.uiSplitContainer1.ResumeLayout(false);
            this.gbInParam_shell.ResumeLayout(false);
            this.gbOutParam_shell.ResumeLayout(false);
            this.plBottom_shell.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.uiPanel2.ResumeLayout(false);
            this.uiSplitContainer2.Panel1.ResumeLayout(false);
            this.uiSplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer2)).EndInit();
            this.uiSplitContainer2.ResumeLayout(false);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox2.ResumeLayout(false);
            this.uiPanel1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.uiPanel4.ResumeLayout(false);
            this.uiSplitContainer3.Panel1.ResumeLayout(false);
            this.uiSplitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer3)).EndInit();
            this.uiSplitContainer3.ResumeLayout(false);
            this.uiGroupBox3.ResumeLayout(false);
            this.uiGroupBox4.ResumeLayout(false);
            this.uiPanel3.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.uiPanel6.ResumeLayout(false);
            this.uiSplitContainer4.Panel1.ResumeLayout(false);
            this.uiSplitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer4)).EndInit();
            this.uiSplitContainer4.ResumeLayout(false);
            this.uiGroupBox5.ResumeLayout(false);
            this.uiGroupBox6.ResumeLayout(false);
            this.uiPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
