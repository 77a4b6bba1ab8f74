/*
 * Windows Forms test bench that sends hand-written or sample JSON requests to medical insurance
 * code and shows the JSON replies. Each operation has two buttons. The example button fills an
 * input box with a sample request, parses it and writes it back indented. The action button sends
 * that box's text and prints the returned JSON in the paired output box. Shell buttons pass the
 * raw text to InvokeHelper.invokeShellDLL under an entry name such as Init, Register or
 * Settlement. The business button first resolves interface data through getInterfaceInfo, which
 * writes interfaceDr and hospitalDr into GlobalVariables, then attaches that data to the request
 * before calling InvokeBusinessDLL.
 */
using MedicalInsurance.Business;
using MedicalInsurance.Common;
using MedicalInsurance.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace InsuInvokeDemo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Controls come in pairs of input and output rich text boxes: the _shell boxes feed
        /// invokeShellDLL, and the _Business boxes feed the business path in
        /// btRegister_Business_Click.
        /// </summary>
        private Sunny.UI.UITabControl tbcDemo;
        private System.Windows.Forms.TabPage tabPage1;
        private Sunny.UI.UIPanel plBottom_shell;
        private Sunny.UI.UIPanel plFill_shell;
        private Sunny.UI.UISplitContainer uiSplitContainer1;
        private Sunny.UI.UIGroupBox gbInParam_shell;
        private Sunny.UI.UIRichTextBox rtbInparam_shell;
        private Sunny.UI.UIGroupBox gbOutParam_shell;
        private Sunny.UI.UIRichTextBox rtbOutparam_shell;
        private System.Windows.Forms.TabPage tabPage2;
        private Sunny.UI.UIButton btReadCard_shell;
        private Sunny.UI.UIButton btReadCardExample_Shell;
        private Sunny.UI.UIPanel uiPanel2;
        private Sunny.UI.UISplitContainer uiSplitContainer2;
        private Sunny.UI.UIGroupBox uiGroupBox1;
        private Sunny.UI.UIRichTextBox rtbInparam_Business;
        private Sunny.UI.UIGroupBox uiGroupBox2;
        private Sunny.UI.UIRichTextBox rtbOutparam_Business;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UIButton btReadCard_Business;
        private Sunny.UI.UIButton btReadCardExample_Business;
        private Sunny.UI.UIButton btCancelRegisterExample_Business;
        private Sunny.UI.UIButton uiButton2;
        private Sunny.UI.UIButton uiButton1;
        private Sunny.UI.UIButton btRegister_Business;
        private System.Windows.Forms.TabPage tabPage3;
        private Sunny.UI.UIButton btInit_shell;
        private Sunny.UI.UIButton btInit_example;
        private Sunny.UI.UIButton btnRegister_shell;
        private Sunny.UI.UIButton btnRegister_shell_ex;
        private Sunny.UI.UIButton btnUpload_shell;
        private Sunny.UI.UIButton btnUpload_shell_ex;
        private Sunny.UI.UIButton btnPreSettlement_shell;
        private Sunny.UI.UIButton btnPreSettlement_shell_ex;
        private Sunny.UI.UIButton btnCancelDischargeRegister_shell;
        private Sunny.UI.UIButton btnCancelDischargeRegister_shell_ex;
        private Sunny.UI.UIButton btnDischargeRegister_shell;
        private Sunny.UI.UIButton btnDischargeRegister_shell_ex;
        private Sunny.UI.UIButton btnCancelSettlement_shell;
        private Sunny.UI.UIButton btnCancelSettlement_shell_ex;
        private Sunny.UI.UIButton btnSettlement_shell;
        private Sunny.UI.UIButton btnSettlement_shell_ex;
        private Sunny.UI.UIButton btnCancelUploadFee_shell;
        private Sunny.UI.UIButton btnCancelUploadFee_shell_ex;
        private System.Windows.Forms.TabPage tabPage4;
        private Sunny.UI.UIPanel uiPanel4;
        private Sunny.UI.UISplitContainer uiSplitContainer3;
        private Sunny.UI.UIGroupBox uiGroupBox3;
        private Sunny.UI.UIRichTextBox rtbFormInparam;
        private Sunny.UI.UIGroupBox uiGroupBox4;
        private Sunny.UI.UIRichTextBox rtbFormOutparam;
        private Sunny.UI.UIPanel uiPanel3;
        private Sunny.UI.UIButton btnOutpatRegFormShow;
        private Sunny.UI.UIButton btOutpatRegForm_ex;
        private Sunny.UI.UIButton btnSetlFormShow;
        private Sunny.UI.UIButton btSetlForm_ex;
        private Sunny.UI.UIButton btnPatInfoShow;
        private Sunny.UI.UIButton btPatInfo_ex;
        private System.Windows.Forms.TabPage tabPage5;
        private Sunny.UI.UIPanel uiPanel6;
        private Sunny.UI.UISplitContainer uiSplitContainer4;
        private Sunny.UI.UIGroupBox uiGroupBox5;
        private Sunny.UI.UIRichTextBox rtbInparam_shell_outpat;
        private Sunny.UI.UIGroupBox uiGroupBox6;
        private Sunny.UI.UIRichTextBox rtbOutparam_shell_outpat;
        private Sunny.UI.UIPanel uiPanel5;
        private Sunny.UI.UIButton uiButton9;
        private Sunny.UI.UIButton uiButton10;
        private Sunny.UI.UIButton uiButton11;
        private Sunny.UI.UIButton uiButton12;
        private Sunny.UI.UIButton uiButton13;
        private Sunny.UI.UIButton uiButton14;
        private Sunny.UI.UIButton btnCancelSettlement_shell_outpat;
        private Sunny.UI.UIButton btnCancelSettlement_shell_outpat_ex;
        private Sunny.UI.UIButton uiButton17;
        private Sunny.UI.UIButton uiButton18;
        private Sunny.UI.UIButton btnCancelUploadFee_shell_outpat;
        private Sunny.UI.UIButton btnCancelUploadFee_shell_outpat_ex;
        private Sunny.UI.UIButton uiButton21;
        private Sunny.UI.UIButton uiButton22;
        private Sunny.UI.UIButton btnRegister_shell_outpat;
        private Sunny.UI.UIButton btnRegister_shell_outpat_ex;
        private Sunny.UI.UIButton btnReadCard_shell_outpat;
        private Sunny.UI.UIButton btnReadCard_shell_outpat_ex;
        private Sunny.UI.UIButton btnCancelRegister_shell_outpat;
        private Sunny.UI.UIButton btnCancelRegister_shell_outpat_ex;
        private Sunny.UI.UIButton btnClearingShow;
        private Sunny.UI.UIButton uiButton32;
        private Sunny.UI.UIButton btnHandleExceptionShow;
        private Sunny.UI.UIButton uiButton29;
        private Sunny.UI.UIButton btTradeLogExample_Business;
        private Sunny.UI.UIButton btTradeLog_Business;
        private Sunny.UI.UIButton btnRegInfoShow;
        private Sunny.UI.UIButton btRegInfo_ex;
        private Sunny.UI.UIButton btnSetlChecklistShow;
        private Sunny.UI.UIButton btSetlChecklist_ex;
        private Sunny.UI.UIButton btnUnzip;
        private Sunny.UI.UIButton btDirectConnectExample_Business;
        private Sunny.UI.UIButton btDirectConnect_Business;
        /// <summary>
        /// Designer container for components that need disposal; it stays null unless something
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent runs first because it creates the controls; the caption set on the
        /// next line would otherwise hit an unassigned field.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // The caption is assigned after InitializeComponent, so it replaces whatever caption
            // that call gave the button, and the \r\n splits it over two lines.
            btCancelRegisterExample_Business.Text = "取消入院登记\r\n入参示例"; 
        }

        /// <summary>
        /// Runs once at start-up. The three configuration reads come before the interface lookup,
        /// and hospitalDr is set to 55 before it. Any GlobalVariables.hospitalDr read during that
        /// lookup therefore sees 55 until getInterfaceInfo overwrites it with the hospID of a
        /// business request.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //读取配置文件
            GlobalVariables.getIrisConfig();
            //读取his配置文件
            GlobalVariables.getHisIrisConfig();
            //读取医保配置文件
            GlobalVariables.getInsuIrisConfig();
            //初始化全局变量,hospital
            GlobalVariables.hospitalDr = 55;
            // The interface object returned by getCurrentInterface is not kept; only what the call
            // does internally remains.
            IrisInterfaceService insuIris = new IrisInterfaceService();
            insuIris.getCurrentInterface();
        }
        /// <summary>
        /// Turns a request's top-level interfaceDr and hospID into GlobalVariables values and
        /// returns the interface description for them. The globals stay set after return, so later
        /// shell and business calls see the values from the last business request. For example, the
        /// text from btCancelRegisterExample_Business_Click gives interfaceDr 7 and hospitalDr 63.
        /// </summary>
        public JObject getInterfaceInfo(string inParam)
        {
            // JObject.Parse throws on malformed text. Neither this method nor btRegister_Business_Click
            // catches the exception.
            JObject jsonInObj = JObject.Parse(inParam);
            // int.Parse takes the text form of the JSON value, so both the number 7 and the string
            // "7" become 7. A non-numeric value throws FormatException here, before hospitalDr is
            // touched.
            GlobalVariables.interfaceDr = int.Parse(JsonHelper.getJsonValue(jsonInObj, "interfaceDr"));
            //医院ID
            GlobalVariables.hospitalDr = int.Parse(JsonHelper.getJsonValue(jsonInObj, "hospID"));
            // getCurrentInterface takes no arguments. Both globals are assigned first, so anything
            // it reads from GlobalVariables reflects this request rather than an earlier one or
            // the 55 set at load.
            IrisInterfaceService insuIris = new IrisInterfaceService();
            return insuIris.getCurrentInterface();
        }

        #region 医保登记接口

        //医保登记
        private void btReadCard_Business_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the business box with a Z1 request that names its interface by interfaceCode. It
        /// has no top-level hospID or interfaceDr, the two keys getInterfaceInfo reads; hospID
        /// appears only inside the params entry.
        /// </summary>
        private void btReadCardExample_Business_Click(object sender, EventArgs e)
        {
            rtbInparam_Business.Text = "{\"params\":[{\"admID\":\"\",\"reasonCode\":\"\",\"userID\":\"555\",\"locID\":\"292\",\"hospID\":\"63\","
            + "\"groupID\":\"315\",\"ip\":\"192.168.0.114\",\"patID\":\"\",\"readCard\":\"\",\"xnhjgCode\":\"\","
            + "\"admissionType\":\"001\",\"inHosId\":\"\",\"treatCode\":\"\",\"icdAllNo\":\"\",\"icdAllDesc\":\"\",\"medicalType\":\"\"}],\"interfaceCode\":\"AHJXB\","
            + "\"businessType\":\"Z1\"}";
        }
        /// <summary>
        /// Unlike the shell examples, this text is not parsed and written back, so the box shows
        /// the literal exactly as built from the concatenated pieces.
        /// </summary>
        private void btCancelRegisterExample_Business_Click(object sender, EventArgs e)
        {
            // Carries top-level hospID and interfaceDr, which getInterfaceInfo reads when this
            // text is sent with btRegister_Business.
            rtbInparam_Business.Text = "{\"params\":[{\"admID\":\"172211\",\"userID\":\"555\",\"locID\":\"292\",\"hospID\":\"63\",\"groupID\":\"315\",\"ip\":\"192.168.0.131\","
               + "\"insuplc_admdvs\":\"510106\","
               + "\"psn_no\":\"51000000000000000000000000\",\"mdtrt_id\":\"510100CD000096568181\"}],\"businessType\":\"Z2C\","
               + "\"hospID\":\"63\",\"interfaceDr\":7,\"session\":[{\"userID\":\"555\",\"userCode\":\"200006\",\"userName\":\"测试员\",\"locID\":\"292\",\"locDesc\":\"住院收费处\","
               + "\"groupID\":\"315\",\"groupDesc\":\"住院收费\",\"hospID\":\"63\",\"hospCode\":\"H20\",\"hospDesc\":\"演示诊所\",\"langID\":\"1\",\"langDesc\":\"简体中文\","
               + "\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-04-25\",\"lastLoginTime\":\"16:37:46\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\","
               + "\"titleDesc\":\"\",\"path\":\"\",\"sessionID\":\"vXxOkIXkUh\",\"language\":\"CN\",\"messageTime\":1}]}";

        }
        /// <summary>
        /// Business-path request. It resolves the interface from the input text, attaches the
        /// interface data, sets the business namespace and invokes Register. Only the last of the
        /// three assignments to the output box is what remains when the handler returns.
        /// </summary>
        private void btRegister_Business_Click(object sender, EventArgs e)
        {
            // Only an exactly empty box is caught; whitespace or malformed JSON goes on to
            // getInterfaceInfo.
            if (rtbInparam_Business.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击取消登记入参示例按钮！");
                return;
            }
            // Re-reads the base configuration on every click, before the interface lookup that
            // follows.
            GlobalVariables.getIrisConfig();
            //获取接口信息
            JObject json = getInterfaceInfo(rtbInparam_Business.Text);

            // JObject.Add throws ArgumentException if the returned interface object already has a
            // property of that name. The operator fields are added before json is attached below,
            // so they end up inside interfaceinfo.
            json.Add("operatorNO", "0");
            json.Add("operatorName", "管理员");
            rtbOutparam_Business.Text = json.ToString();

            // Parses the input a second time because getInterfaceInfo does not return its parsed
            // object. The result is the original request plus an interfaceinfo property holding
            // json, for example {params:[...], businessType:"Z2C", hospID:"63", interfaceDr:7,
            // session:[...], interfaceinfo:{..., operatorNO:"0", operatorName:...}}. Add throws if
            // the input already has interfaceinfo.
            JObject paramObj = JObject.Parse(rtbInparam_Business.Text);
            //添加接口信息
            paramObj.Add("interfaceinfo", json);
            //设置接口信息
            GlobalVariables.setInterfaceGlobalVariables(json);

            rtbOutparam_Business.Text = json.ToString();
            //获取dll命名空间
            GlobalVariables.businessDllNameSpace = "ChengDuMedInsu2";
            InvokeHelper invokeHelper = new InvokeHelper();

            // The whole combined object is serialized back to text and passed with the entry name
            // Register.
            JObject outputObj = invokeHelper.InvokeBusinessDLL("Register", paramObj.ToString());

            rtbOutparam_Business.Text = outputObj.ToString();
        }
        #endregion

        #region 调用壳并编辑医保配置参数

        /// <summary>
        /// Shell read-card sample with businessType Z1 and a top-level hospID but no interfaceDr.
        /// Parsing and writing it back indents it, and a malformed literal throws at this click
        /// rather than when it is sent.
        /// </summary>
        private void btReadCardExample_Shell_Click(object sender, EventArgs e)
        {
            rtbInparam_shell.Text = "{\"params\":[{\"admID\":\"172211\",\"userID\":\"555\",\"locID\":\"292\",\"hospID\":\"63\",\"groupID\":\"315\",\"ip\":\"192.168.0.131\",\"insuplc_admdvs\":\"510106\",\"psn_no\":\"51000000000000000000000000\",\"mdtrt_id\":\"510100CD000096568181\"}],\"businessType\":\"Z1\",\"hospID\":\"63\",\"session\":[{\"userID\":\"555\",\"userCode\":\"200006\",\"userName\":\"测试员\",\"locID\":\"292\",\"locDesc\":\"住院收费处\",\"groupID\":\"315\",\"groupDesc\":\"住院收费\",\"hospID\":\"63\",\"hospCode\":\"H20\",\"hospDesc\":\"演示诊所\",\"langID\":\"1\",\"langDesc\":\"简体中文\",\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-04-25\",\"lastLoginTime\":\"16:37:46\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\",\"titleDesc\":\"\",\"path\":\"\",\"sessionID\":\"vXxOkIXkUh\",\"language\":\"CN\",\"messageTime\":1}]}";

            // Parsing the literal checks that it is valid JSON; ToString on the next line writes
            // it back in Json.NET's indented layout.
            JObject paramObj = JObject.Parse(rtbInparam_shell.Text);

            rtbInparam_shell.Text = paramObj.ToString();
        }

        /// <summary>
        /// Sends the shell box text unchanged to the GetPatientInfo entry and prints the returned
        /// object. Only an exactly empty box is refused; the text is not parsed here first.
        /// </summary>
        private void btReadCard_Shell_Click(object sender, EventArgs e)
        {

            if (rtbInparam_shell.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击读卡示例按钮！");
                return;
            }

            InvokeHelper invokeHelper = new InvokeHelper();
            JObject retObj = invokeHelper.invokeShellDLL("GetPatientInfo", rtbInparam_shell.Text);
            rtbOutparam_shell.Text = retObj.ToString();
        }

       
        /// <summary>
        /// Init sample with businessType Z2C. Its fields match
        /// btCancelRegisterExample_Business_Click, but here the text is parsed and reformatted.
        /// </summary>
        private void btInit_example_Click(object sender, EventArgs e)
        {
            rtbInparam_shell.Text = "{\"params\":[{\"admID\":\"172211\",\"userID\":\"555\",\"locID\":\"292\",\"hospID\":\"63\",\"groupID\":\"315\",\"ip\":\"192.168.0.131\",\"insuplc_admdvs\":\"510106\",\"psn_no\":\"51000000000000000000000000\",\"mdtrt_id\":\"510100CD000096568181\"}],\"businessType\":\"Z2C\",\"hospID\":\"63\",\"interfaceDr\":7,\"session\":[{\"userID\":\"555\",\"userCode\":\"200006\",\"userName\":\"测试员\",\"locID\":\"292\",\"locDesc\":\"住院收费处\",\"groupID\":\"315\",\"groupDesc\":\"住院收费\",\"hospID\":\"63\",\"hospCode\":\"H20\",\"hospDesc\":\"演示诊所\",\"langID\":\"1\",\"langDesc\":\"简体中文\",\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-04-25\",\"lastLoginTime\":\"16:37:46\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\",\"titleDesc\":\"\",\"path\":\"\",\"sessionID\":\"vXxOkIXkUh\",\"language\":\"CN\",\"messageTime\":1}]}";

            JObject paramObj = JObject.Parse(rtbInparam_shell.Text);

            rtbInparam_shell.Text = paramObj.ToString();
        }

        /// <summary>
        /// Sends the box text under the Init entry name; the same shell input box is shared by
        /// every shell button, so whatever sample was loaded last is what gets sent.
        /// </summary>
        private void btInit_shell_Click(object sender, EventArgs e)
        {

            if (rtbInparam_shell.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击生成初始化示例按钮！");
                return;
            }

            InvokeHelper invokeHelper = new InvokeHelper();
            JObject retObj = invokeHelper.invokeShellDLL("Init", rtbInparam_shell.Text);
            rtbOutparam_shell.Text = retObj.ToString();
        }
        /// <summary>
        /// Register sample with businessType Z2; it differs from the Z2C sample in businessType and
        /// mdtrt_id.
        /// </summary>
        private void btnRegister_shell_ex_Click(object sender, EventArgs e)
        {
            rtbInparam_shell.Text = "{\"params\":[{\"admID\":\"172211\",\"userID\":\"555\",\"locID\":\"292\",\"hospID\":\"63\",\"groupID\":\"315\",\"ip\":\"192.168.0.131\","
               + "\"insuplc_admdvs\": \"510106\",\"psn_no\": \"51000000000000000000000000\",\"mdtrt_id\":\"510100CD000097862938\"}],\"businessType\":\"Z2\","
               + "\"hospID\":\"63\",\"interfaceDr\":7,\"session\":[{\"userID\":\"555\",\"userCode\":\"200006\",\"userName\":\"测试员\",\"locID\":\"292\",\"locDesc\":\"住院收费处\","
               + "\"groupID\":\"315\",\"groupDesc\":\"住院收费\",\"hospID\":\"63\",\"hospCode\":\"H20\",\"hospDesc\":\"演示诊所\",\"langID\":\"1\",\"langDesc\":\"简体中文\","
               + "\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-04-25\",\"lastLoginTime\":\"16:37:46\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\","
               + "\"titleDesc\":\"\",\"path\":\"\",\"sessionID\":\"vXxOkIXkUh\",\"language\":\"CN\",\"messageTime\":1}]}";

            // The literal has spaces after some colons; reformatting through JObject normalizes
            // them, so the box shows uniform spacing.
            JObject paramObj = JObject.Parse(rtbInparam_shell.Text);

            rtbInparam_shell.Text = paramObj.ToString();
        }
        /// <summary>
        /// Sends the box text under the Register entry name. btnDischargeRegister_shell_Click uses
        /// the same name.
        /// </summary>
        private void btnRegister_shell_Click(object sender, EventArgs e)
        {
            if (rtbInparam_shell.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击生成登记示例按钮！");
                return;
            }

            InvokeHelper invokeHelper = new InvokeHelper();

            JObject retObj = invokeHelper.invokeShellDLL("Register", rtbInparam_shell.Text);

            rtbOutparam_shell.Text = retObj.ToString();
        }
     

        /// <summary>
        /// Fee upload sample with businessType Z3; the params entry has the same fields as the Z2
        /// sample.
        /// </summary>
        private void btnUpload_shell_ex_Click(object sender, EventArgs e)
        {

            rtbInparam_shell.Text = "{\"params\":[{\"admID\":\"172211\",\"userID\":\"555\",\"locID\":\"292\",\"hospID\":\"63\",\"groupID\":\"315\",\"ip\":\"192.168.0.131\","
               + "\"insuplc_admdvs\":\"510106\",\"psn_no\":\"51000000000000000000000000\",\"mdtrt_id\":\"510100CD000097862938\"}],\"businessType\":\"Z3\","
               + "\"hospID\":\"63\",\"interfaceDr\":7,\"session\":[{\"userID\":\"555\",\"userCode\":\"200006\",\"userName\":\"测试员\",\"locID\":\"292\",\"locDesc\":\"住院收费处\","
               + "\"groupID\":\"315\",\"groupDesc\":\"住院收费\",\"hospID\":\"63\",\"hospCode\":\"H20\",\"hospDesc\":\"演示诊所\",\"langID\":\"1\",\"langDesc\":\"简体中文\","
               + "\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-04-25\",\"lastLoginTime\":\"16:37:46\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\","
               + "\"titleDesc\":\"\",\"path\":\"\",\"sessionID\":\"vXxOkIXkUh\",\"language\":\"CN\",\"messageTime\":1}]}";

            JObject paramObj = JObject.Parse(rtbInparam_shell.Text);

            rtbInparam_shell.Text = paramObj.ToString();
        }
        /// <summary>
        /// Sends the box text under the FeeUpload entry name and replaces the output box with the
        /// reply.
        /// </summary>
        private void btnUpload_shell_Click(object sender, EventArgs e)
        {
            if (rtbInparam_shell.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击费用上传示例按钮！");
                return;
            }

            InvokeHelper invokeHelper = new InvokeHelper();

            JObject retObj = invokeHelper.invokeShellDLL("FeeUpload", rtbInparam_shell.Text);

            rtbOutparam_shell.Text = retObj.ToString();
        }
        #endregion

        #region 费用及结算
        /// <summary>
        /// Shell action on the cancel-fee row. It uses the same empty-box guard and display steps
        /// as the other shell buttons.
        /// </summary>
        private void btnCancelUploadFee_shell_Click(object sender, EventArgs e)
        {
            if (rtbInparam_shell.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击费用上传示例按钮！");
                return;
            }

            // A new InvokeHelper is made per click; this form keeps no helper between clicks.
            InvokeHelper invokeHelper = new InvokeHelper();

            JObject retObj = invokeHelper.invokeShellDLL("FeeUpload", rtbInparam_shell.Text);

            rtbOutparam_shell.Text = retObj.ToString();
        }

        /// <summary>
        /// Sample with businessType Z3C; apart from that value its text matches the Z3 sample.
        /// </summary>
        private void btnCancelUploadFee_shell_ex_Click(object sender, EventArgs e)
        {
            rtbInparam_shell.Text = "{\"params\":[{\"admID\":\"172211\",\"userID\":\"555\",\"locID\":\"292\",\"hospID\":\"63\",\"groupID\":\"315\",\"ip\":\"192.168.0.131\","
               + "\"insuplc_admdvs\":\"510106\",\"psn_no\":\"51000000000000000000000000\",\"mdtrt_id\":\"510100CD000097862938\"}],\"businessType\":\"Z3C\","
               + "\"hospID\":\"63\",\"interfaceDr\":7,\"session\":[{\"userID\":\"555\",\"userCode\":\"200006\",\"userName\":\"测试员\",\"locID\":\"292\",\"locDesc\":\"住院收费处\","
               + "\"groupID\":\"315\",\"groupDesc\":\"住院收费\",\"hospID\":\"63\",\"hospCode\":\"H20\",\"hospDesc\":\"演示诊所\",\"langID\":\"1\",\"langDesc\":\"简体中文\","
               + "\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-04-25\",\"lastLoginTime\":\"16:37:46\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\","
               + "\"titleDesc\":\"\",\"path\":\"\",\"sessionID\":\"vXxOkIXkUh\",\"language\":\"CN\",\"messageTime\":1}]}";

            JObject paramObj = JObject.Parse(rtbInparam_shell.Text);

            rtbInparam_shell.Text = paramObj.ToString();
        }

        /// <summary>
        /// Pre-settlement sample with businessType Z4, built from the same fields as the Z3 sample.
        /// </summary>
        private void btnPreSettlement_shell_ex_Click(object sender, EventArgs e)
        {

            rtbInparam_shell.Text = "{\"params\":[{\"admID\":\"172211\",\"userID\":\"555\",\"locID\":\"292\",\"hospID\":\"63\",\"groupID\":\"315\",\"ip\":\"192.168.0.131\","
                + "\"insuplc_admdvs\":\"510106\",\"psn_no\":\"51000000000000000000000000\",\"mdtrt_id\":\"510100CD000097862938\"}],\"businessType\":\"Z4\","
                + "\"hospID\":\"63\",\"interfaceDr\":7,\"session\":[{\"userID\":\"555\",\"userCode\":\"200006\",\"userName\":\"测试员\",\"locID\":\"292\",\"locDesc\":\"住院收费处\","
                + "\"groupID\":\"315\",\"groupDesc\":\"住院收费\",\"hospID\":\"63\",\"hospCode\":\"H20\",\"hospDesc\":\"演示诊所\",\"langID\":\"1\",\"langDesc\":\"简体中文\","
                + "\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-04-25\",\"lastLoginTime\":\"16:37:46\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\","
                + "\"titleDesc\":\"\",\"path\":\"\",\"sessionID\":\"vXxOkIXkUh\",\"language\":\"CN\",\"messageTime\":1}]}";

            JObject paramObj = JObject.Parse(rtbInparam_shell.Text);

            rtbInparam_shell.Text = paramObj.ToString();
        }
        /// <summary>
        /// Sends the box text under the Settlement entry name. btnSettlement_shell_Click uses the
        /// same name, so businessType in the text (Z4 in this button's example) is what sets the
        /// two requests apart.
        /// </summary>
        private void btnPreSettlement_shell_Click(object sender, EventArgs e)
        {

            if (rtbInparam_shell.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击预结算示例按钮！");
                return;
            }

            InvokeHelper invokeHelper = new InvokeHelper();

            JObject retObj = invokeHelper.invokeShellDLL("Settlement", rtbInparam_shell.Text);

            rtbOutparam_shell.Text = retObj.ToString();
        }

        /// <summary>
        /// Settlement sample with businessType Z5 and a different params shape: YBArea instead of
        /// insuplc_admdvs, plus billID, patID and reasonCode. Its interfaceDr is the string "7"
        /// rather than the number 7, and the reformat keeps it a string.
        /// </summary>
        private void btnSettlement_shell_ex_Click(object sender, EventArgs e)
        {

            rtbInparam_shell.Text = 
                "{\"params\":[{\"YBArea\":\"510106\",\"admID\":\"172211\",\"billID\":\"175428\",\"userID\":\"555\",\"locID\":\"292\",\"hospID\":\"63\""
              + ",\"groupID\":\"315\",\"ip\":\"192.168.0.127\",\"patID\":\"94310\",\"reasonCode\":\"INSU\",\"psn_no\":\"51000000000000000000000000\",\"mdtrt_id\":\"510100CD000104865592\"}],"
              + "\"businessType\":\"Z5\",\"hospID\":\"63\",\"interfaceDr\":\"7\",\"session\":[{\"userID\":\"555\",\"userCode\":\"200006\",\"userName\":\"测试员\",\"locID\":\"292\",\"locDesc\":\"住院收费处\",\"groupID\":\"315\",\"groupDesc\":\"住院收费\",\"hospID\":\"63\",\"hospCode\":\"H20\",\"hospDesc\":\"演示诊所\",\"langID\":\"1\",\"langDesc\":\"简体中文\",\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-05-08\",\"lastLoginTime\":\"15:46:16\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\",\"titleDesc\":\"\",\"path\":\"\",\"sessionID\":\"Ey5XpsQnJ3\",\"language\":\"CN\",\"messageTime\":1}]}";
            JObject paramObj = JObject.Parse(rtbInparam_shell.Text);

            rtbInparam_shell.Text = paramObj.ToString();
        }
        /// <summary>
        /// Same Settlement entry as btnPreSettlement_shell_Click; the Z5 example's businessType and
        /// extra fields carry the difference.
        /// </summary>
        private void btnSettlement_shell_Click(object sender, EventArgs e)
        {

            if (rtbInparam_shell.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击预结算示例按钮！");
                return;
            }

            InvokeHelper invokeHelper = new InvokeHelper();

            JObject retObj = invokeHelper.invokeShellDLL("Settlement", rtbInparam_shell.Text);

            rtbOutparam_shell.Text = retObj.ToString();
        }


        /// <summary>
        /// Discharge sample with businessType Z6. It nests patientInfo.certInfo inside the single
        /// params entry, so the request carries card and certificate fields alongside the visit
        /// identifiers.
        /// </summary>
        private void btnDischargeRegister_shell_ex_Click(object sender, EventArgs e)
        {

            rtbInparam_shell.Text = "{\"params\":[{\"admID\":\"172211\",\"userID\":\"555\",\"locID\":\"292\",\"hospID\":\"63\",\"groupID\":\"315\",\"ip\":\"192.168.0.131\","
             + "\"insuplc_admdvs\": \"510106\", \"psn_no\": \"51000000000000000000000000\",\"mdtrt_id\": \"510100CD000097862938\",\"patientInfo\":{\"certInfo\":{\"card_no\":\"AK0000000\",\"psn_name\":\"测试患者\",\"certno\":\"000000000000000000\",\"psn_cert_type\":\"01\","
             + "\"mdtrt_cert_type\":\"03\",\"mdtrt_cert_no\":\"AK0000000\",\"card_sn\":\"CARD_SN_PLACEHOLDER\",\"insuplc_admdvs\":\"510106\",\"card_token\":\"CARD_TOKEN_PLACEHOLDER\"}}}],\"businessType\":\"Z6\","
             + "\"hospID\":\"63\",\"interfaceDr\":7,\"session\":[{\"userID\":\"555\",\"userCode\":\"200006\",\"userName\":\"测试员\",\"locID\":\"292\",\"locDesc\":\"住院收费处\",\"groupID\":\"315\",\"groupDesc\":\"住院收费\",\"hospID\":\"63\",\"hospCode\":\"H20\",\"hospDesc\":\"演示诊所\",\"langID\":\"1\",\"langDesc\":\"简体中文\","
             + "\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-04-25\",\"lastLoginTime\":\"16:37:46\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\",\"titleDesc\":\"\",\"path\":\"\",\"sessionID\":\"vXxOkIXkUh\",\"language\":\"CN\",\"messageTime\":1}]}";

            JObject paramObj = JObject.Parse(rtbInparam_shell.Text);

            rtbInparam_shell.Text = paramObj.ToString();
        }
        /// <summary>
        /// Discharge action on the shell tab, with the same guard, send and display steps as the
        /// other shell buttons.
        /// </summary>
        private void btnDischargeRegister_shell_Click(object sender, EventArgs e)
        {
            if (rtbInparam_shell.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击生成登记示例按钮！");
                return;
            }

            // Uses the same Register entry as btnRegister_shell_Click. The discharge sample is told apart
            // by businessType Z6 instead of Z2.
            InvokeHelper invokeHelper = new InvokeHelper();
            //调用壳的登记业务
            JObject retObj = invokeHelper.invokeShellDLL("Register", rtbInparam_shell.Text);

            // Only the output box is overwritten; the input box keeps the sent text, so the same
            // request can be sent again unchanged.
            rtbOutparam_shell.Text = retObj.ToString();
        }
        #endregion
    }
}
