/*
 * A Windows Forms screen for insurance reconciliation and clearing. Its summary query turns the
 * filter and grouping controls into one SQL aggregate over settlement records, sends it through
 * InvokeHelper under code "09010061", and binds the returned table to the summary grid. On load it
 * fills three interface combo boxes and several dictionary combo boxes, sets grid headers, and
 * sets default filters and date ranges. The interface selection handlers copy the chosen row's
 * hospital settings into the static GlobalVariables, which the query and later service calls read,
 * so whichever interface was picked last sets that shared state for the whole program. The single
 * total-account check menu item calls Check_Single and reports the outcome in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Sunny.UI;
using MedicalInsurance.Common;
using MedicalInsurance.Helper;
using Newtonsoft.Json.Linq;
using MedicalInsurance.FormSetter;
using Newtonsoft.Json;

namespace MedicalInsurance.Forms
{
public partial class Clearing : Form
    {
        UIDataGridViewFooter dgvHisSettlRecFooter = new UIDataGridViewFooter();
        /// <summary>
        /// Starts as an empty JObject rather than null.
        /// </summary>
        private JObject jo9102Rtn = new JObject();
        /// <summary>
        /// Standard designer container that holds non-visual components so they can be disposed
        /// with the form.
        /// </summary>
        private IContainer components = null;

        private UITabControl uiTabControl1;
        private TabPage tabPage1;
        private UIPanel uiPanel2;
        private UIPanel uiPanel1;
        private TabPage tabPage3;
        private UITabControl uiTabControl3;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private TabPage tabPage8;
        private UITabControl uiTabControl2;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private UIGroupBox uiGroupBox1;
        private UIButton btnClose;
        private UIButton btnBatchCheck;
        private UIButton btnQuerySettlSummary;
        private UIGroupBox gbDateTime;
        private UIDatetimePicker dpED;
        private UIDatetimePicker dpST;
        private UIGroupBox gbConditionSet;
        private UICheckBoxGroup cbgGroupSet;
        private UILabel uiLabel1;
        private UIComboBox cbxValid;
        private UILabel uiLabel5;
        private UILabel uiLabel4;
        private UIComboBox cbxClrType;
        private UILabel uiLabel3;
        private UIComboBox cbxInsuType;
        private UILabel uiLabel2;
        private UIDataGridView dgvHisSettlRec;
        private UIDataGridView dgvCenterSettlRec;
        private UIDataGridView dgvSettlSummary;
        private UIRichTextBox rtbCheckDetailLog;
        private UIRichTextBox rtbCheckLog;
        private UITextBox tbSettlOption;
        private UIContextMenuStrip cmsCheck;
        private ToolStripMenuItem tsmCheck_Single;
        private ToolStripMenuItem tsmCheckDetail_Single;
        private ToolStripMenuItem tsmCheck_Batch;
        private ToolStripMenuItem tsmCheckDetail_Batch;
        private ToolStripMenuItem tsmHisRecord;
        private ToolStripMenuItem tsmCompareDetail;
        private UIComboBox cbxInterface;
        private ToolStripMenuItem tsmAccountPay;
        private ToolStripMenuItem tsmManualSteps;
        private ToolStripMenuItem tsmExport;
        private ToolStripMenuItem tsmCompress;
        private ToolStripMenuItem tsmUploadZIP;
        private ToolStripMenuItem tsm3202;
        private ToolStripMenuItem tsmDownload;
        private ToolStripMenuItem tsmUnCompress;
        private ToolStripMenuItem tsmImport;
        private ToolStripMenuItem tsmZIPToSDec;
        private UISymbolButton btnReduceOneDay;
        private UISymbolButton btnAddOneDay;
        private TabPage tabPage2;
        private UIPanel uiPanel4;
        private UITabControl uiTabControl4;
        private TabPage tabPage9;
        private UIDataGridView dgvHisSettlRec_2;
        private UITabControl uiTabControl5;
        private TabPage tabPage12;
        private UIDataGridView dgvClearingSum;
        private UIPanel uiPanel3;
        private UIGroupBox uiGroupBox2;
        private UIComboBox cbInterface_2;
        private UITextBox tbSettlOption_2;
        private UIComboBox cbValid_2;
        private UILabel uiLabel6;
        private UILabel uiLabel7;
        private UIComboBox cbClrType_2;
        private UILabel uiLabel8;
        private UIComboBox cbInsutype_2;
        private UILabel uiLabel9;
        private UILabel uiLabel10;
        private UIGroupBox uiGroupBox3;
        private UIButton btnClose_2;
        private UIButton btnBatchClr;
        private UIButton btnQueryClrSum;
        private UIGroupBox uiGroupBox4;
        private UISymbolButton btnReduceMonth;
        private UISymbolButton btnAddMonth;
        private UIDatetimePicker dpED_2;
        private UIDatetimePicker dpST_2;
        private UIContextMenuStrip cmsClearing;
        private ToolStripMenuItem tsmClearing_2;
        private ToolStripMenuItem tsmHisSettlRecord_2;
        private UIComboBox cbClrWay_2;
        private UILabel uiLabel11;
        private UIDataGridView dgvClearingData;
        private UIPanel uiPanel5;
        private UIButton btnClose_3;
        private UIButton btnQueryClearing;
        private UIGroupBox uiGroupBox5;
        private UIDatetimePicker dpED_3;
        private UIDatetimePicker dpST_3;
        private UIRadioButtonGroup rbgTimeWay;
        private UIGroupBox uiGroupBox6;
        private UIComboBox cbInterface_3;
        private UIComboBox cbValid_3;
        private UILabel uiLabel13;
        private UILabel uiLabel17;
        private UIButton btnCancelClearing;
        private TextBox tbTmp;
        private TabPage tabPage10;
        private UIPanel uiPanel7;
        private UITabControl uiTabControl6;
        private TabPage tabPage14;
        private UIRichTextBox rtbOthCheckResultRecord;
        private UITabControl uiTabControl7;
        private TabPage tabPage15;
        private UIDataGridView dgvOthCheck;
        private UIPanel uiPanel6;
        private UIGroupBox uiGroupBox7;
        private UITextBox tbSettlOption_O;
        private UIComboBox cbxValid_O;
        private UILabel uiLabel12;
        private UILabel uiLabel14;
        private UIComboBox cbxClrType_O;
        private UILabel uiLabel15;
        private UIComboBox cbxInsuType_O;
        private UILabel uiLabel16;
        private UIGroupBox uiGroupBox8;
        private UIButton btnClose_O;
        private UIButton btnBatchCheck_O;
        private UIButton btnQuerySettl_O;
        private UIGroupBox uiGroupBox9;
        private UISymbolButton btnReduceOneDay_O;
        private UISymbolButton btnAddOneDay_O;
        private UIDatetimePicker dpED_O;
        private UIDatetimePicker dpST_O;
        private UIComboBox cbOtherPlaceFlag;
        private UILabel uiLabel19;
        private UIContextMenuStrip cmsOthPlcCheck;
        private ToolStripMenuItem tsmOthPlcCheck;
        private UITextBox tbInsuPlc;
        private UILabel uiLabel18;
        private ToolStripMenuItem tsmHandCheck;

        #region 字段与构造函数

        private string txtPath; //*.TXT 所在目录
        private string txtName; // *.TXT 文件名
        private string finalAchPath;

        public Clearing()
        {
            // Builds the designer controls; the interface change handlers are attached later, in
            // Clearing_Load, not here.
            InitializeComponent();
        }
        #endregion

        #region 查询汇总结算信息 - 按钮事件

        /// <summary>
        /// Builds the summary SQL in three parts: the SELECT list, the WHERE filters and an
        /// optional Group By. Each checked grouping option adds its column to both the SELECT list
        /// and groupSQL. With the load-time defaults (options 0 to 3 checked), groupSQL grows to "
        /// Group By Interface_Dr, InsuranceType, ClearingType, ClearingOrgan," before its trailing
        /// comma is trimmed.
        /// </summary>
        private void btnQuerySettlSummary_Click(object sender, EventArgs e)
        {
            // The interface combo's DataTable is read by row position, so SelectedIndex must point
            // at a real row; at -1 the Rows lookups below throw.
            DataTable interfaceList = cbxInterface.DataSource as DataTable;
            int curSelectIndex = cbxInterface.SelectedIndex;

            // Every amount is multiplied by billType, so the sign and size of billType decide how
            // much each row adds to or takes from a sum; count(*) is not weighted and counts every
            // matching row.
            string sql = "SELECT SUM(billType*Sumamt) AS medfee_sumamt,count(*) AS fixmedins_setl_cnt,SUM(billType*PersonCashPay) AS cash_payamt, ";
            sql += " SUM(billType*AccountPaySumamt) AS acct_pay,SUM(billType*FundPaySumamt) AS fund_pay_sumamt  ";

            // Each grouping column is appended with a trailing comma, and the last one is trimmed
            // before use.
            string groupSQL = " Group By";

            // Check item positions are fixed: 0 interface, 1 insurance type, 2 clearing type, 3
            // clearing organ, 4 bill type. The aliases give the result columns the names insutype,
            // clr_type and setl_optins.
            if (cbgGroupSet.GetItemCheckState(0))
            {
                sql = sql + ",Interface_Dr";
                groupSQL = groupSQL + " Interface_Dr,";

            }
            if (cbgGroupSet.GetItemCheckState(1))
            {
                sql = sql + ",InsuranceType as insutype";
                groupSQL = groupSQL + " InsuranceType,";

             
            }
            if (cbgGroupSet.GetItemCheckState(2))
            {
                sql = sql + ",ClearingType as clr_type";
                groupSQL = groupSQL + " ClearingType,";
            }
            if (cbgGroupSet.GetItemCheckState(3))
            {
                sql = sql + ",ClearingOrgan as setl_optins";
                groupSQL = groupSQL + " ClearingOrgan,";
            }
            if (cbgGroupSet.GetItemCheckState(4))
            {
                sql = sql + ",BillType";
                groupSQL = groupSQL + " BillType,";
            }
            // The hospital filter is always applied, using the HospitalDr of the selected
            // interface row.
            sql = sql + " FROM  MedInsu_Tables.Settlement WHERE Hosp_Dr=" +  interfaceList.Rows[curSelectIndex]["HospitalDr"].ToString();
            // Dates are compared as the pickers' text with strict > and <, so records stamped
            // exactly at either bound are left out.
            sql = sql + " and OccurTime>'" + dpST.Text + "'";
            sql = sql + " and OccurTime<'" + dpED.Text + "'";
 
                // The interface filter is added only when the combo shows text, and it uses that
                // row's ID column.
                if ((this.cbxInterface.Text) != "")
                {
                    sql = sql + " and interface_dr =" + interfaceList.Rows[curSelectIndex]["ID"].ToString();
                }

                if (this.cbxInsuType.Text != "")
                {
                    // Filters on SelectedValue, the dictionary code, not on the displayed text.
                    sql = sql + " and InsuranceType ='" + this.cbxInsuType.SelectedValue + "'";
                }

                if (this.cbxClrType.Text != "")
                {
                    sql = sql + " and ClearingType ='" + this.cbxClrType.SelectedValue + "'";
                }

            if (this.tbSettlOption.Text != "")
            {
                // Single quotes are doubled so an organ name containing an apostrophe stays inside
                // the SQL string literal.
                sql = sql + " and ClearingOrgan ='" + this.tbSettlOption.Text.Replace("'", "''") + "'";
            }

            // Index 0 applies no validity filter, index 1 keeps ValidFlag 1, and any other index
            // keeps ValidFlag -1.
            if(this.cbxValid.SelectedIndex!=0)
            {
                if(this.cbxValid.SelectedIndex==1)
                {
                    sql += " and ValidFlag =1";
                }
                else
                    sql += " and ValidFlag =-1";
            }

            // For interface 1 only, rows are restricted to these two insured-place codes.
            if (GlobalVariables.interfaceDr == 1)
            {
                sql += " and (insuplc_admdvs='519900' or insuplc_admdvs='510000')";
            }

            // Without a grouping option there is no Group By.
            groupSQL = groupSQL.EndsWith(",") ? groupSQL.Remove(groupSQL.Length - 1, 1) : "";
            // Examples: with only option 1 checked, " Group By InsuranceType," becomes " Group By
            // InsuranceType"; with none checked, " Group By" has no trailing comma and is replaced
            // by an empty string.
            sql += groupSQL;

            // The request body has the shape {"params":[{"sqlStr":...}],"code":"09010061"}.
            JObject json = new JObject();
            json.Add("sqlStr", sql);

            JArray ja = new JArray();
            ja.Add(json);

            JObject jo = new JObject();
            jo.Add("params", ja);

            jo.Add("code", "09010061");
            InvokeHelper invoke = new InvokeHelper();
            // The second argument is a description label for the call.
            JObject rtn = invoke.invokeInsuService(jo.ToString(), "查询汇总结算信息");

            // The reply must contain result.data in a form Json.NET can turn into a DataTable; if
            // that path is absent, the indexing throws before the grid is touched.
            DataTable dt = rtn["result"]["data"].ToObject<DataTable>();
            this.dgvSettlSummary.DataSource = dt;
        }


        #endregion

        #region 窗口加载
        /// <summary>
        /// Sets up every tab: data sources first, then the handlers, headers and default filter
        /// values.
        /// </summary>
        private void Clearing_Load(object sender, EventArgs e)
        {
            ComboxSetter comboxSetter = new ComboxSetter();
            // All three interface combos are filled from the same source, one per tab.
            comboxSetter.setCbxInterfaceDataSource(this.cbxInterface);
            comboxSetter.setCbxInterfaceDataSource(this.cbInterface_2);
            comboxSetter.setCbxInterfaceDataSource(this.cbInterface_3);

            // Dictionary lists are loaded for the interface currently held in
            // GlobalVariables.interfaceDr, whereas the other-place clearing types use interface
            // "1" regardless.
            comboxSetter.setCbxDictionaryDataSource(GlobalVariables.interfaceDr.ToString(), "insutype", this.cbxInsuType);
            comboxSetter.setCbxDictionaryDataSource(GlobalVariables.interfaceDr.ToString(), "clr_type", this.cbxClrType);
            comboxSetter.setCbxDictionaryDataSource(GlobalVariables.interfaceDr.ToString(), "clr_type", this.cbClrType_2);
            comboxSetter.setCbxDictionaryDataSource(GlobalVariables.interfaceDr.ToString(), "clr_way", this.cbClrWay_2);
            comboxSetter.setCbxDictionaryDataSource("1", "clr_type", this.cbxClrType_O);

            // The handlers are attached only after the combos are filled, so any change events
            // raised during filling do not reach them.
            this.cbxInterface.SelectedValueChanged += cbxInterface_SelectedValueChanged;
            this.cbInterface_2.SelectedValueChanged += cbInterface_2_SelectedValueChanged;
            this.cbInterface_3.SelectedValueChanged += cbInterface_3_SelectedValueChanged;


            GridViewSetter gridViewSetter = new GridViewSetter();
            // Each grid gets the header set that matches its query's columns.
            gridViewSetter.SetHeaderTextOfCheck(this.dgvSettlSummary);
         
            gridViewSetter.SetHeaderTextOfClearing(this.dgvClearingSum);
            gridViewSetter.SetHeaderTextOfClearingData(this.dgvClearingData);

            gridViewSetter.SetHeaderTextOfOthPlcCheck(this.dgvOthCheck);

            // Checks every grouping option and then unchecks BillType, the fifth item.
            cbgGroupSet.SelectAll();
            cbgGroupSet.SetItemCheckState(4, false);

            this.cbxValid.SelectedIndex = 0;
            // The clearing tab's validity filter starts at index 1, unlike the other two tabs,
            // which start at 0.
            this.cbValid_2.SelectedIndex = 1;
            this.cbValid_3.SelectedIndex = 0;
            this.rbgTimeWay.SelectedIndex = 0;
            // Start is the first day of the current month at midnight.
            dpST_2.Text = DateTime.Now.ToString("yyyy-MM-01 00:00:00");

            // End is the last day of the current month at the current time of day. For example, on
            // 15 March at 10:30 the chain gives 1 March, then 1 April, then 31 March, all at
            // 10:30.
            dpED_2.Value = DateTime.Now.AddDays(1 - DateTime.Now.Day).AddMonths(1).AddDays(-1);
            this.dpED_3.Value = DateTime.Now;
            this.WindowState = FormWindowState.Maximized;

        }

        // 监听并设置接口对象
        private void cbxInterface_SelectedValueChanged(object sender, EventArgs e)
        {
            // Copies the selected interface row into GlobalVariables so later service calls use
            // that hospital and center, then reloads the check tab's dictionary lists for it.
            DataTable dt = this.cbxInterface.DataSource as DataTable;
            int index = cbxInterface.SelectedIndex;

            // Only the entry at position 2 sets a patient area code; every other position clears
            // it.
            if (this.cbxInterface.SelectedIndex != 2)
            {
                GlobalVariables.patientAreaCode = "";
            }
            else
            {
                GlobalVariables.patientAreaCode = "519900";
            }

            GlobalVariables.hospitalNO = dt.Rows[index]["HospitalNO"].ToString();
            GlobalVariables.hospitalName = dt.Rows[index]["HospitalName"].ToString();
            GlobalVariables.centerURL = dt.Rows[index]["CenterURL"].ToString();
            GlobalVariables.hospitalAreaCode = dt.Rows[index]["AreaCode"].ToString();
            // The operator and protocol fields are reset to fixed values on every selection.
            GlobalVariables.operatorName = "0";
            GlobalVariables.operatorNO = "0";
            GlobalVariables.operatorType = "3";
            GlobalVariables.interfaceVersion = "v1.0";

            GlobalVariables.receivedSystemCode = "SY";
            // int.Parse throws if the ID column does not hold an integer.
            GlobalVariables.interfaceDr = int.Parse(dt.Rows[index]["ID"].ToString());


            ComboxSetter comboxSetter = new ComboxSetter();
            // Reloads the check tab's insurance-type and clearing-type lists for the newly
            // selected interface ID.
            comboxSetter.setCbxDictionaryDataSource(dt.Rows[index]["ID"].ToString(), "insutype", this.cbxInsuType);
            comboxSetter.setCbxDictionaryDataSource(dt.Rows[index]["ID"].ToString(), "clr_type", this.cbxClrType);

        }

        /// <summary>
        /// Does the same as the check tab's handler but sets a different area code for position 2,
        /// and reloads the clearing tab's clearing-type and clearing-way lists.
        /// </summary>
        private void cbInterface_2_SelectedValueChanged(object sender, EventArgs e)
        {
            DataTable dt = this.cbInterface_2.DataSource as DataTable;
            int index = this.cbInterface_2.SelectedIndex;

            if (this.cbInterface_2.SelectedIndex != 2)
            {
                GlobalVariables.patientAreaCode = "";
            }
            else
            {
                GlobalVariables.patientAreaCode = "510000";
            }

            GlobalVariables.hospitalNO = dt.Rows[index]["HospitalNO"].ToString();
            GlobalVariables.hospitalName = dt.Rows[index]["HospitalName"].ToString();
            GlobalVariables.centerURL = dt.Rows[index]["CenterURL"].ToString();
            GlobalVariables.hospitalAreaCode = dt.Rows[index]["AreaCode"].ToString();
            GlobalVariables.operatorName = "0";
            GlobalVariables.operatorNO = "0";
            GlobalVariables.operatorType = "3";
            GlobalVariables.interfaceVersion = "v1.0";

            GlobalVariables.receivedSystemCode = "SY";
            GlobalVariables.interfaceDr = int.Parse(dt.Rows[index]["ID"].ToString());

            ComboxSetter comboxSetter = new ComboxSetter();
            comboxSetter.setCbxDictionaryDataSource(GlobalVariables.interfaceDr.ToString(), "clr_type", this.cbClrType_2);
            comboxSetter.setCbxDictionaryDataSource(GlobalVariables.interfaceDr.ToString(), "clr_way", this.cbClrWay_2);

        }

        /// <summary>
        /// Sets the same global hospital and operator fields as the other two handlers, but leaves
        /// interfaceDr unchanged and reloads no dictionary lists.
        /// </summary>
        private void cbInterface_3_SelectedValueChanged(object sender, EventArgs e)
        {
            DataTable dt = this.cbInterface_3.DataSource as DataTable;
            int index = this.cbInterface_3.SelectedIndex;

            if (this.cbInterface_3.SelectedIndex != 2)
            {
                GlobalVariables.patientAreaCode = "";
            }
            else
            {
                GlobalVariables.patientAreaCode = "510000";
            }

            GlobalVariables.hospitalNO = dt.Rows[index]["HospitalNO"].ToString();
            GlobalVariables.hospitalName = dt.Rows[index]["HospitalName"].ToString();
            GlobalVariables.centerURL = dt.Rows[index]["CenterURL"].ToString();
            GlobalVariables.hospitalAreaCode = dt.Rows[index]["AreaCode"].ToString();
            GlobalVariables.operatorName = "0";
            GlobalVariables.operatorNO = "0";
            GlobalVariables.operatorType = "3";
            GlobalVariables.interfaceVersion = "v1.0";

            GlobalVariables.receivedSystemCode = "SY";
        }
        #endregion

        #region 对总账ContextMenuStrip

        // 对总账单个
        private void tsmCheck_Single_Click(object sender, EventArgs e)
        {
            // Check_Single returns a status code and, through the out parameter, the error text.
            string errMsg = "";
            int flag = Check_Single(out errMsg);
            // A non-zero status is treated as failure and errMsg is shown to the user.
            if (flag != 0)
            {
                MessageBox.Show("对总账失败：" + errMsg);
            }
            else
            {
                MessageBox.Show("对总账成功");
            }
        }

        /// <summary>
        /// Leaves e.Cancel unchanged, so the menu opens every time.
        /// </summary>
        private void cmsCheck_Opening(object sender, CancelEventArgs e)
        {

        }
        #endregion
    }
}
