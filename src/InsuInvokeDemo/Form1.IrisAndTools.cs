/*
 * Event handlers for a demo form that put sample JSON requests into rich text boxes, send the JSON
 * in those boxes to insurance services through InvokeHelper, and open related dialogs. Each
 * example handler writes a fixed request into an input box. Most of them then parse it with
 * JObject and write it back indented. The matching action handler parses that same box, so the
 * user must run the example first or type valid JSON. Business calls read rtbInparam_Business and
 * write to rtbOutparam_Business. The form handlers use rtbFormInparam, and the registration
 * handler also writes its reply to rtbFormOutparam.
 */
using MedicalInsurance.Forms;
using MedicalInsurance.Helper;
using Newtonsoft.Json.Linq;
using PTControl.ClassLibrary;
using Sunny.UI;
using System;
using System.Data;
using System.IO.Compression;
using System.Management;
using System.Windows.Forms;

namespace InsuInvokeDemo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fills the business input with a sample request for btTradeLog_Business_Click,
        /// round-tripped through JObject so that it shows indented.
        /// </summary>
        private void btTradeLogExample_Business_Click(object sender, EventArgs e)
        {
            rtbInparam_Business.Text = "{\"code\":\"09010021\",\"params\":[{\"in\":{\"infno\":\"2401\",\"msgid\":\"H51010604235202205121515426364\",\"mdtrtarea_admvs\":\"510106\",\"insuplc_admdvs\":\"510106\",\"recer_sys_code\":\"SY\",\"dev_no\":\"74:27:EA:52:AB:F7\",\"dev_safe_info\":\"\",\"cainfo\":\"\",\"signtype\":\"sm3\",\"infver\":\"v1.0\",\"opter_type\":\"3\",\"opter\":\"200006\",\"opter_name\":\"张伟\",\"inf_time\":\"2022-05-12 15:15:42\",\"fixmedins_code\":\"H51010604235\",\"fixmedins_name\":\"示例眼科医院股份有限公司\",\"sign_no\":\"510100CD000007899082\",\"input\":{\"mdtrtinfo\":{\"psn_no\":\"51000051040000001000569473\",\"insutype\":\"310\",\"coner_name\":\"\",\"tel\":\"\",\"begntime\":\"2022-03-25 12:07:43\",\"mdtrt_cert_type\":\"03\",\"mdtrt_cert_no\":\"AK1673755\",\"med_type\":\"21\",\"ipt_no\":\"20000005\",\"medrcdno\":\"20000005\",\"atddr_no\":\"D510106041082\",\"chfpdr_name\":\"刘芳\",\"adm_diag_dscr\":\"白内障\",\"adm_dept_codg\":\"zhybyk\",\"adm_dept_name\":\"综合眼病一科\",\"adm_bed\":\"410\",\"dscg_maindiag_code\":\"H26.900\",\"dscg_maindiag_name\":\"白内障\",\"main_cond_dscr\":\"\",\"dise_codg\":null,\"dise_name\":null,\"oprn_oprt_code\":null,\"oprn_oprt_name\":null,\"fpsc_no\":\"\",\"matn_type\":\"\",\"birctrl_type\":\"\",\"latechb_flag\":\"\",\"geso_val\":\"\",\"fetts\":\"\",\"fetus_cnt\":\"\",\"pret_flag\":\"\",\"birctrl_matn_date\":\"\",\"dise_type_code\":\"\",\"expContent\":{\"card_token\":\"FA41252A79C20D61F9BD83B02EF99FB7\"},\"insuplc_admdvs\":\"510106\",\"mdtrtarea_admvs\":\"510106\"},\"diseinfo\":[{\"psn_no\":\"51000051040000001000569473\",\"diag_type\":\"2\",\"maindiag_flag\":1,\"diag_srt_no\":1,\"diag_code\":\"H26.900\",\"diag_name\":\"白内障\",\"adm_cond\":\"无\",\"diag_dept\":\"zhybyk\",\"dise_dor_no\":\"D510106041082\",\"dise_dor_name\":\"刘芳\",\"diag_time\":\"2022-04-25 15:54:33\"}]}},\"out\":{\"output\":{\"result\":{\"mdtrt_id\":\"510100CD000107495217\",\"exp_content\":null}},\"infcode\":0,\"warn_msg\":null,\"cainfo\":null,\"err_msg\":\"success\",\"refmsg_time\":\"20220512151436427\",\"signtype\":null,\"respond_time\":\"20220512151436976\",\"inf_refmsgid\":\"510000202205121514360429873205\"}}]}";
            JObject jObject = JObject.Parse(rtbInparam_Business.Text);//入参格式化
            rtbInparam_Business.Text = jObject.ToString();
        }

        private void btTradeLog_Business_Click(object sender, EventArgs e)
        {


            // Parsing comes first, so empty or malformed text throws before any service call is
            // made, and the re-serialized JSON is sent rather than the raw box text.
            JObject jObject = JObject.Parse(rtbInparam_Business.Text);//入参格式化
            InvokeHelper invokeHelper = new InvokeHelper();         
            // "写入日志" is passed to invokeIrisService as the operation label, and the JObject it
            // returns is shown in the output box.
            JObject richTextboxoutparam = invokeHelper.invokeIrisService(jObject.ToString(), "写入日志");
            rtbOutparam_Business.Text = richTextboxoutparam.ToString();
        }

        /// <summary>
        /// Gets registration info for the JSON in rtbFormInparam, shows the raw reply, then opens
        /// OutpatientRegistration with its lookups preset from the reply's data.InsuType and
        /// data.MedicalType codes.
        /// </summary>
        private void btnRegInfoShow_Click(object sender, EventArgs e)
        {

            JObject jObject = JObject.Parse(rtbFormInparam.Text);//入参格式化


            InvokeHelper invokeHelper = new InvokeHelper();

           JObject outObject = invokeHelper.invokeInsuService(jObject.ToString(), "获取登记信息");
            rtbFormOutparam.Text = outObject.ToString();

            // 登记信息回显
            OutpatientRegistration reg = new OutpatientRegistration();
            // The cast expects the combo to be bound to a DataTable with Code and Name columns as
            // soon as the dialog is constructed, before it is shown.
            DataTable dt = (DataTable)reg.dblkcbxInsuranceType.DataSource;
            // This only preselects the returned type, the last matching row if codes repeat;
            // after OK the type chosen in the dialog is taken.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Codes are compared as exact strings, so a code that differs in padding or case
                // matches nothing and the combo keeps its default text.
                if (dt.Rows[i]["Code"].ToString() == JsonHelper.getJsonValue(outObject, "data.InsuType"))
                {
                    reg.dblkcbxInsuranceType.Text= dt.Rows[i]["Name"].ToString();
                }
            }
            // The same lookup for medical type. A match also locks the combo and copies the code
            // and name into med_type and med_type_name, so the returned medical type cannot be
            // changed in the dialog.
            dt = (DataTable)reg.dblkcbxMedicalType.DataSource;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["Code"].ToString() == JsonHelper.getJsonValue(outObject, "data.MedicalType"))
                {
                    reg.dblkcbxMedicalType.Text = dt.Rows[i]["Name"].ToString();
                    reg.dblkcbxMedicalType.Enabled = false;
                    reg.med_type= JsonHelper.getJsonValue(outObject, "data.MedicalType");
                    reg.med_type_name = dt.Rows[i]["Name"].ToString();
                }
            }

            // The dialog is modal, and the selection is read back only when it closes with OK.
            if (reg.ShowDialog() == DialogResult.OK)
            {
                // The insurance type the user left chosen in the dialog.
                reg.insuType = Convert.ToString(reg.dblkcbxInsuranceType.SelectedValue);
                // Shows the code taken from SelectedValue, not the displayed name.
                MessageBox.Show(reg.insuType);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            reg.Dispose();




        }

        /// <summary>
        /// Fills the form input with a sample registration-info request for btnRegInfoShow_Click
        /// and reformats it.
        /// </summary>
        private void btRegInfo_ex_Click(object sender, EventArgs e)
        {
            rtbFormInparam.Text = "{\"code\":\"09010050\",\"params\":[{\"HospitalDr\":55,\"InterfaceDr\":5,\"MdtrtID\":\"510100CD000111356848\",\"Type\":1,\"AdmID\":\"207324\"}]}";

            JObject jObject = JObject.Parse(rtbFormInparam.Text);//入参格式化

            rtbFormInparam.Text = jObject.ToString();
        }

        /// <summary>
        /// Builds SettlementChecklist from the request's insuAdmObj member when there is one, and
        /// otherwise with the parameterless constructor. The dialog result is not used.
        /// </summary>
        private void btnSetlChecklistShow_Click(object sender, EventArgs e)
        {
            JObject jObject = JObject.Parse(rtbFormInparam.Text);//入参格式化

            SettlementChecklist s;
            if (JsonHelper.getJsonValue(jObject, "insuAdmObj") != "")
            {
                // insuAdmObj is read as text and parsed again, so it must hold a JSON object, or
                // JObject.Parse throws.
                JObject insuAdmObj = JObject.Parse(JsonHelper.getJsonValue(jObject, "insuAdmObj"));

                s = new SettlementChecklist(insuAdmObj);
            }
            else
            {
                s = new SettlementChecklist();

            }

            if (s.ShowDialog() == DialogResult.OK)
            {

            }
            s.Dispose();
        }

        private void btnHandleExceptionShow_Click(object sender, EventArgs e)
        {
            // Opened modally and then disposed, because ShowDialog leaves disposal to the caller.
            HandleException h = new HandleException();

            if (h.ShowDialog() == DialogResult.OK)
            {

            }
            h.Dispose();
        }

        private void btnClearingShow_Click(object sender, EventArgs e)
        {
            // Same modal show-then-dispose pattern as the other dialog buttons.
            Clearing c = new Clearing();
            if (c.ShowDialog() == DialogResult.OK)
            {

            }
            c.Dispose();
        }

        private void btSetlChecklist_ex_Click(object sender, EventArgs e)
        {
            // This sample's insuAdmObj section is the part that btnSetlChecklistShow_Click hands
            // to SettlementChecklist.
            rtbFormInparam.Text = "{\"params\":[{}],\"hospID\":\"55\",\"businessType\":\"Print\",\"session\":[{\"userID\":\"808\",\"userCode\":\"020025\",\"userName\":\"陈静\",\"locID\":\"382\",\"locDesc\":\"住院收费处\",\"groupID\":\"358\",\"groupDesc\":\"住院结算\",\"hospID\":\"55\",\"hospCode\":\"H02\",\"hospDesc\":\"示例眼科医院\",\"langID\":\"1\",\"langDesc\":\"简体中文\",\"changeFlag\":\"N\",\"changeDesc\":\"\",\"lastLoginDate\":\"2022-05-28\",\"lastLoginTime\":\"11:51:36\",\"directorAuth\":\"N\",\"defaultMenuType\":\"1\",\"titleDesc\":\"\",\"userYBCode\":\"\",\"hospYBCode\":\"\",\"path\":\"/03060007\",\"sessionID\":\"zCbJwSQ1CK\",\"language\":\"CN\",\"messageTime\":1}],\"insuAdmObj\":{\"admID\":\"213036\",\"mdtrt_id\":\"510100CD000116432312\",\"interfaceDr\":\"5\",\"status\":\"D\",\"psn_no\":\"51000051010000000023814531\",\"mdtrtarea_admvs\":\"510106\",\"insuplc_admdvs\":\"510182\",\"psn_name\":\"赵强\",\"setl_id\":\"510100CD000079100793\"},\"interfaceinfo\":{\"HospitalNO\":\"H51010604235\",\"DLLName\":\"ChengDuMedInsu2.dll\",\"CenterURL\":\"http://10.109.103.61:8080/mss/web/api/fsi/callService\",\"AreaCode\":\"510106\",\"HospitalDr\":\"55\",\"HospitalName\":\"示例眼科医院互联网医院\",\"InterfaceID\":\"B\",\"ID\":\"5\",\"operatorNO\":\"0\",\"operatorName\":\"管理员\"}}";

            JObject jObject = JObject.Parse(rtbFormInparam.Text);//入参格式化

            rtbFormInparam.Text = jObject.ToString();
        }

        private void btnUnzip_Click(object sender, EventArgs e)
        {
            // An empty box falls back to a fixed default archive path.
            if (rtbFormInparam.Text == "")
                rtbFormInparam.Text = @"C:\ProgramData\cybevikNT\prBrowser\bin\service\plugins\INSUNew\DownLoad\FSI0001082774.ZIP";

            string ZIPPath = rtbFormInparam.Text;//下载存放路径
            string fileName = "1111";//解压文件名

            // Environment.CurrentDirectory is the process's working directory, which need not be
            // the executable's folder.
            string OUTPath = Environment.CurrentDirectory + @"\Download\" + fileName;//解压存放路
            // Strips the last four characters, so "...\FSI0001082774.ZIP" becomes
            // "...\FSI0001082774". A path shorter than four characters throws
            // ArgumentOutOfRangeException.
            string XMLPath = ZIPPath.Substring(0, ZIPPath.Length - 4);//解压后文件全路径
            //解压文件
            if (System.IO.File.Exists(XMLPath))
            {
                System.IO.File.Delete(XMLPath);
            }
            // ExtractToDirectory does not overwrite, so the files of an earlier extraction are
            // removed first.
            if (System.IO.Directory.Exists(OUTPath))
            {
                System.IO.Directory.Delete(OUTPath, true);
            }
            // After the delete this check normally passes. CreateDirectory also creates a missing
            // Download parent folder.
            if (!System.IO.Directory.Exists(OUTPath))
            {
                System.IO.Directory.CreateDirectory(OUTPath);
            }
            // A missing or invalid archive throws here, and nothing in this handler catches it.
            ZipFile.ExtractToDirectory(ZIPPath, OUTPath);//解压文件
        }

        /// <summary>
        /// Empty handler: clicking it does nothing.
        /// </summary>
        private void uiButton11_Click(object sender, EventArgs e)
        {
        }

        private void btDirectConnectExample_Business_Click(object sender, EventArgs e)
        {
            // Unlike the other examples, this sample is not reformatted and stays on one line.
            rtbInparam_Business.Text= "{\"params\":[{\"data\":{\"psn_no\":\"44010000001064814299\",\"psn_cert_type\":\"01\",\"certno\":\"110101199001011234\",\"begndate\":\"2022-10-17\",\"enddate\":\"2022-10-19\"}}],\"businessType\":\"P1\",\"funNO\":\"5173\",\"hospID\":\"55\",\"session\":[{\"userID\":\"135\",\"userCode\":\"admin\",\"userName\":\"系统管理员\",\"locID\":1,\"locDesc\":\"云医保平台\",\"groupID\":\"1\",\"groupDesc\":\"管理员\",\"hospID\":\"6\",\"hospCode\":\"H23\",\"hospDesc\":\"示例眼科二院\",\"langID\":1,\"langDesc\":\"简体中文\",\"changeFlag\":\"Y\",\"changeDesc\":\"存在多个登录角色\",\"defaultMenuType\":\"2\",\"mainInterface\":\"38\",\"path\":\"/01010000/01010002\",\"sessionID\":\"1gFe6LXnDi\",\"language\":\"CN\",\"messageTime\":1}],\"interfaceDr\":\"5\",\"insuplc_admdvs\":\"510106\"}";
        }

        /// <summary>
        /// Empty handler: clicking it does nothing.
        /// </summary>
        private void uiButton2_Click(object sender, EventArgs e)
        {
        }
        //平台直连组件调用
        private void btDirectConnect_Business_Click(object sender, EventArgs e)
        {
            // Only empty input is rejected. This handler never parses the text, so malformed JSON
            // reaches the component unchanged.
            if (rtbInparam_Business.Text == "")
            {
                MessageBox.Show("请输入入参，如不了解入参格式可点击读卡示例按钮！");
                return;
            }
            //调用平台直连组件
            InvokeHelper invokeHelper = new InvokeHelper();
            // The component name comes first and the raw input text second, and the returned
            // JObject is shown in the output box.
            JObject jObject = invokeHelper.invokeShellDLL("PlatformDirectConnect", rtbInparam_Business.Text);
            rtbOutparam_Business.Text = jObject.ToString();
        }

        /// <summary>
        /// Designer-created components are disposed only on an explicit dispose, before the base
        /// Form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
