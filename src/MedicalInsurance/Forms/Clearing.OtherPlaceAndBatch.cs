/*
 * Partial code of the Clearing form that moves date ranges, loads settlement rows from a service
 * query, and runs per-person reconciliation, summary reconciliation and clearing in batches. Each
 * batch handler walks its grid row by row and sets CurrentCell first, so the single-row method it
 * then calls (OthPlcCheck_Single, Check_Single, OthPlcClearing_Single or Clearing_Single) works on
 * that row; the grid's selection is the shared state between them. The query button must run
 * before the per-person batch, because that batch reads the DataTable bound to dgvOthCheck. Each
 * single-row method reports failure with a nonzero return and a message in its out parameter,
 * which the handlers collect into logs or message boxes.
 */
using MedicalInsurance.Helper;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;
using Newtonsoft.Json;
using System.IO.Compression;

namespace MedicalInsurance.Forms
{
    public partial class Clearing : Form
    {
        /// <summary>
        /// 清理资源。
        /// </summary>
        /// <param name="disposing">true 为释放托管资源，False 释放非托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; the base call runs in both
            // cases.
            if (disposing)
                components?.Dispose();
            base.Dispose(disposing);
        }
  

        #region 减一个月
        /// <summary>
        /// 减一个月
        /// </summary>
        private void btnReduceMonth_Click(object sender, EventArgs e)
        {
            dpST_2.Value = dpST_2.Value.AddMonths(-1);
            // The end is derived from the new start: AddDays(1 - Day) goes to the 1st of that
            // month, AddMonths(1) to the 1st of the next, and one minute less gives the month's
            // last minute. For example, a start of 15 March at midnight becomes 15 February, and
            // the end becomes the last day of February at 23:59. The start's time of day carries
            // into the end.
            dpED_2.Value = dpST_2.Value.AddDays(1 - dpST_2.Value.Day).AddMonths(1).AddMinutes(-1);
        }
        #endregion

        #region 查询结算表
        /// <summary>
        /// 查询结算表
        /// </summary>
        private void btnQuerySettl_O_Click(object sender, EventArgs e)
        {
            string sqlStr = "SELECT * ";
            sqlStr += " FROM  MedInsu_Tables.Settlement WHERE Hosp_Dr=55";
            // Single quotes in the picker text are doubled so the text stays inside the SQL string
            // literal.
            sqlStr = sqlStr + " and OccurTime>'" + dpST_O.Text.Replace("'", "''") + "'";
            sqlStr = sqlStr + " and OccurTime<'" + dpED_O.Text.Replace("'", "''") + "'";
            sqlStr += " and interface_dr =1";
            // Rows whose insuplc_admdvs equals either listed code are left out.
            sqlStr += " and (insuplc_admdvs<>'519900' and insuplc_admdvs<>'510000')";
            // The filter is added only when the combo shows text, and it uses SelectedValue rather
            // than the shown text.
            if (cbxClrType_O.Text != "")
            {
                sqlStr = sqlStr + " and ClearingType ='" + Convert.ToString(cbxClrType_O.SelectedValue).Replace("'", "''") + "'";
            }

            // Index 0 adds no validity filter, index 1 keeps ValidFlag 1, and any other index
            // keeps ValidFlag -1.
            if (cbxValid_O.SelectedIndex != 0)
            {
                if (cbxValid_O.SelectedIndex == 1)
                {
                    sqlStr += " and ValidFlag =1";
                }
                else
                    sqlStr += " and ValidFlag =-1";
            }

            // The request is shaped as {"params":[{"sqlStr":...}],"code":...}.
            JObject jo = new JObject();
            jo.Add("sqlStr", sqlStr);
            JArray jarr = new JArray();
            jarr.Add(jo);
            JObject Reqjson = new JObject();
            Reqjson.Add("params", jarr);
            Reqjson.Add("code", "09010059");

            InvokeHelper invokehelper = new InvokeHelper();
            JObject resultjo = invokehelper.invokeInsuService(Reqjson.ToString(), "查询结算信息");
            // The rows are read from result.data in the response, and the new table replaces the
            // grid's data source.
            DataTable dtSettlement = JsonConvert.DeserializeObject<DataTable>(resultjo["result"]["data"].ToString());
            dgvOthCheck.DataSource = dtSettlement;
        }
        #endregion

        #region 对账-单人
        private void tsmOthPlcCheck_Click(object sender, EventArgs e)
        {
            string msg = "";
            // A return of 0 means success; any other value shows the message set by the call.
            if (OthPlcCheck_Single(out msg) != 0)
            {
                MessageBox.Show("对账失败：" + msg);
            }
            else
            {
                MessageBox.Show("对账成功");
            }
        }
        #endregion

        #region 日期加一
        /// <summary>
        /// 日期加一
        /// </summary>
        private void btnAddOneDay_O_Click(object sender, EventArgs e)
        {
            // Both ends move by the same day, so the length of the window stays the same.
            dpST_O.Value = dpST_O.Value.AddDays(1);
            dpED_O.Value = dpED_O.Value.AddDays(1);
        }
        #endregion

        #region 日期减一
        /// <summary>
        /// 日期减一
        /// </summary>
        private void btnReduceOneDay_O_Click(object sender, EventArgs e)
        {
            dpST_O.Value = dpST_O.Value.AddDays(-1);
            dpED_O.Value = dpED_O.Value.AddDays(-1);
        }
        #endregion

        #region 跨省异地对账-批量对账

        /// <summary>
        /// 查找子串在文本中出现的所有位置
        /// </summary>
        /// <param name="inputStr">文本</param>
        /// <param name="findStr">子串</param>
        /// <returns>位置列表</returns>
        private ArrayList getIndexArray(String inputStr, String findStr)
        {
            ArrayList arrRet = new ArrayList();

            int index = 0;
            while (index < inputStr.Length)
            {
                // The search resumes just past the previous match, so matches never overlap; for
                // example, "aaaa" searched for "aa" gives positions 0 and 2.
                int indexOf = inputStr.IndexOf(findStr, index);
                if (indexOf < 0)
                {
                    break;
                }
                arrRet.Add(indexOf);
                index = indexOf + findStr.Length;
            }

            return arrRet;
        }
        /// <summary>
        /// 批量对账
        /// </summary>
        private void btnBatchCheck_O_Click(object sender, EventArgs e)
        {
            // The cast expects the grid to be bound to a DataTable, as the query button does.
            DataTable dataTable = (DataTable)dgvOthCheck.DataSource;
            string msg = "";
            int failQuantity = 0;// 对账失败的结算结果数量
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                dgvOthCheck.CurrentCell = dgvOthCheck.Rows[i].Cells[0];
                // The row used for the message comes from currentTableRowIndex for the selected
                // cell, not from the loop counter.
                int index = currentTableRowIndex(dgvOthCheck);
                // msg is overwritten by each call, so only the current row's failure reason is
                // logged.
                if (OthPlcCheck_Single(out msg) != 0)
                {
                    string strMsg = "【当前人员】：";
                    string msgPatName = strMsg + dataTable.Rows[index]["PatientName"].ToString() + "，结算编号：" + dataTable.Rows[index]["SettlementID"].ToString() + "，清算类别：" + dataTable.Rows[index]["ClearingType"].ToString() + "，就诊类别(1门诊2住院)：" + dataTable.Rows[index]["admType"].ToString();
                    rtbOthCheckResultRecord.AppendText(msgPatName + ";对账失败：" + msg + "\r\n");
                    failQuantity++;
                }
            }

            // The success line is written only when no row failed in this run.
            if (failQuantity == 0)
            {
                rtbOthCheckResultRecord.AppendText("当前所有人员对账成功！\r\n");
            }
            else
            {
                string keyWords = "【当前人员】";
                // The whole box text is searched, so markers from earlier runs, which are appended
                // and never cleared, are highlighted again as well.
                ArrayList idxAr = getIndexArray(rtbOthCheckResultRecord.Text, keyWords);

                for (int i = 0; i < idxAr.Count; i++)
                {
                    int index = (int)idxAr[i];

                    // 选中文本，设置字体颜色
                    rtbOthCheckResultRecord.Select(index, keyWords.Length);
                    rtbOthCheckResultRecord.SelectionColor = System.Drawing.Color.Red;
                    Font oldFont = rtbOthCheckResultRecord.SelectionFont;
                    // The bold style is added to the existing style instead of replacing it.
                    Font newFont = new Font(oldFont, oldFont.Style | FontStyle.Bold);
                    rtbOthCheckResultRecord.SelectionFont = newFont;
                }
            }


        }
        #endregion

        #region 手动生成对账文件
        /// <summary>
        /// 手动生成对账文件
        /// </summary>
        private void tsmHandCheck_Click(object sender, EventArgs e)
        {
            // The log box must hold valid JSON, or Parse throws before any request is sent. The
            // reply of the service call is not used.
            JObject jo = JObject.Parse(rtbCheckDetailLog.Text);

            InvokeHelper invokehelper = new InvokeHelper();
            invokehelper.invokeCenterService("3201", jo.ToString());
        }
        #endregion

        #region 批量对账
        /// <summary>
        /// 批量对账
        /// </summary>
        private void btnBatchCheck_Click(object sender, EventArgs e)
        {
            // Unlike the per-person batch, every row is logged, both successes and failures, and a
            // count is shown at the end.
            DataTable dataTable = (DataTable)dgvSettlSummary.DataSource;
            string msg = "";
            int failQuantity = 0;// 对总账失败的汇总行数量
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                dgvSettlSummary.CurrentCell = dgvSettlSummary.Rows[i].Cells[0];
                int index = currentTableRowIndex(dgvSettlSummary);
                // The row number i + 1 is the 1-based position in the grid.
                string rowDesc = "第" + (i + 1) + "行，险种：" + dataTable.Rows[index]["insutype"].ToString() + "，清算类别：" + dataTable.Rows[index]["clr_type"].ToString() + "，清算机构：" + dataTable.Rows[index]["setl_optins"].ToString();
                if (Check_Single(out msg) != 0)
                {
                    rtbCheckLog.AppendText(rowDesc + "；对总账失败：" + msg + "\r\n");
                    failQuantity++;
                }
                else
                {
                    rtbCheckLog.AppendText(rowDesc + "；对总账成功\r\n");
                }
            }
            MessageBox.Show("批量对总账完成，共" + dataTable.Rows.Count + "行，失败" + failQuantity + "行");
        }
        #endregion

        #region 批量清算
        /// <summary>
        /// 批量清算
        /// </summary>
        private void btnBatchClr_Click(object sender, EventArgs e)
        {
            DataTable dataTable = (DataTable)dgvClearingSum.DataSource;
            string msg = "", failMsg = "";
            int failQuantity = 0;// 清算失败的汇总行数量
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                dgvClearingSum.CurrentCell = dgvClearingSum.Rows[i].Cells[0];
                int index = currentTableRowIndex(dgvClearingSum);
                // The out-of-area clearing path is taken only when interfaceDr is 1 and the
                // out-of-area combo is at index 1; every other case uses Clearing_Single.
                int flag = (Common.GlobalVariables.interfaceDr == 1 && cbOtherPlaceFlag.SelectedIndex == 1) ? OthPlcClearing_Single(out msg) : Clearing_Single(out msg);
                if (flag != 0)
                {
                    // Only failures are gathered, and they are shown together in one message box
                    // after the loop.
                    failMsg += "清算类别：" + dataTable.Rows[index]["clr_type"].ToString() + "，清算方式：" + dataTable.Rows[index]["clr_way"].ToString() + "；清算失败：" + msg + "\r\n";
                    failQuantity++;
                }
            }
            MessageBox.Show("批量清算完成，共" + dataTable.Rows.Count + "行，失败" + failQuantity + "行\r\n" + failMsg);
        }
        #endregion

        #region 清算-菜单
        /// <summary>
        /// The handler leaves e.Cancel unchanged, so the menu opens as usual.
        /// </summary>
        private void cmsClearing_Opening(object sender, CancelEventArgs e)
        {

        }
        #endregion

    }
}
