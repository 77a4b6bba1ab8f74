/*
 * Shows a business reply in a dialog: a one-line summary of the person from result.baseinfo, and a
 * grid of the result.insuinfo rows, which the caller reads through the public grid. If the
 * business result is not zero, or any step throws, construction ends with only the message in the
 * label and nothing bound to the grid.
 */
using System;
using System.Windows.Forms;
using MedicalInsurance.FormSetter;
using MedicalInsurance.Helper;
using Newtonsoft.Json.Linq;

namespace MedicalInsurance.Forms
{
    /// <summary>
    /// 患者参保信息：显示基本信息，列出参保信息（insuinfo）供选择
    /// </summary>
    public partial class PatientInsuInfo : Form
    {
        public PatientInsuInfo(JObject reply)
        {
            InitializeComponent();
            try
            {
                string err;
                if (JsonHelper.parseBusinessJson(reply, out err) != 0)
                {
                    lblBaseInfo.Text = err;
                    return;
                }

                JObject baseinfo = reply.SelectToken("result.baseinfo") as JObject;
                if (baseinfo != null)
                {
                    lblBaseInfo.Text = "姓名：" + text(baseinfo, "psn_name") + "  性别：" + text(baseinfo, "gend")
                        + "  出生日期：" + text(baseinfo, "brdy") + "  证件号码：" + text(baseinfo, "certno")
                        + "  人员编号：" + text(baseinfo, "psn_no");
                }
                dgvInsuInfo.DataSource = ComboxSetter.toDataTable(reply.SelectToken("result.insuinfo"));
            }
            catch (Exception ex)
            {
                lblBaseInfo.Text = "PatientInsuInfo:" + ex.Message;
            }
        }

        // 有 <字段>_name 时显示名称，否则显示代码
        private static string text(JObject jo, string field)
        {
            // This prefers the readable name. For gend it first reads gend_name, and falls back to
            // the raw gend code only when the name text is empty.
            string name = ComboxSetter.tokenText(jo[field + "_name"]).ToString();
            return name != "" ? name : ComboxSetter.tokenText(jo[field]).ToString();
        }
    }
}
