/*
 * Sends a clearing application to the center service under code 3203. The request is built from
 * the row selected in the clearing summary grid and the dates in dpST_2 and dpED_2. If the center
 * accepts it, the same row is stored through the insurance service under code 09010067, together
 * with the application event id the center returned. Returns 0 only when both calls succeed;
 * otherwise it returns -1, with error holding the text produced by the reply parser.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MedicalInsurance.Business;
using MedicalInsurance.Common;
using MedicalInsurance.Helper;
using System.Data.SqlClient;
using Sunny.UI;
using Newtonsoft.Json.Linq;

namespace MedicalInsurance.Forms
{
    public partial class Clearing: System.Windows.Forms.Form
    {
        private int Clearing_Single(out string error)
        {
            error = "";
            // The cast assumes the grid is bound to a DataTable, and the selected index is used
            // directly on dt.Rows.
            DataTable dt = (DataTable)dgvClearingSum.DataSource;
            int row = currentTableRowIndex(dgvClearingSum);
            JObject clrs = new JObject();
            clrs.Add("clr_type", dt.Rows[row]["clr_type"].ToString());
            clrs.Add("clr_way", dt.Rows[row]["clr_way"].ToString());
            // The settlement year-month comes from the start picker only, as six digits (year,
            // then month).
            clrs.Add("setlym", dpST_2.Value.ToString("yyyyMM"));
            clrs.Add("med_sumfee", dt.Rows[row]["med_sumfee"].ToString());
            clrs.Add("medfee_sumamt", dt.Rows[row]["medfee_sumamt"].ToString());
            clrs.Add("fund_appy_sum", dt.Rows[row]["fund_appy_sum"].ToString());
            clrs.Add("acct_pay", dt.Rows[row]["acct_pay"].ToString());
            clrs.Add("cash_payamt", dt.Rows[row]["cash_payamt"].ToString());
            clrs.Add("psntime", dt.Rows[row]["psntime"].ToString());
            clrs.Add("begndate", dpST_2.Value.ToString("yyyy-MM-dd"));
            clrs.Add("enddate", dpED_2.Value.ToString("yyyy-MM-dd"));

            JObject requestJson = new JObject();
            requestJson.Add("data", clrs);

            CenterBusiness cbl = new CenterBusiness();
            // Signs in with the center before the 3203 call is made.
            cbl.SignIn(out JObject sessionJson);

			InvokeHelper ih = new InvokeHelper();
			JObject jsonResult = ih.invokeCenterService("3203", requestJson.ToString());
            // A nonzero code stops here, before anything is written locally, so a rejected
            // application leaves no clearing record.
            int resultCode = JsonHelper.parseCenterReturnJson(jsonResult, out error);
            if (resultCode != 0)
            {
                return -1;
            }
            else
            {
                //清算计算数据插入数据库 
                JObject requestParamsJson = new JObject();
                requestParamsJson.Add("HospitalDr", GlobalVariables.hospitalDr);    //院内机构医保统筹区编码
                requestParamsJson.Add("InterfaceDr", GlobalVariables.interfaceDr); //接口调用人
                // Links the local record to the center application by reading
                // output.result.clr_appy_evt_id from the 3203 reply.
                requestParamsJson.Add("ApplyID", JsonHelper.getJsonValue(jsonResult,"output.result.clr_appy_evt_id"));//清算申请业务事件流水号
                requestParamsJson.Add("OccurTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));//业务事件发生时间
				requestParamsJson.Add("ClrWay", dt.Rows[row]["clr_way"].ToString());//清算方式 0：支出计算，1:收入计算    
				requestParamsJson.Add("ClrType", dt.Rows[row]["clr_type"].ToString());//清算类别代码  
                requestParamsJson.Add("ClearYearMonth", dpST_2.Value.ToString("yyyyMM"));   //清算月份
				requestParamsJson.Add("PersonTime", dt.Rows[row]["psntime"].ToString());//清算人次  
				// Both Sumamt and MedAcceptSumamt take med_sumfee.
				requestParamsJson.Add("Sumamt", dt.Rows[row]["med_sumfee"].ToString());//总金额
				requestParamsJson.Add("MedAcceptSumamt", dt.Rows[row]["med_sumfee"].ToString()); //医疗费总额  
                requestParamsJson.Add("FundPay", dt.Rows[row]["fund_appy_sum"].ToString());//金额  
				requestParamsJson.Add("CashPay", dt.Rows[row]["cash_payamt"].ToString());//现金支付金额  
				requestParamsJson.Add("AccountPay", dt.Rows[row]["acct_pay"].ToString());//个人账户支付金额  
                // The stored range covers whole days, from the start of the first day to 23:59:59
                // on the last, so the end day is fully included.
                requestParamsJson.Add("Begndate", dpST_2.Value.ToString("yyyy-MM-dd 00:00:00"));//费用发生起始时间
                requestParamsJson.Add("Enddate", dpED_2.Value.ToString("yyyy-MM-dd 23:59:59"));//费用发生终止时间
                requestParamsJson.Add("OthPlcFlag", 0);//异地就医标志 0:否，1：是
                requestParamsJson.Add("ValidFlag", 1); //有效标志 0:无，1：有
                requestParamsJson.Add("Operator", "0"); //操作员

                // params holds a single record, and code selects the insurance-service operation.
                JArray requestDataArray = new JArray();
                requestDataArray.Add(requestParamsJson);
                JObject requestDataJson = new JObject();
                requestDataJson.Add("params", requestDataArray);
                requestDataJson.Add("updateUserID", "0");//操作人ID
                requestDataJson.Add("HospitalDr", GlobalVariables.hospitalDr);    //院内机构医保统筹区编码
                requestDataJson.Add("InterfaceDr", GlobalVariables.interfaceDr); //接口调用人
                requestDataJson.Add("code", "09010067");

                jsonResult = ih.invokeInsuService(requestDataJson.ToString(), "插入清算记录");

                // A failure here returns -1 even though the center has already accepted the
                // application; nothing in this method reverses it.
                resultCode = JsonHelper.parseBusinessJson(jsonResult, out error);
                if (resultCode != 0)
                {
                    return -1;
                }

                return 0;
            }
        }
    }
}
