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

        private int OthPlcClearing_Single(out string error)
        {
            if (this.tbInsuPlc.Text != "")
                GlobalVariables.patientAreaCode = this.tbInsuPlc.Text;

            error = "";
            DataTable dt = (DataTable)dgvClearingSum.DataSource;
            int index = currentTableRowIndex(dgvClearingSum);

            dynamic ydString = new JObject();
            ydString.clr_type = dt.Rows[index]["clr_type"].ToString();
            ydString.mon_setl_cnt = dt.Rows[index]["psntime"].ToString();
            ydString.optins_pay_sumamt = Convert.ToDecimal(dt.Rows[index]["fund_appy_sum"].ToString()) + Convert.ToDecimal(dt.Rows[index]["acct_pay"].ToString());
            ydString.medfee_sumamt = dt.Rows[index]["medfee_sumamt"].ToString();
            ydString.begndate = dpST_2.Value.ToString("yyyy-MM-dd");
            ydString.enddate = dpED_2.Value.ToString("yyyy-MM-dd");
            JObject ds = new JObject();
            ds.Add("data", ydString);

            CenterBusiness cb = new CenterBusiness();
            JObject signResult = new JObject();
            cb.SignIn(out signResult);

            InvokeHelper ih = new InvokeHelper();
            JObject jydResult_1 = ih.invokeCenterService("S3203", ds.ToString());

            if (JsonHelper.parseCenterReturnJson(jydResult_1, out error) != 0)
            {
                return -1;
            }

            JObject jydResult_1_r = new JObject();
            jydResult_1_r.Add("HospitalDr", GlobalVariables.hospitalDr);
            jydResult_1_r.Add("InterfaceDr", GlobalVariables.interfaceDr);
            jydResult_1_r.Add("ApplyID", JsonHelper.getJsonValue(jydResult_1, "output.result.mon_setl_eid"));
            jydResult_1_r.Add("OccurTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            jydResult_1_r.Add("ClrWay", dt.Rows[index]["clr_way"].ToString());
            jydResult_1_r.Add("ClrType", dt.Rows[index]["clr_type"].ToString());
            jydResult_1_r.Add("ClearYearMonth", JsonHelper.getJsonValue(jydResult_1, "output.result.data_ym"));
            jydResult_1_r.Add("PersonTime", dt.Rows[index]["psntime"].ToString());
            jydResult_1_r.Add("Sumamt", dt.Rows[index]["med_sumfee"].ToString());
            jydResult_1_r.Add("MedAcceptSumamt", dt.Rows[index]["med_sumfee"].ToString());
            jydResult_1_r.Add("FundPay", dt.Rows[index]["fund_appy_sum"].ToString());
            jydResult_1_r.Add("CashPay", dt.Rows[index]["cash_payamt"].ToString());
            jydResult_1_r.Add("AccountPay", dt.Rows[index]["acct_pay"].ToString());
            jydResult_1_r.Add("Begndate", dpST_2.Value.ToString("yyyy-MM-dd 00:00:00"));
            jydResult_1_r.Add("Enddate", dpED_2.Value.ToString("yyyy-MM-dd 23:59:59"));
            jydResult_1_r.Add("OthPlcFlag", 1);
            jydResult_1_r.Add("ValidFlag", 1);
            jydResult_1_r.Add("Operator", "0");
            JArray js = new JArray();
            js.Add(jydResult_1_r);

            JObject jo = new JObject();
            jo.Add("params", js);
            jo.Add("updateUserID", "0");
            jo.Add("HospitalDr", GlobalVariables.hospitalDr);
            jo.Add("InterfaceDr", GlobalVariables.interfaceDr);
            jo.Add("code", "09010067");

            ih = new InvokeHelper();

            JObject jy_3 = ih.invokeInsuService(jo.ToString(), "插入清算记录");

            if (JsonHelper.parseBusinessJson(jy_3, out error) != 0)
            {
                return -1;
            }

            return 0;
        }

        private int CancelClearing_Single(out string error)
        {
            error = "";
            DataTable dt = (DataTable)dgvClearingData.DataSource;

            int index = currentTableRowIndex(dgvClearingData);
            dynamic ydString = new JObject();

            ydString.clr_appy_evt_id = dt.Rows[index]["ApplyID"].ToString();

            JObject ds = new JObject();
            ds.Add("data", ydString);

            CenterBusiness cb = new CenterBusiness();
            JObject signResult = new JObject();
            cb.SignIn(out signResult);

            InvokeHelper ih = new InvokeHelper();
            JObject jydResult_1 = ih.invokeCenterService("3204", ds.ToString());

            if (JsonHelper.parseCenterReturnJson(jydResult_1, out error) != 0)
            {
                return -1;
            }

            JObject jydResult_1_r = new JObject
            {
                { "HospitalDr", GlobalVariables.hospitalDr },
                { "InterfaceDr", GlobalVariables.interfaceDr },
                { "ApplyID", dt.Rows[index]["ApplyID"].ToString() },
                { "ClrType", dt.Rows[index]["ClrType"].ToString() },
                { "ValidFlag", -1 },
                { "updateUserID", "0" }
            };
            JArray js = new JArray();
            js.Add(jydResult_1_r);

            JObject jo = new JObject
            {
                { "params", js },
                { "updateUserID", "0" },
                { "HospitalDr", GlobalVariables.hospitalDr },
                { "InterfaceDr", GlobalVariables.interfaceDr },
                { "code", "09010067" }
            };

            ih = new InvokeHelper();

            JObject jy_3 = ih.invokeInsuService(jo.ToString(), "更新清算记录");

            if (JsonHelper.parseBusinessJson(jy_3, out error) != 0)
            {
                return -1;
            }

            return 0;
        }

        private int CancelOthPlcClearing_Single(out string error)
        {
            error = "";
            DataTable dt = (DataTable)dgvClearingData.DataSource;

            int index = currentTableRowIndex(dgvClearingData);
            dynamic ydString = new JObject();

            ydString.clr_appy_evt_id = dt.Rows[index]["ApplyID"].ToString();
            ydString.data_ym = dt.Rows[index]["ClearYearMonth"].ToString();

            JObject ds = new JObject();
            ds.Add("data", ydString);

            CenterBusiness cb = new CenterBusiness();
            JObject signResult = new JObject();
            cb.SignIn(out signResult);

            InvokeHelper ih = new InvokeHelper();
            JObject jydResult_1 = ih.invokeCenterService("S3204", ds.ToString());

            if (JsonHelper.parseCenterReturnJson(jydResult_1, out error) != 0)
            {
                return -1;
            }

            JObject jydResult_1_r = new JObject
            {
                { "HospitalDr", GlobalVariables.hospitalDr },
                { "InterfaceDr", GlobalVariables.interfaceDr },
                { "ApplyID", dt.Rows[index]["ApplyID"].ToString() },
                { "ClrType", dt.Rows[index]["ClrType"].ToString() },
                { "ValidFlag", -1 },
                { "updateUserID", "0" }
            };
            JArray js = new JArray();
            js.Add(jydResult_1_r);

            JObject jo = new JObject
            {
                { "params", js },
                { "updateUserID", "0" },
                { "HospitalDr", GlobalVariables.hospitalDr },
                { "InterfaceDr", GlobalVariables.interfaceDr },
                { "code", "09010067" }
            };

            ih = new InvokeHelper();

            JObject jy_3 = ih.invokeInsuService(jo.ToString(), "更新清算记录");

            if (JsonHelper.parseBusinessJson(jy_3, out error) != 0)
            {
                return -1;
            }

            return 0;
        }

        private static string EscapeSqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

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

                sqlStr = "select *  FROM  MedInsu_Tables.Settlement WHERE Hosp_Dr='" + EscapeSqlValue(dtInterface.Rows[index]["HospitalDr"].ToString()) + "'";
                sqlStr += " and OccurTime>'" + EscapeSqlValue(dpST.Text) + "'";
                sqlStr += " and OccurTime<'" + EscapeSqlValue(dpED.Text) + "'";

                if (cbxValid.SelectedIndex != 0)
                {
                    if (cbxValid.SelectedIndex == 1)
                    {
                        sqlStr += " and ValidFlag =1";
                    }
                    else
                        sqlStr += " and ValidFlag =-1";
                }

                if (GlobalVariables.interfaceDr == 1)
                {
                    sqlStr += " and (insuplc_admdvs='519900' or insuplc_admdvs='510000')";
                }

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
                DataTable dtResult = (DataTable)JsonConvert.DeserializeObject(JsonHelper.getJsonValue(jyResult, "result.data"), typeof(DataTable));
                dgvHisSettlRec.DataSource = dtResult;
            }
            catch (Exception ee)
            {
                error = "queryHisSettlementInfo:" + ee.Message;
                return -1;
            }
            return 0;
        }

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
