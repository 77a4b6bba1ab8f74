/*
 * Two checks, each built from the current row of one grid, sign in, send one request to a center
 * service, and read the reply. Each returns 0 on success or -1 with a message in error.
 * Check_Single sends the summary row's totals plus the dpST/dpED date range as a single "data"
 * object under "3201". OthPlcCheck_Single sends one detail row as a one-element "data" array under
 * "S3501". Both use currentTableRowIndex to map the grid row to its table row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sunny.UI;
using MedicalInsurance.Business;
using MedicalInsurance.Common;
using MedicalInsurance.Helper;
using Newtonsoft.Json.Linq;

namespace MedicalInsurance.Forms
{
    public partial class Clearing : Form
    {
        /// <summary>
        /// Succeeds only if the reply passes parseCenterReturnJson and output.stmtinfo.stmt_rslt is
        /// exactly "0".
        /// </summary>
        private int Check_Single(out string error)
        {
            error = "";

            // Assumes the grid is bound to a DataTable and has a current row; the table row is
            // found from the grid's row, so a sorted grid still gives the row shown.
            DataTable dtCheck = (DataTable)dgvSettlSummary.DataSource;
            int index = currentTableRowIndex(dgvSettlSummary);

            dynamic input = new JObject();
            input.insutype = dtCheck.Rows[index]["insutype"].ToString();
            input.clr_type = dtCheck.Rows[index]["clr_type"].ToString();
            input.setl_optins = dtCheck.Rows[index]["setl_optins"].ToString();
            input.medfee_sumamt = dtCheck.Rows[index]["medfee_sumamt"].ToString();
            input.fund_pay_sumamt = dtCheck.Rows[index]["fund_pay_sumamt"].ToString();
            input.acct_pay = dtCheck.Rows[index]["acct_pay"].ToString();
            input.fixmedins_setl_cnt = dtCheck.Rows[index]["fixmedins_setl_cnt"].ToString();
            // The statement period comes from the date pickers, not from the row.
            input.stmt_begndate = dpST.Value.ToString("yyyy-MM-dd HH:mm:ss");
            input.stmt_enddate = dpED.Value.ToString("yyyy-MM-dd HH:mm:ss");
            JObject op = new JObject();
            op.Add("data", input);

            CenterBusiness objCenter = new CenterBusiness();
            // Sign-in runs before every check; its reply is not used here.
            objCenter.SignIn(out JObject signResult);

            InvokeHelper objInvoke = new InvokeHelper();
            JObject output = objInvoke.invokeCenterService("3201", op.ToString());

            // When this fails, error keeps the message from parseCenterReturnJson, and the
            // statement result is never read.
            if (JsonHelper.parseCenterReturnJson(output, out error) != 0)
            {
                return -1;
            }
            if (JsonHelper.getJsonValue(output, "output.stmtinfo.stmt_rslt") != "0")
            {
                // Overwrites error with the center's own description of the statement result.
                error = JsonHelper.getJsonValue(output, "output.stmtinfo.stmt_rslt_dscr");
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Follows the same sign-in, call and two-stage reply check as Check_Single, but reads
        /// success from the first element of output.result.
        /// </summary>
        private int OthPlcCheck_Single(out string error)
        {
            error = "";

            DataTable dtCheck = (DataTable)dgvOthCheck.DataSource;
            int index = currentTableRowIndex(dgvOthCheck);

            // Sets a global value before the call, and this method never resets it, even when the
            // call fails.
            GlobalVariables.patientAreaCode = dtCheck.Rows[index]["insuplc_admdvs"].ToString();
            // BillType is parsed as an integer and scales both amounts, so their sign follows it.
            // For example, -1 with Sumamt 100.50 gives medfee_sumamt -100.50. Non-integer text
            // throws.
            int figure = int.Parse(dtCheck.Rows[index]["BillType"].ToString());
            dynamic input = new JObject();
            input.psn_no = dtCheck.Rows[index]["PersonnelNO"].ToString();
            input.medfee_sumamt = figure * Convert.ToDecimal(dtCheck.Rows[index]["Sumamt"].ToString());
            // Fund and account payments are added before scaling, so 30 and 20 with figure 1 give
            // 50.
            input.optins_pay_sumamt = figure * (Convert.ToDecimal(dtCheck.Rows[index]["FundPaySumamt"].ToString()) + Convert.ToDecimal(dtCheck.Rows[index]["AccountPaySumamt"].ToString()));
            // Parses SettlementTime text with the current culture, then rewrites it in the compact
            // yyyyMMddHHmmss form. Unparseable text throws.
            input.mdtrt_setl_time = Convert.ToDateTime(dtCheck.Rows[index]["SettlementTime"].ToString()).ToString("yyyyMMddHHmmss");
            input.trns_type = dtCheck.Rows[index]["BillType"].ToString();
            input.mdtrt_id = dtCheck.Rows[index]["MdtrtID"].ToString();
            input.setl_id = dtCheck.Rows[index]["SettlementID"].ToString();
            JArray jsonData = new JArray();
            jsonData.Add(input);
            JObject op = new JObject();
            op.Add("data", jsonData);

            CenterBusiness objCenter = new CenterBusiness();
            objCenter.SignIn(out JObject signResult);

            InvokeHelper objInvoke = new InvokeHelper();
            JObject output = objInvoke.invokeCenterService("S3501", op.ToString());

            if (JsonHelper.parseCenterReturnJson(output, out error) != 0)
            {
                return -1;
            }
            // Only result[0] is checked, which matches the single element sent.
            if (JsonHelper.getJsonValue(output, "output.result[0].succ_flag") != "0")
            {
                error = JsonHelper.getJsonValue(output, "output.result[0].prmmsg");
                return -1;
            }

            return 0;
        }
    }
}
