/*
 * Records and cancels clearing applications with the medical insurance center, and loads the
 * hospital's own settlement history into a grid. Each center operation follows the same order:
 * sign in, call the center service, and only on success write or update a row in the local
 * clearing table through service code 09010067. The ApplyID and ClearYearMonth stored by the
 * other-place clearing are what the two cancel methods later read back from the selected
 * dgvClearingData row. Cancelling never deletes the record; it sets ValidFlag to -1, which the
 * history query can then filter on.
 */
using MedicalInsurance.Business;
using MedicalInsurance.Common;
using MedicalInsurance.FormSetter;
using MedicalInsurance.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Windows.Forms;

namespace MedicalInsurance.Forms
{
    public partial class Clearing : Form
    {

        /// <summary>
        /// Submits the other-place clearing for the selected dgvClearingSum row and then inserts a
        /// local clearing record. Returns 0 on success, or -1 with error set by whichever response
        /// parser rejected the reply.
        /// </summary>
        private int OthPlcClearing_Single(out string error)
        {
            // patientAreaCode is a shared global; a blank box leaves it at whatever value it held
            // before.
            if (this.tbInsuPlc.Text != "")
                GlobalVariables.patientAreaCode = this.tbInsuPlc.Text;

            error = "";
            DataTable dt = (DataTable)dgvClearingSum.DataSource;
            int index = currentTableRowIndex(dgvClearingSum);

            dynamic input = new JObject();
            input.clr_type = dt.Rows[index]["clr_type"].ToString();
            input.mon_setl_cnt = dt.Rows[index]["psntime"].ToString();
            // The pay amount is fund plus account pay, e.g. 1200.50 + 300.00 gives 1500.50. A cell
            // that is not a valid number throws FormatException here, and this method does not
            // catch it.
            input.optins_pay_sumamt = Convert.ToDecimal(dt.Rows[index]["fund_appy_sum"].ToString()) + Convert.ToDecimal(dt.Rows[index]["acct_pay"].ToString());
            input.medfee_sumamt = dt.Rows[index]["medfee_sumamt"].ToString();
            input.begndate = dpST_2.Value.ToString("yyyy-MM-dd");
            input.enddate = dpED_2.Value.ToString("yyyy-MM-dd");
            JObject requestJson = new JObject();
            requestJson.Add("data", input);

            CenterBusiness cb = new CenterBusiness();
            // Signs in before each center call; signResult is not read afterwards.
            cb.SignIn(out JObject signResult);

            InvokeHelper ih = new InvokeHelper();
            JObject jsonResult = ih.invokeCenterService("S3203", requestJson.ToString());

            // The local record is written only after the center accepts the request, so a rejected
            // clearing leaves no local row.
            if (JsonHelper.parseCenterReturnJson(jsonResult, out error) != 0)
            {
                return -1;
            }

            JObject requestParamsJson = new JObject();
            requestParamsJson.Add("HospitalDr", GlobalVariables.hospitalDr);
            requestParamsJson.Add("InterfaceDr", GlobalVariables.interfaceDr);
            // The center's event id becomes ApplyID; the cancel methods send it back as
            // clr_appy_evt_id.
            requestParamsJson.Add("ApplyID", JsonHelper.getJsonValue(jsonResult, "output.result.mon_setl_eid"));
            requestParamsJson.Add("OccurTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            requestParamsJson.Add("ClrWay", dt.Rows[index]["clr_way"].ToString());
            requestParamsJson.Add("ClrType", dt.Rows[index]["clr_type"].ToString());
            // Stored so CancelOthPlcClearing_Single can send it as data_ym.
            requestParamsJson.Add("ClearYearMonth", JsonHelper.getJsonValue(jsonResult, "output.result.data_ym"));
            requestParamsJson.Add("PersonTime", dt.Rows[index]["psntime"].ToString());
            // Both Sumamt and MedAcceptSumamt take their value from the med_sumfee column.
            requestParamsJson.Add("Sumamt", dt.Rows[index]["med_sumfee"].ToString());
            requestParamsJson.Add("MedAcceptSumamt", dt.Rows[index]["med_sumfee"].ToString());
            requestParamsJson.Add("FundPay", dt.Rows[index]["fund_appy_sum"].ToString());
            requestParamsJson.Add("CashPay", dt.Rows[index]["cash_payamt"].ToString());
            requestParamsJson.Add("AccountPay", dt.Rows[index]["acct_pay"].ToString());
            // The center gets bare dates, while the local record stores full-day bounds from
            // 00:00:00 on the start date to 23:59:59 on the end date.
            requestParamsJson.Add("Begndate", dpST_2.Value.ToString("yyyy-MM-dd 00:00:00"));
            requestParamsJson.Add("Enddate", dpED_2.Value.ToString("yyyy-MM-dd 23:59:59"));
            // ValidFlag 1 marks an active clearing; the cancel methods later change it to -1.
            requestParamsJson.Add("OthPlcFlag", 1);
            requestParamsJson.Add("ValidFlag", 1);
            requestParamsJson.Add("Operator", "0");
            JArray js = new JArray();
            js.Add(requestParamsJson);

            JObject jo = new JObject();
            jo.Add("params", js);
            jo.Add("updateUserID", "0");
            jo.Add("HospitalDr", GlobalVariables.hospitalDr);
            jo.Add("InterfaceDr", GlobalVariables.interfaceDr);
            jo.Add("code", "09010067");

            JObject recordResult = ih.invokeInsuService(jo.ToString(), "插入清算记录");

            if (JsonHelper.parseBusinessJson(recordResult, out error) != 0)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Cancels the clearing in the selected dgvClearingData row with center service 3204 and
        /// marks its local record invalid. It returns the same 0 / -1 codes as the submit method.
        /// </summary>
        private int CancelClearing_Single(out string error)
        {
            error = "";
            DataTable dt = (DataTable)dgvClearingData.DataSource;

            int index = currentTableRowIndex(dgvClearingData);
            dynamic input = new JObject();

            input.clr_appy_evt_id = dt.Rows[index]["ApplyID"].ToString();

            JObject requestJson = new JObject();
            requestJson.Add("data", input);

            CenterBusiness cb = new CenterBusiness();
            cb.SignIn(out JObject signResult);

            InvokeHelper ih = new InvokeHelper();
            JObject jsonResult = ih.invokeCenterService("3204", requestJson.ToString());

            if (JsonHelper.parseCenterReturnJson(jsonResult, out error) != 0)
            {
                return -1;
            }

            // Matches the local record by ApplyID and ClrType, and sets ValidFlag to -1 instead of
            // deleting the row.
            JObject requestParamsJson = new JObject
            {
                { "HospitalDr", GlobalVariables.hospitalDr },
                { "InterfaceDr", GlobalVariables.interfaceDr },
                { "ApplyID", dt.Rows[index]["ApplyID"].ToString() },
                { "ClrType", dt.Rows[index]["ClrType"].ToString() },
                { "ValidFlag", -1 },
                { "updateUserID", "0" }
            };
            JArray js = new JArray();
            js.Add(requestParamsJson);

            JObject jo = new JObject
            {
                { "params", js },
                { "updateUserID", "0" },
                { "HospitalDr", GlobalVariables.hospitalDr },
                { "InterfaceDr", GlobalVariables.interfaceDr },
                { "code", "09010067" }
            };

            JObject recordResult = ih.invokeInsuService(jo.ToString(), "更新清算记录");

            if (JsonHelper.parseBusinessJson(recordResult, out error) != 0)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Works like CancelClearing_Single, but for other-place clearing: it calls S3204 and also
        /// sends the stored ClearYearMonth as data_ym.
        /// </summary>
        private int CancelOthPlcClearing_Single(out string error)
        {
            error = "";
            DataTable dt = (DataTable)dgvClearingData.DataSource;

            int index = currentTableRowIndex(dgvClearingData);
            dynamic input = new JObject();

            input.clr_appy_evt_id = dt.Rows[index]["ApplyID"].ToString();
            input.data_ym = dt.Rows[index]["ClearYearMonth"].ToString();

            JObject requestJson = new JObject();
            requestJson.Add("data", input);

            CenterBusiness cb = new CenterBusiness();
            cb.SignIn(out JObject signResult);

            InvokeHelper ih = new InvokeHelper();
            JObject jsonResult = ih.invokeCenterService("S3204", requestJson.ToString());

            if (JsonHelper.parseCenterReturnJson(jsonResult, out error) != 0)
            {
                return -1;
            }

            JObject requestParamsJson = new JObject
            {
                { "HospitalDr", GlobalVariables.hospitalDr },
                { "InterfaceDr", GlobalVariables.interfaceDr },
                { "ApplyID", dt.Rows[index]["ApplyID"].ToString() },
                { "ClrType", dt.Rows[index]["ClrType"].ToString() },
                { "ValidFlag", -1 },
                { "updateUserID", "0" }
            };
            JArray js = new JArray();
            js.Add(requestParamsJson);

            JObject jo = new JObject
            {
                { "params", js },
                { "updateUserID", "0" },
                { "HospitalDr", GlobalVariables.hospitalDr },
                { "InterfaceDr", GlobalVariables.interfaceDr },
                { "code", "09010067" }
            };

            JObject recordResult = ih.invokeInsuService(jo.ToString(), "更新清算记录");

            if (JsonHelper.parseBusinessJson(recordResult, out error) != 0)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b. Null becomes an empty string, so the literal is ''.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills dgvHisSettlRec with settlement rows for the selected interface's hospital within
        /// the date range. The result can be narrowed by validity, by interface and by the grouping
        /// options checked against the selected dgvSettlSummary row. Any exception is caught and
        /// returned as -1 with the method name prefixed to the message.
        /// </summary>
        private int queryHisSettlementInfo(out string error)
        {
            GridViewSetter gvs = new GridViewSetter();
            gvs.SetHeaderTextOfHisSettlRec(dgvHisSettlRec);

            error = "";
            try
            {
                DataTable dtInterface = (DataTable)cbxInterface.DataSource;
                int index = cbxInterface.SelectedIndex;

                var sqlStr = "SELECT SUM(BillType*Sumamt) AS medfee_sumamt,count(*) AS fixmedins_setl_cnt, ";
                sqlStr += " SUM(BillType*AccountPaySumamt) AS acct_pay,SUM(BillType*HealthInsurancePay) AS fund_pay_sumamt ";


                // Despite its name, groupBy collects extra AND filters. Each checked item adds an
                // equality test using the selected summary row's value; e.g. items 0 and 2 checked
                // with Interface_dr 1 and clr_type 11 give " and Interface_Dr ='1' and
                // ClearingType ='11'".
                string groupBy = " ";
                DataTable dt = (DataTable)dgvSettlSummary.DataSource;
                int index1 = currentTableRowIndex(dgvSettlSummary);

                if (cbgGroupSet.GetItemCheckState(0))
                {
                    groupBy += " and  Interface_Dr ='" + EscapeSqlValue(dt.Rows[index1]["Interface_dr"].ToString()) + "'";
                }
                if (cbgGroupSet.GetItemCheckState(1))
                {
                    groupBy += " and  InsuranceType ='" + EscapeSqlValue(dt.Rows[index1]["insutype"].ToString()) + "'";

                }
                if (cbgGroupSet.GetItemCheckState(2))
                {
                    groupBy += " and  ClearingType ='" + EscapeSqlValue(dt.Rows[index1]["clr_type"].ToString()) + "'";

                }
                if (cbgGroupSet.GetItemCheckState(3))
                {
                    groupBy += " and  ClearingOrgan ='" + EscapeSqlValue(dt.Rows[index1]["setl_optins"].ToString()) + "'";
                }
                if (cbgGroupSet.GetItemCheckState(4))
                {
                    sqlStr += ",BillType";
                    groupBy += " and  BillType ='" + EscapeSqlValue(dt.Rows[index1]["BillType"].ToString()) + "'";
                }

                // sqlStr is reassigned here, so the query sent starts from this SELECT.
                sqlStr = "select *  FROM  MedInsu_Tables.Settlement WHERE Hosp_Dr='" + EscapeSqlValue(dtInterface.Rows[index]["HospitalDr"].ToString()) + "'";
                // Both bounds are strict, so rows stamped exactly at either picker's text value
                // are excluded. The literal uses whatever format the pickers display.
                sqlStr += " and OccurTime>'" + EscapeSqlValue(dpST.Text) + "'";
                sqlStr += " and OccurTime<'" + EscapeSqlValue(dpED.Text) + "'";

                // Index 0 applies no validity filter, index 1 keeps active rows (ValidFlag 1), and
                // any other index keeps cancelled rows (-1).
                if (cbxValid.SelectedIndex != 0)
                {
                    if (cbxValid.SelectedIndex == 1)
                    {
                        sqlStr += " and ValidFlag =1";
                    }
                    else
                        sqlStr += " and ValidFlag =-1";
                }

                // When the shared interfaceDr is 1, only the two fixed insured-place codes are
                // kept.
                if (GlobalVariables.interfaceDr == 1)
                {
                    sqlStr += " and (insuplc_admdvs='519900' or insuplc_admdvs='510000')";
                }

                // The grouping filters go last so they are ANDed onto the WHERE clause.
                sqlStr += groupBy;

                JObject sqlJo = new JObject();
                sqlJo.Add("sqlStr", sqlStr);

                JArray sqlJs = new JArray();
                sqlJs.Add(sqlJo);

                JObject jo = new JObject();
                jo.Add("params", sqlJs);
                jo.Add("code", "09010059");

                InvokeHelper ih = new InvokeHelper();
                JObject jyResult = ih.invokeInsuService(jo.ToString(), "查询结算信息");

                JArray dtResultArray = JArray.Parse(JsonHelper.getJsonValue(jyResult, "result.data"));
                // If result.data is missing or is not a JSON array, parsing throws, and the catch
                // below reports the error.
                DataTable dtResult = JsonConvert.DeserializeObject<DataTable>(JsonHelper.getJsonValue(jyResult, "result.data"));
                dgvHisSettlRec.DataSource = dtResult;
            }
            catch (Exception ee)
            {
                error = "queryHisSettlementInfo:" + ee.Message;
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Refreshes the history grid and then runs the detail check. The check still runs when the
        /// refresh fails, and each failure gets its own message box.
        /// </summary>
        private void tsmCheckDetail_Single_Click(object sender, EventArgs e)
        {
            string error;
            if (queryHisSettlementInfo(out error) != 0)
            {
                MessageBox.Show(error);
            }
            if (CheckDetail_Single(out error) != 0)
            {
                MessageBox.Show(error);
            }
        }

        /// <summary>
        /// Only reloads the settlement history, and shows the error if the query fails.
        /// </summary>
        private void tsmHisRecord_Click(object sender, EventArgs e)
        {
            string error;
            if (queryHisSettlementInfo(out error) != 0)
            {
                MessageBox.Show(error);
            }
        }
    }
}
