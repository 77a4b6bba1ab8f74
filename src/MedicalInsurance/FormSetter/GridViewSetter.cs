/*
 * Sets up UIDataGridView columns for the reconciliation and clearing grids. Each public method
 * passes a flat list of field-name and header pairs to setColumns. setColumns rebuilds the columns
 * by hand with auto-generation off, so only the listed fields appear. Each column binds to the
 * data source field of the same name.
 */
using System.Windows.Forms;
using Sunny.UI;

namespace MedicalInsurance.FormSetter
{
    public class GridViewSetter
    {
        /// <summary>
        /// Shared by the inter-provincial check grid and the HIS settlement grid. Entries are a
        /// field name followed by its header text, so 46 entries make 23 columns.
        /// </summary>
        private static readonly string[] settlementColumns =
        {
            "ID", "序号", "Hosp_Dr", "医院", "Interface_Dr", "接口", "AdmID", "就诊号", "MdtrtID", "就诊ID",
            "SettlementID", "结算ID", "PersonnelNO", "人员编号", "PatientName", "姓名", "admType", "就诊类别",
            "InsuranceType", "险种类型", "ClearingType", "清算类别", "ClearingWay", "清算方式", "ClearingOrgan", "清算经办机构",
            "insuplc_admdvs", "参保地", "BillType", "单据类型", "Sumamt", "医疗费总额", "FundPaySumamt", "基金支付总额",
            "AccountPaySumamt", "个人账户支付", "PersonCashPay", "个人现金支付", "HealthInsurancePay", "统筹支付",
            "SettlementTime", "结算时间", "OccurTime", "发生时间", "ValidFlag", "有效标志"
        };

        /// <summary>对总账：结算汇总</summary>
        public void SetHeaderTextOfCheck(UIDataGridView dgv)
        {
            setColumns(dgv, "Interface_Dr", "接口", "insutype", "险种类型", "clr_type", "清算类别", "setl_optins", "结算经办机构",
                "BillType", "单据类型", "medfee_sumamt", "医疗费总额", "fixmedins_setl_cnt", "结算笔数", "cash_payamt", "现金支付金额",
                "acct_pay", "个人账户支付金额", "fund_pay_sumamt", "基金支付总额");
        }

        /// <summary>清算汇总</summary>
        public void SetHeaderTextOfClearing(UIDataGridView dgv)
        {
            setColumns(dgv, "Interface_Dr", "接口", "clr_type", "清算类别", "clr_way", "清算方式", "medfee_sumamt", "医疗费总额",
                "med_sumfee", "医保认可费用总额", "cash_payamt", "现金支付金额", "psntime", "清算人次", "acct_pay", "个人账户支付金额",
                "fund_appy_sum", "基金申报总额");
        }

        /// <summary>清算记录</summary>
        public void SetHeaderTextOfClearingData(UIDataGridView dgv)
        {
            setColumns(dgv, "ID", "序号", "Hosp_Dr", "医院", "Interface_Dr", "接口", "ApplyID", "清算申请号", "OccurTime", "发生时间",
                "ClrWay", "清算方式", "ClrType", "清算类别", "ClearYearMonth", "清算年月", "PersonTime", "清算人次", "Sumamt", "总金额",
                "MedAcceptSumamt", "医疗费总额", "FundPay", "基金支付", "CashPay", "现金支付", "AccountPay", "个人账户支付",
                "Begndate", "开始日期", "Enddate", "结束日期", "OthPlcFlag", "异地标志", "ValidFlag", "有效标志",
                "Operator", "操作员", "UpdateUserID", "更新人");
        }

        /// <summary>跨省异地对账：结算记录</summary>
        public void SetHeaderTextOfOthPlcCheck(UIDataGridView dgv)
        {
            setColumns(dgv, settlementColumns);
        }

        /// <summary>HIS结算明细</summary>
        public void SetHeaderTextOfHisSettlRec(UIDataGridView dgv)
        {
            setColumns(dgv, settlementColumns);
        }

        /// <summary>中心对明细结果</summary>
        public void SetHeaderTextOfDgvCenterSetlRec(UIDataGridView dgv)
        {
            setColumns(dgv, "sn", "序号", "psn_no", "人员编号", "mdtrt_id", "就诊ID", "setl_id", "结算ID", "msgid", "报文ID",
                "stmt_rslt", "对账结果", "refd_setl_flag", "退费结算标志", "memo", "备注", "medfee_sumamt", "医疗费总额",
                "fund_pay_sumamt", "基金支付总额", "acct_pay", "个人账户支付");
        }

        /// <summary>
        /// 按 (列名, 标题) 成对定义列，列名即数据源的字段名
        /// </summary>
        private static void setColumns(UIDataGridView dgv, params string[] pairs)
        {
            // The grid is unbound and its columns are cleared, so the caller must set DataSource
            // again after this call. With AutoGenerateColumns off, fields that are not listed stay
            // hidden.
            dgv.DataSource = null;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToAddRows = false;
            dgv.Columns.Clear();
            // Steps through two entries at a time, so an odd trailing entry with no header is
            // ignored; 5 entries give 2 columns.
            for (int i = 0; i + 1 < pairs.Length; i += 2)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = pairs[i];
                // Name and DataPropertyName both use the field name, so a column can be found by
                // the same key the data uses.
                column.DataPropertyName = pairs[i];
                column.HeaderText = pairs[i + 1];
                dgv.Columns.Add(column);
            }
        }
    }
}
