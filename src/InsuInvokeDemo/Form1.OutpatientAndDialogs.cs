/*
 * Event handlers for a test form that drive a medical insurance interface in two ways. Each sample
 * button (named with _ex) writes a fixed JSON request into an input box and reformats it. The
 * matching send button passes that box's text to InvokeHelper.invokeShellDLL under an entry-point
 * name and shows the returned JObject in the output box. The form buttons read rtbFormInparam,
 * wrap its "output" part with GlobalVariables.hospitalDr and interfaceDr under a service code,
 * call invokeIrisService, and open a modal dialog built from the reply. The text boxes are the
 * only state the handlers share, so a send button uses whatever the sample button or the user last
 * put there.
 */
using MedicalInsurance.Common;
using MedicalInsurance.Forms;
using MedicalInsurance.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Windows.Forms;
namespace InsuInvokeDemo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills rtbInparam_shell with a sample request whose businessType is Z6C;
        /// btnCancelDischargeRegister_shell_Click later sends this text under the entry point
        /// "Register".
        /// </summary>
        private void btnCancelDischargeRegister_shell_ex_Click(object sender, EventArgs e)
        {
            rtbInparam_shell.Text = "{\"params\":[{\"admID\":\"172211\",\"userID\":\"555\",\"locID\":\"292\",\"hospID\":\"63\",\"groupID\":\"315\",\"ip\":\"192.168.0.131\",\"insuplc_admdvs\": \"510106\",\"psn_no\": \"51000051040000001000569473\",\"mdtrt_id\":\"510100CD000097862938\"}],\"businessType\":\"Z6C\",\"hospID\":\"63\",\"interfaceDr\":7,\"session\":[{\"userID\":\"555\",\"userCode\":\"200006\",\"userName\":\"张三\",\"locID\":\"292\",\"locDesc\":\"住院收费处\",\"groupID\":\"315\",\"groupDesc\":\"住院收费\",\"hospID\":\"63\",\"hospCode\":\"H20\",\"hospDesc\":\"测试医院\",\"langID\":\"1\",\"langDesc\":\"简体中文\",\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-04-25\",\"lastLoginTime\":\"16:37:46\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\",\"titleDesc\":\"\",\"path\":\"\",\"sessionID\":\"vXxOkIXkUh\",\"language\":\"CN\",\"messageTime\":1}]}";
            // Parsing and then writing jo.ToString() back replaces the one-line literal with
            // indented JSON. The literal must stay valid JSON, because JObject.Parse throws on
            // anything else and the box is then left holding the raw string.
            JObject jo = JObject.Parse(rtbInparam_shell.Text);
            this.rtbInparam_shell.Text = jo.ToString();
        }

        /// <summary>
        /// The only check is for an exactly empty box. Whitespace or malformed text is passed to
        /// invokeShellDLL unchanged, and whatever JObject comes back is written to
        /// rtbOutparam_shell.
        /// </summary>
        private void btnCancelDischargeRegister_shell_Click(object sender, EventArgs e)
        {
            if (rtbInparam_shell.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击取消出院登记示例按钮！");
                return;
            }
            InvokeHelper ih = new InvokeHelper();
            // The first argument picks the shell entry point; the businessType inside the text
            // travels with the payload and is not read or changed here.
            JObject jo=ih.invokeShellDLL("Register",rtbInparam_shell.Text);
            this.rtbOutparam_shell.Text = jo.ToString();
        }

        /// <summary>
        /// Same pattern as the Z6C sample, with businessType Z5C and an extra setl_id in params;
        /// the paired send button uses the entry point "Settlement".
        /// </summary>
        private void btnCancelSettlement_shell_ex_Click(object sender, EventArgs e)
        {
            rtbInparam_shell.Text = "{\"params\":[{\"admID\":\"172211\",\"userID\":\"555\",\"locID\":\"292\",\"hospID\":\"63\",\"groupID\":\"315\",\"ip\":\"192.168.0.131\",\"insuplc_admdvs\":\"510106\",\"psn_no\":\"51000051040000001000569473\",\"mdtrt_id\":\"510100CD000097862938\",\"setl_id\":\"510100CD000068652791\"}],\"businessType\":\"Z5C\",\"hospID\":\"63\",\"interfaceDr\":7,\"session\":[{\"userID\":\"555\",\"userCode\":\"200006\",\"userName\":\"张三\",\"locID\":\"292\",\"locDesc\":\"住院收费处\",\"groupID\":\"315\",\"groupDesc\":\"住院收费\",\"hospID\":\"63\",\"hospCode\":\"H20\",\"hospDesc\":\"测试医院\",\"langID\":\"1\",\"langDesc\":\"简体中文\",\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-04-25\",\"lastLoginTime\":\"16:37:46\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\",\"titleDesc\":\"\",\"path\":\"\",\"sessionID\":\"vXxOkIXkUh\",\"language\":\"CN\",\"messageTime\":1}]}";
            JObject jo = JObject.Parse(rtbInparam_shell.Text);
            this.rtbInparam_shell.Text = jo.ToString();
        }
        /// <summary>
        /// Sends the shell box text under "Settlement", with the same empty-box guard as the
        /// discharge-registration send.
        /// </summary>
        private void btnCancelSettlement_shell_Click(object sender, EventArgs e)
        {
            if (rtbInparam_shell.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击预结算示例按钮！");
                return;
            }
            InvokeHelper ih = new InvokeHelper();
            JObject jo = ih.invokeShellDLL("Settlement", rtbInparam_shell.Text);
            this.rtbOutparam_shell.Text = jo.ToString();
        }

        /// <summary>
        /// Writes a sample settlement reply, not a request, into rtbFormInparam;
        /// btnSetlFormShow_Click uses only its "output" object. The verbatim string escapes quotes
        /// by doubling them. Its figures add up: acct_pay 142.29 plus psn_cash_pay 481.41 equals
        /// medfee_sumamt 623.70.
        /// </summary>
        private void btSetlForm_ex_Click(object sender, EventArgs e)
        {
            rtbFormInparam.Text = @"{""output"":{""setlinfo"":{""setl_time"":""2022-05-05 19:10:49"",""cvlserv_pay"":0,""hifdm_pay"":0,""cvlserv_flag"":""0"",""med_type"":""21"",""exp_content"":null,""brdy"":""1987-10-27"",""naty"":""01"",""psn_cash_pay"":481.41,""certno"":""110101199001010011"",""hifmi_pay"":0,""psn_no"":""51000051040000001000569473"",""act_pay_dedc"":130.0,""mdtrt_cert_type"":""03"",""balc"":0.00,""medins_setl_id"":""H51010604235202205051911242433"",""psn_cert_type"":""01"",""acct_mulaid_pay"":0,""clr_way"":""1"",""hifob_pay"":0,""oth_pay"":0,""medfee_sumamt"":623.7,""hifes_pay"":0,""gend"":""2"",""mdtrt_id"":""510100CD000097862938"",""acct_pay"":142.29,""fund_pay_sumamt"":0,""fulamt_ownpay_amt"":432.0,""hosp_part_amt"":0,""setl_id"":""510100CD000069153841"",""inscp_scp_amt"":130.0,""insutype"":""310"",""maf_pay"":0,""psn_name"":""李四"",""psn_part_amt"":623.70,""clr_optins"":""510106"",""pool_prop_selfpay"":null,""psn_type"":""11"",""hifp_pay"":0,""overlmt_selfpay"":61.7,""preselfpay_amt"":0,""age"":34,""clr_type"":""99927""},""setldetail"":[{""fund_pay_type"":""310200"",""fund_payamt"":142.29,""setl_proc_info"":null,""crt_payb_lmt_amt"":null,""inscp_scp_amt"":130.0,""fund_pay_type_name"":""城镇职工基本医疗保险个人账户基金""}]},""infcode"":0,""warn_msg"":null,""cainfo"":null,""err_msg"":null,""refmsg_time"":""20220505191020204"",""signtype"":null,""respond_time"":""20220505191020798"",""inf_refmsgid"":""510000202205051910200412199325""}";
            JObject jo = JObject.Parse(rtbFormInparam.Text);
            this.rtbFormInparam.Text = jo.ToString();
        }

        /// <summary>
        /// Builds
        /// {"code":"09010055","params":[{"hospitalDr":...,"interfaceDr":...,"output":{...}}]} and
        /// sends it as a string through invokeIrisService. The box must hold a JSON object with an
        /// "output" object, or the parse and conversion below throw before any call is made.
        /// </summary>
        private void btnSetlFormShow_Click(object sender, EventArgs e)
        {
            JObject js = JObject.Parse(rtbFormInparam.Text);
            // Only the "output" subtree goes forward; infcode, err_msg and the other top-level
            // fields of the pasted reply are not sent.
            JObject output = JObject.FromObject(js ["output"]);
            JArray param = new JArray();
            JObject item = new JObject();
            // hospitalDr and interfaceDr come from GlobalVariables, not from the pasted text, so
            // they must be set before this runs.
            item.Add("hospitalDr", GlobalVariables.hospitalDr);
            item.Add("interfaceDr", GlobalVariables.interfaceDr);
            item.Add("output", output);
            param.Add(item);
            JObject jsonObj = new JObject();
            // Apart from this code and the label passed to invokeIrisService, the request is built
            // in the same way as in btnPatInfoShow_Click.
            jsonObj.Add("code", "09010055");
            jsonObj.Add("params", param);
            InvokeHelper ih = new InvokeHelper();
            JObject jo=ih.invokeIrisService(jsonObj.ToString(), "结算信息编码转换");
            // The SettlementInfo dialog takes the whole reply JObject; how it reads the reply is
            // decided in its constructor.
            SettlementInfo si = new SettlementInfo(jo);
            // ShowDialog blocks until the dialog closes. A form shown modally is not disposed when
            // it closes, so the Dispose call after the if is what releases it.
            if (si.ShowDialog() == DialogResult.OK)
            {
                // On OK only a fixed message box appears; no value is read back from the dialog.
                MessageBox.Show("111");
            }
            si.Dispose();
        }

        /// <summary>
        /// Sample patient-information reply, with baseinfo and three insuinfo entries for insutype
        /// 310, 510 and 330. Only the 310 entry has a nonzero balc (142.29), which makes it the one
        /// to check in the dialog.
        /// </summary>
        private void btPatInfo_ex_Click(object sender, EventArgs e)
        {
            rtbFormInparam.Text = @"{""output"":{""idetinfo"":[],""baseinfo"":{""certno"":""110101199001010011"",""psn_no"":""51000051040000001000569473"",""gend"":""2"",""exp_content"":null,""brdy"":""1987-10-27"",""naty"":""01"",""psn_cert_type"":""01"",""psn_name"":""李四"",""age"":34.4},""insuinfo"":[{""insuplc_admdvs"":""510106"",""psn_insu_date"":""2012-11-01"",""cvlserv_flag"":""0"",""balc"":142.29,""emp_name"":""测试医疗有限公司"",""psn_type"":""11"",""psn_insu_stas"":""1"",""insutype"":""310"",""paus_insu_date"":null},{""insuplc_admdvs"":""510106"",""psn_insu_date"":""2012-11-01"",""cvlserv_flag"":""0"",""balc"":0,""emp_name"":""测试医疗有限公司"",""psn_type"":""11"",""psn_insu_stas"":""1"",""insutype"":""510"",""paus_insu_date"":null},{""insuplc_admdvs"":""510106"",""psn_insu_date"":""2012-11-01"",""cvlserv_flag"":""0"",""balc"":0,""emp_name"":""测试医疗有限公司"",""psn_type"":""11"",""psn_insu_stas"":""1"",""insutype"":""330"",""paus_insu_date"":null}]},""infcode"":0,""warn_msg"":null,""cainfo"":null,""err_msg"":null,""refmsg_time"":""20220506143631365"",""signtype"":null,""respond_time"":""20220506143631456"",""inf_refmsgid"":""510000202205061436310414392385""}";
            JObject jo = JObject.Parse(rtbFormInparam.Text);
            this.rtbFormInparam.Text = jo.ToString();
        }

        /// <summary>
        /// Same request shape as btnSetlFormShow_Click with code 09010054; the reply is handed to
        /// PatientInsuInfo, whose dgvInsuInfo grid is read after OK.
        /// </summary>
        private void btnPatInfoShow_Click(object sender, EventArgs e)
        {
            JObject js = JObject.Parse(rtbFormInparam.Text);
            JObject output = JObject.FromObject(js["output"]);
            JArray param = new JArray();
            JObject item = new JObject();
            item.Add("hospitalDr", GlobalVariables.hospitalDr);
            item.Add("interfaceDr", GlobalVariables.interfaceDr);
            item.Add("output", output);
            param.Add(item);
            JObject jsonObj = new JObject();
            jsonObj.Add("code", "09010054");
            jsonObj.Add("params", param);
            InvokeHelper ih = new InvokeHelper();
            JObject jo = ih.invokeIrisService(jsonObj.ToString(), "患者信息编码转换");
            PatientInsuInfo si = new PatientInsuInfo(jo);
            if (si.ShowDialog() == DialogResult.OK)
            {
                // These reads assume the grid has at least one row and a current row when the
                // dialog returns OK; CurrentRow.Index and Rows[0] are used without checks.
                int count = si.dgvInsuInfo.RowCount;
                int currentRow = si.dgvInsuInfo.CurrentRow.Index;
                // SelectedRows counts only fully selected rows, so it can be 0 even when
                // CurrentRow is set, for example when just a cell is selected.
                int  totalNumber = si.dgvInsuInfo.SelectedRows.Count;//当前选中行数
                if(totalNumber>=1)
                {
                    string select = si.dgvInsuInfo.SelectedRows[0].ToString();
                }
                string a = si.dgvInsuInfo.Rows[0].Cells[0].Value.ToString();
                // Looks the cell up by column name, so the grid must have a column named "balc";
                // its Value must not be null or ToString throws.
                string name = si.dgvInsuInfo.CurrentRow.Cells["balc"].Value.ToString();
                // Shows the selected-row count first and then the current row's balc value, in two
                // separate message boxes.
                MessageBox.Show(totalNumber.ToString());
                MessageBox.Show(name);
            }
            si.Dispose();
        }

        /// <summary>
        /// Outpatient read-card sample with businessType M1. Unlike the other samples, admID here
        /// is a JSON number and billID is an empty string.
        /// </summary>
        private void btnReadCard_shell_outpat_ex_Click(object sender, EventArgs e)
        {
            rtbInparam_shell_outpat.Text = "{\"params\":[{\"admID\":172311,\"billID\":\"\",\"userID\":\"555\",\"locID\":\"291\",\"hospID\":\"63\",\"groupID\":\"308\",\"ip\":\"192.168.0.127\",\"patID\":\"94310\"}],\"businessType\":\"M1\",\"hospID\":\"63\",\"session\":[{\"userID\":\"555\",\"userCode\":\"200006\",\"userName\":\"张三\",\"locID\":\"291\",\"locDesc\":\"门诊收费处\",\"groupID\":\"308\",\"groupDesc\":\"门诊收费\",\"hospID\":\"63\",\"hospCode\":\"H20\",\"hospDesc\":\"测试医院\",\"langID\":\"1\",\"langDesc\":\"简体中文\",\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-05-08\",\"lastLoginTime\":\"16:31:10\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\",\"titleDesc\":\"\",\"path\":\"/05100010\",\"sessionID\":\"9TYxGZDmlh\",\"language\":\"CN\",\"messageTime\":1}]}";
            JObject jo = JObject.Parse(rtbInparam_shell_outpat.Text);
            this.rtbInparam_shell_outpat.Text = jo.ToString();
        }


        /// <summary>
        /// Sends the outpatient box text under "GetPatientInfo", guarded only against an exactly
        /// empty box.
        /// </summary>
        private void btnReadCard_shell_outpat_Click(object sender, EventArgs e)
        {
            if (rtbInparam_shell_outpat.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击读卡示例按钮！");
                return;
            }
            InvokeHelper ih = new InvokeHelper();
            JObject jo = ih.invokeShellDLL("GetPatientInfo", rtbInparam_shell_outpat.Text);
            this.rtbOutparam_shell_outpat.Text = jo.ToString();
        }

        /// <summary>
        /// Sample with businessType Z2 written into the outpatient box;
        /// btnRegister_shell_outpat_Click sends it under "Register".
        /// </summary>
        private void btnRegister_shell_outpat_ex_Click(object sender, EventArgs e)
        {
            rtbInparam_shell_outpat.Text = "{\"params\":[{\"admID\":\"172311\",\"userID\":\"555\",\"locID\":\"292\",\"hospID\":\"63\",\"groupID\":\"315\",\"ip\":\"192.168.0.131\",\"insuplc_admdvs\":\"510106\",\"psn_no\":\"51000051040000001000569473\",\"mdtrt_id\":\"510100CD000097862938\"}],\"businessType\":\"Z2\",\"hospID\":\"63\",\"interfaceDr\":7,\"session\":[{\"userID\":\"555\",\"userCode\":\"200006\",\"userName\":\"张三\",\"locID\":\"292\",\"locDesc\":\"住院收费处\",\"groupID\":\"315\",\"groupDesc\":\"住院收费\",\"hospID\":\"63\",\"hospCode\":\"H20\",\"hospDesc\":\"测试医院\",\"langID\":\"1\",\"langDesc\":\"简体中文\",\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-04-25\",\"lastLoginTime\":\"16:37:46\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\",\"titleDesc\":\"\",\"path\":\"\",\"sessionID\":\"vXxOkIXkUh\",\"language\":\"CN\",\"messageTime\":1}]}";
            JObject jo = JObject.Parse(rtbInparam_shell_outpat.Text);
            this.rtbInparam_shell_outpat.Text = jo.ToString();
        }

        /// <summary>
        /// Same guard and output handling as the other outpatient send buttons, with the entry
        /// point "Register".
        /// </summary>
        private void btnRegister_shell_outpat_Click(object sender, EventArgs e)
        {
            if (rtbInparam_shell_outpat.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击挂号示例按钮！");
                return;
            }
            InvokeHelper ih = new InvokeHelper();
            JObject jo = ih.invokeShellDLL("Register", rtbInparam_shell_outpat.Text);
            this.rtbOutparam_shell_outpat.Text = jo.ToString();
        }

        private void btnCancelRegister_shell_outpat_ex_Click(object sender, EventArgs e)
        {
            // Outpatient sample with businessType M2C; btnCancelRegister_shell_outpat_Click sends it under "Register".
            this.rtbInparam_shell_outpat.Text = "{\"params\":[{\"admID\":\"172311\",\"userID\":\"555\",\"locID\":\"292\",\"hospID\":\"63\",\"groupID\":\"315\",\"ip\":\"192.168.0.131\",\"insuplc_admdvs\":\"510106\",\"psn_no\":\"51000051040000001000569473\",\"mdtrt_id\":\"510100CD000096568181\"}],\"businessType\":\"M2C\",\"interfaceDr\":7,\"hospID\":\"63\",\"session\":[{\"userID\":\"555\",\"userCode\":\"200006\",\"userName\":\"张三\",\"locID\":\"292\",\"locDesc\":\"住院收费处\",\"groupID\":\"315\",\"groupDesc\":\"住院收费\",\"hospID\":\"63\",\"hospCode\":\"H20\",\"hospDesc\":\"测试医院\",\"langID\":\"1\",\"langDesc\":\"简体中文\",\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-04-25\",\"lastLoginTime\":\"16:37:46\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\",\"titleDesc\":\"\",\"path\":\"\",\"sessionID\":\"vXxOkIXkUh\",\"language\":\"CN\",\"messageTime\":1}]}";
            JObject jo = JObject.Parse(rtbInparam_shell_outpat.Text);
            this.rtbInparam_shell_outpat.Text = jo.ToString();
        }

        /// <summary>
        /// Matches btnRegister_shell_outpat_Click line for line, including the entry point and the
        /// prompt, so the payload loaded into the box is the only difference between the two calls.
        /// </summary>
        private void btnCancelRegister_shell_outpat_Click(object sender, EventArgs e)
        {
            if (rtbInparam_shell_outpat.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击挂号示例按钮！");
                return;
            }
            InvokeHelper ih = new InvokeHelper();
            JObject jo = ih.invokeShellDLL("Register", rtbInparam_shell_outpat.Text);
            this.rtbOutparam_shell_outpat.Text = jo.ToString();
        }

        private void btnCancelSettlement_shell_outpat_ex_Click(object sender, EventArgs e)
        {
            // Outpatient sample with businessType M5C; btnCancelSettlement_shell_outpat_Click sends it under
            // "Settlement".
            rtbInparam_shell_outpat.Text = "{\"params\":[{\"admID\":\"172311\",\"userID\":\"555\",\"locID\":\"292\",\"hospID\":\"63\",\"groupID\":\"315\",\"ip\":\"192.168.0.131\",\"insuplc_admdvs\":\"510106\",\"psn_no\":\"51000051040000001000569473\",\"mdtrt_id\":\"510100CD000096568181\",\"setl_id\":\"510100CD0000\"}],\"businessType\":\"M5C\",\"interfaceDr\":7,\"hospID\":\"63\",\"session\":[{\"userID\":\"555\",\"userCode\":\"200006\",\"userName\":\"张三\",\"locID\":\"292\",\"locDesc\":\"住院收费处\",\"groupID\":\"315\",\"groupDesc\":\"住院收费\",\"hospID\":\"63\",\"hospCode\":\"H20\",\"hospDesc\":\"测试医院\",\"langID\":\"1\",\"langDesc\":\"简体中文\",\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-04-25\",\"lastLoginTime\":\"16:37:46\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\",\"titleDesc\":\"\",\"path\":\"\",\"sessionID\":\"vXxOkIXkUh\",\"language\":\"CN\",\"messageTime\":1}]}";
            JObject jo = JObject.Parse(rtbInparam_shell_outpat.Text);
            this.rtbInparam_shell_outpat.Text = jo.ToString();
        }

        /// <summary>
        /// Sends the outpatient box text under "Settlement"; the result replaces
        /// rtbOutparam_shell_outpat.
        /// </summary>
        private void btnCancelSettlement_shell_outpat_Click(object sender, EventArgs e)
        {
            if (rtbInparam_shell_outpat.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击挂号示例按钮！");
                return;
            }
            InvokeHelper ih = new InvokeHelper();
            JObject jo = ih.invokeShellDLL("Settlement", rtbInparam_shell_outpat.Text);
            this.rtbOutparam_shell_outpat.Text = jo.ToString();
        }

        private void btnCancelUploadFee_shell_outpat_ex_Click(object sender, EventArgs e)
        {
            // Outpatient sample with businessType M3C; btnCancelUploadFee_shell_outpat_Click sends it under
            // "FeeUpload".
            this.rtbInparam_shell_outpat.Text = "{\"params\":[{\"admID\":\"172311\",\"userID\":\"555\",\"locID\":\"292\",\"hospID\":\"63\",\"groupID\":\"315\",\"ip\":\"192.168.0.131\",\"insuplc_admdvs\":\"510106\",\"psn_no\":\"51000051040000001000569473\",\"mdtrt_id\":\"510100CD000097862938\"}],\"businessType\":\"M3C\",\"hospID\":\"63\",\"interfaceDr\":7,\"session\":[{\"userID\":\"555\",\"userCode\":\"200006\",\"userName\":\"张三\",\"locID\":\"292\",\"locDesc\":\"住院收费处\",\"groupID\":\"315\",\"groupDesc\":\"住院收费\",\"hospID\":\"63\",\"hospCode\":\"H20\",\"hospDesc\":\"测试医院\",\"langID\":\"1\",\"langDesc\":\"简体中文\",\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-04-25\",\"lastLoginTime\":\"16:37:46\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\",\"titleDesc\":\"\",\"path\":\"\",\"sessionID\":\"vXxOkIXkUh\",\"language\":\"CN\",\"messageTime\":1}]}";
            JObject jo = JObject.Parse(rtbInparam_shell_outpat.Text);
            this.rtbInparam_shell_outpat.Text = jo.ToString();
        }

        /// <summary>
        /// Sends the outpatient box text under "FeeUpload"; the guard and output handling are the
        /// same as the other outpatient sends.
        /// </summary>
        private void btnCancelUploadFee_shell_outpat_Click(object sender, EventArgs e)
        {
            if (rtbInparam_shell_outpat.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击挂号示例按钮！");
                return;
            }
            InvokeHelper ih = new InvokeHelper();
            JObject jo = ih.invokeShellDLL("FeeUpload", rtbInparam_shell_outpat.Text);
            this.rtbOutparam_shell_outpat.Text = jo.ToString();
        }

        /// <summary>
        /// The body is empty, so changes to rtbFormOutparam trigger nothing.
        /// </summary>
        private void rtbFormOutparam_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads three parts of rtbFormInparam: mdtrtinfo and selectedInsuInfo through
        /// JsonHelper.getJsonValue, and diseinfo directly. The dialog is created before these reads
        /// so that its combo's DataSource, which the preselection loop needs, already exists.
        /// </summary>
        private void btnOutpatRegFormShow_Click(object sender, EventArgs e)
        {
            JObject js = JObject.Parse(rtbFormInparam.Text);
            OutpatientRegistration fm = new OutpatientRegistration();
 
            // getJsonValue returns text that is parsed again, so each of these values has to be
            // the text of a JSON object or JObject.Parse throws.
            JObject mdtrt = JObject.Parse(JsonHelper.getJsonValue(js, "mdtrtinfo"));
            JObject selectInsu = JObject.Parse(JsonHelper.getJsonValue(js, "selectedInsuInfo"));

            // The cast assumes the combo is bound to a DataTable that has "Code" and "Name"
            // columns.
            DataTable dt = (DataTable)fm.dblkcbxInsuranceType.DataSource;
            // If no code matches, the combo text is not changed; after OK the
            // dialog's own choice is taken. The loop does not stop at a match, so with duplicate
            // codes the last one is preselected.
            for (int x = 0; x < dt.Rows.Count; x++)
            {
                // getJsonValue is called again on every pass. Worked example: with the sample
                // insutype "310", a row whose Code is "310" puts its Name into the combo text.
                if(dt.Rows[x]["Code"].ToString()== JsonHelper.getJsonValue(selectInsu, "insutype"))
                {
                    fm.dblkcbxInsuranceType.Text = dt.Rows[x]["Name"].ToString();
                }
            }
            // ToObject<DataTable> turns the diseinfo array into a table with one row per element
            // and one column per property. The sample yields one row with diag_code H26.900. A
            // missing diseinfo key makes js["diseinfo"] null and this line throws.
            fm.DtDiagnose = js["diseinfo"].ToObject<DataTable>();
            if (fm.ShowDialog() == DialogResult.OK)
            {
                // The selected value is read only after OK; Convert.ToString returns an empty
                // string when SelectedValue is null, so insuType is never null here.
                fm.insuType = Convert.ToString(fm.dblkcbxInsuranceType.SelectedValue);
                MessageBox.Show(fm.insuType);
            }
            // Disposes the dialog whatever it returned, because a form closed after ShowDialog is
            // not disposed automatically.
            fm.Dispose();
        }

        private void btOutpatRegForm_ex_Click(object sender, EventArgs e)
        {
            // This sample supplies the three parts btnOutpatRegFormShow_Click reads; its insutype 310 has to
            // match a Code in the combo table to be preselected.
            rtbFormInparam.Text = "{\"mdtrtinfo\":{\"psn_no\":\"51000051040000001000569473\",\"coner_name\":\"\",\"tel\":\"\",\"begntime\":\"2022-03-25 12:07:43\",\"ipt_no\":\"20000005\",\"medrcdno\":\"20000005\",\"doc_cred_type\":\"居民身份证\",\"doc_cred_no\":\"110101198001010022\",\"atddr_no\":\"D510106041082\",\"chfpdr_name\":\"王五\",\"adm_diag_dscr\":\"白内障\",\"adm_dept_codg\":\"zhybyk\",\"adm_dept_name\":\"综合眼病一科\",\"adm_bed\":\"410\",\"dscg_maindiag_code\":\"H26.900\",\"dscg_maindiag_name\":\"白内障\",\"main_cond_dscr\":\"\",\"operationInfo\":[],\"fpsc_no\":\"\",\"matn_type\":\"\",\"birctrl_type\":\"\",\"latechb_flag\":\"\",\"geso_val\":\"\",\"fetts\":\"\",\"fetus_cnt\":\"\",\"pret_flag\":\"\",\"birctrl_matn_date\":\"\",\"expContent\":\"\"},\"diseinfo\":[{\"psn_no\":\"51000051040000001000569473\",\"diag_type\":\"2\",\"maindiag_flag\":1,\"diag_srt_no\":1,\"diag_code\":\"H26.900\",\"diag_name\":\"白内障\",\"adm_cond\":\"无\",\"diag_dept\":\"zhybyk\",\"dise_dor_no\":\"D510106041082\",\"dise_dor_name\":\"王五\",\"diag_time\":\"2022-04-25 15:54:33\"}],\"selectedInsuInfo\":{\"insuplc_admdvs\":\"510106\",\"psn_insu_date\":\"2012-11-01\",\"cvlserv_flag\":\"0\",\"balc\":\"200.75\",\"emp_name\":\"测试医疗有限公司\",\"psn_type\":\"11\",\"psn_insu_stas\":\"1\",\"insutype\":\"310\",\"paus_insu_date\":\"\"}}";
            // Reformats the sample as indented JSON; btnOutpatRegFormShow_Click parses the box
            // again, so either form of the text works there.
            JObject jo = JObject.Parse(rtbFormInparam.Text);
            this.rtbFormInparam.Text = jo.ToString();
        }

    }
}
