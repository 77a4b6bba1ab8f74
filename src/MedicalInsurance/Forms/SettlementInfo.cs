/*
 * Shows a settlement reply in a dialog. result.setlinfo becomes a Field/Value/Name table, one row
 * per field with its _name companion beside it, and result.setldetail is bound to a second grid.
 * If the business reply fails or any step throws, both grids stay unbound and the message goes to
 * the red label.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MedicalInsurance.FormSetter;
using MedicalInsurance.Helper;
using Newtonsoft.Json.Linq;

namespace MedicalInsurance.Forms
{
    /// <summary>
    /// 结算信息：显示编码转换后的结算信息（setlinfo）和基金分项（setldetail）
    /// </summary>
    public partial class SettlementInfo : Form
    {
        public SettlementInfo(JObject reply)
        {
            InitializeComponent();
            try
            {
                string err;
                if (JsonHelper.parseBusinessJson(reply, out err) != 0)
                {
                    lblMessage.Text = err;
                    return;
                }

                DataTable dtInfo = new DataTable();
                dtInfo.Columns.Add("Field", typeof(string));
                dtInfo.Columns.Add("Value", typeof(string));
                dtInfo.Columns.Add("Name", typeof(string));
                JObject setlinfo = reply.SelectToken("result.setlinfo") as JObject;
                if (setlinfo != null)
                {
                    foreach (JProperty p in setlinfo.Properties())
                    {
                        // <字段>_name 显示在所属字段旁边
                        if (p.Name.EndsWith("_name") && setlinfo[p.Name.Substring(0, p.Name.Length - 5)] != null)
                            continue;
                        // Example: given insutype and insutype_name, the insutype_name property is
                        // skipped because insutype exists, and insutype gives the row (insutype,
                        // its code, its name). A _name field whose base field is absent is kept as
                        // its own row.
                        dtInfo.Rows.Add(p.Name, ComboxSetter.tokenText(p.Value), ComboxSetter.tokenText(setlinfo[p.Name + "_name"]));
                    }
                }
                dgvSetlInfo.DataSource = dtInfo;
                dgvSetlDetail.DataSource = ComboxSetter.toDataTable(reply.SelectToken("result.setldetail"));
            }
            catch (Exception ex)
            {
                lblMessage.Text = "SettlementInfo:" + ex.Message;
            }
        }
    }
}
