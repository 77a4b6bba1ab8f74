/*
 * Reconciles the hospital's settlement records with the insurance center and runs the clearing
 * queries and actions on the Clearing form. A detail check is a chain of steps: export and
 * compress local details, upload them, request a check for the selected summary row, download the
 * result zip, then unzip it and load result.txt into the center grid. Each step returns 0 on
 * success or -1 with a message in outParam, and the chain stops at the first failure. A manual
 * comparison then marks in red any settlement ID that is missing from the other grid. Other
 * handlers build SQL text for the summary and clearing-record queries, send it through
 * InvokeHelper and bind the returned tables to grids. They also shift the date pickers and send
 * clearing or cancellation to the local or other-place variant.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MedicalInsurance.Helper;
using MedicalInsurance.Business;
using Newtonsoft.Json.Linq;
using MedicalInsurance.FormSetter;

namespace MedicalInsurance.Forms
{
    public partial class Clearing : Form
    {
        //检查明细
        private int checkDetail(string file_qury_no, out string outParam, out string fileName)
        {
            // fileName is assigned before the try so the out parameter is set on every path;
            // outParam is assigned separately in each branch.
            fileName = "";
                                   
            try
            {
               
                // All row-based fields come from the current row of the summary grid, which must
                // exist; otherwise currentTableRowIndex throws and the catch returns -1.
                DataTable temp = (DataTable)dgvSettlSummary.DataSource;
                // The DataTable index is used rather than the grid index, so sorting the grid does
                // not send another row's amounts.
                int index = currentTableRowIndex(dgvSettlSummary);

                // Resets the shared patientAreaCode global before this center call.
                Common.GlobalVariables.patientAreaCode = "";

                dynamic inputParam = new JObject();

                //调用明细明细
                inputParam.file_qury_no =  file_qury_no; 
                // These values are copied as strings from summary columns with the same names; a
                // missing column throws and ends in the catch.
                inputParam.clr_type = temp.Rows[index]["clr_type"].ToString();
                inputParam.setl_optins = temp.Rows[index]["setl_optins"].ToString();
                // The statement period comes from the dpST/dpED pickers with the full time
                // included, not from the summary row.
                inputParam.stmt_begndate = dpST.Value.ToString("yyyy-MM-dd HH:mm:ss");
                inputParam.stmt_enddate = dpED.Value.ToString("yyyy-MM-dd HH:mm:ss");
                inputParam.medfee_sumamt = temp.Rows[index]["medfee_sumamt"].ToString();
                inputParam.fund_pay_sumamt = temp.Rows[index]["fund_pay_sumamt"].ToString();
                inputParam.cash_payamt = temp.Rows[index]["cash_payamt"].ToString();
                inputParam.fixmedins_setl_cnt = temp.Rows[index]["fixmedins_setl_cnt"].ToString();
                // The parameters are wrapped under a "data" key, so the body sent is
                // {"data":{...}}.
                dynamic items = new JObject();
                items.Add("data", inputParam);


                InvokeHelper invokeHelper = new InvokeHelper();
                JObject completeReturnJson = invokeHelper.invokeCenterService("3202", items.ToString());

                // A nonzero parse result means the center reported an error; outParam keeps the
                // parser's message for the caller.
                if (JsonHelper.parseCenterReturnJson(completeReturnJson, out outParam) != 0)
                {

                    return -1;
                }

                // On success outParam is overwritten with the query number returned in
                // output.fileinfo; CheckDetail_Single downloads using this number, not the
                // uploaded file's number.
                outParam = JsonHelper.getJsonValue(completeReturnJson, "output.fileinfo.file_qury_no");
                fileName = JsonHelper.getJsonValue(completeReturnJson, "output.fileinfo.filename");


                return 0;
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing column, becomes -1 with the method name
                // prefixed to the message.
                outParam = "checkDetail:" + ex.Message;

                return -1;
            }
        }

        private int downloadZIP(string file_qury_no, string fileName, out string outParam)
        {

            outParam = "";

            try { 

                //1下载文件
                JObject fileInfoObj = new JObject();
                // The download is identified by query number, file name and the hospital code from
                // globals.
                fileInfoObj.Add("file_qury_no", file_qury_no);
                fileInfoObj.Add("filename", fileName);
                fileInfoObj.Add("fixmedins_code", Common.GlobalVariables.hospitalNO);

                

                JObject downloadPara = new JObject();
                // The file description is nested under fsDownloadIn before SetJsonParam wraps it
                // with code 9102.
                downloadPara.Add("fsDownloadIn", fileInfoObj);
 
                InvokeHelper invokeHelper = new InvokeHelper();
                JObject downloadJson = invokeHelper.centerServiceDownload(fileName,  Common.GlobalVariables.SetJsonParam("9102", downloadPara.ToString()).ToString());

                string ret = "";
                // A nonzero business-parse result returns the parser's message and skips reading
                // the path.
                if (JsonHelper.parseBusinessJson(downloadJson, out ret) != 0)
                {
                    outParam = ret;

                    return -1;
                }

                // On success the result is the local path of the downloaded zip, read from the
                // filePath field.
                outParam = JsonHelper.getJsonValue(downloadJson, "filePath");
                    
            

                return 0;
            }
            catch (Exception ex)
            {
                outParam = "downloadZIP:" + ex.Message;
                return -1;
            }
        }

        //解压下载的中心明细文件,将中心明细展示在界面上
        private int importToDgvCenterSetlRec( string fileName, string zipFilePath,  out string outParam)
        {
            outParam  = "";
            try
            {
     
                // Drops the last four characters (the extension), e.g. "abc.zip" gives "abc",
                // which names the extraction folder under Download; a name shorter than four
                // characters throws and ends in the catch.
                string name = fileName.Substring(0, fileName.Length - 4);

                string downloadTxt = System.Environment.CurrentDirectory + "\\Download\\" + name; //txt文件目录


                   

                // Same trimming applied to the zip path, e.g. "...\abc.zip" gives "...\abc"; a
                // plain file at that path is deleted.
                string txtdestinationDirectoryName = zipFilePath.Substring(0, zipFilePath.Length - 4);

                if (System.IO.File.Exists(txtdestinationDirectoryName))
                {
                    System.IO.File.Delete(txtdestinationDirectoryName);
                }


                // The folder is only created if absent; an existing folder is reused as it stands.
                if (!System.IO.Directory.Exists(downloadTxt))
                {
                    System.IO.Directory.CreateDirectory(downloadTxt); //创建文件夹 
                }

                     

                // In .NET Framework ExtractToDirectory throws if an extracted file already exists,
                // so re-extracting into a folder that still holds result.txt ends in the catch.
                System.IO.Compression.ZipFile.ExtractToDirectory(zipFilePath, downloadTxt);

                GridViewSetter gridViewSetter = new GridViewSetter();
                // Headers are set on the center grid before its data source is replaced.
                gridViewSetter.SetHeaderTextOfDgvCenterSetlRec(dgvCenterSettlRec);

                // Only result.txt from the archive is read; each line is one tab-separated record.
                string[] fileArr = System.IO.File.ReadAllLines(downloadTxt + "\\result.txt");


                // Columns match the names the center grid and the comparison code look up, such as
                // setl_id and stmt_rslt.
                DataTable tempTable = new DataTable();
                tempTable.Columns.Add("sn", typeof(int));
                tempTable.Columns.Add("psn_no", typeof(string));
                tempTable.Columns.Add("mdtrt_id", typeof(string));
                tempTable.Columns.Add("setl_id", typeof(string));
                tempTable.Columns.Add("msgid", typeof(string));
                tempTable.Columns.Add("stmt_rslt", typeof(string));
                tempTable.Columns.Add("refd_setl_flag", typeof(string));
                tempTable.Columns.Add("memo", typeof(string));
                tempTable.Columns.Add("medfee_sumamt", typeof(string));
                tempTable.Columns.Add("fund_pay_sumamt", typeof(string));
                tempTable.Columns.Add("acct_pay", typeof(string));

                for (int i = 0; i < fileArr.Length; i++)
                {
                    // Appending a tab adds one trailing empty field, so a line with nine fields
                    // yields ten parts and passes the check with acct_pay empty; lines with fewer
                    // than nine fields are skipped.
                    string[] arrTemp = (fileArr[i] + "\t").Split('\t');
                    if (arrTemp.Length < 10)
                        continue;
                    DataRow dataRow = tempTable.NewRow();



                    dataRow["sn"] = i + 1;
                    dataRow["psn_no"] = arrTemp[0];
                    dataRow["mdtrt_id"] = arrTemp[1];
                    dataRow["setl_id"] = arrTemp[2];
                    dataRow["msgid"] = arrTemp[3];
                    dataRow["stmt_rslt"] = arrTemp[4];
                    dataRow["refd_setl_flag"] = arrTemp[5];
                    dataRow["memo"] = arrTemp[6];
                    dataRow["medfee_sumamt"] = arrTemp[7];
                    dataRow["fund_pay_sumamt"] = arrTemp[8];
                    dataRow["acct_pay"] = arrTemp[9];


                    tempTable.Rows.Add(dataRow);
                }

                // Replaces the previous center data; the comparison and the batch summary read
                // this table afterwards.
                dgvCenterSettlRec.DataSource = tempTable;

                return 0;
            }
            catch(Exception ex)
            {
                outParam = "importToDgvCenterSetlRec:" + ex.Message;
                return -1;
            }
        }


        

               
        //明细
        private int CheckDetail_Single(out string outParam)
        {
            // outParam is reused between steps: after each success it holds that step's result,
            // which is copied out before the next step overwrites it.
            outParam = "";

            CenterBusiness centerBusiness = new CenterBusiness();


            JObject output;
            // Signs in to the center first; the code does not check its result or output before
            // continuing.
            centerBusiness.SignIn(out output);

            
            try
            {

                //生成zip文件
                if (exportAndCompress(out outParam) != 0)
                {

                    return -1;
                }

                // On success exportAndCompress leaves the path of the generated zip in outParam.
                string zipFilePath = outParam; //生成的zip文件路径


                Common.GlobalVariables.writeLog("exportAndCompress:" + zipFilePath);

                //上传明细文件
                if (uploadFileToCenter(zipFilePath, out outParam) != 0)
                {

                    return -1;
                }



                Common.GlobalVariables.writeLog("uploadFileToCenter:" + outParam);
                //2检查明细 
                string file_qury_no = outParam;
                // fileName is filled by checkDetail and later names both the download and the
                // extraction folder.
                string fileName = "";

                if (checkDetail(file_qury_no, out outParam,  out fileName) != 0)
                {
                    return -1;
                }

                // The query number returned by the check replaces the one from the upload before
                // downloading.
                file_qury_no = outParam;


                Common.GlobalVariables.writeLog("checkDetail:" +  outParam +  "///" +  fileName);

                if (downloadZIP(file_qury_no,fileName, out outParam) != 0)
                {
                    return -1;
                }


                // From here zipFilePath points to the downloaded result archive, not the exported
                // one.
                zipFilePath = outParam;

                Common.GlobalVariables.writeLog("downloadZIP:" + outParam);

                if (importToDgvCenterSetlRec( fileName, zipFilePath, out outParam) != 0)
                {
                    return -1;
                }

                // On success outParam is empty, so this log line has no text after the prefix.
                Common.GlobalVariables.writeLog("importToDgvCenterSetlRec:" + outParam);

                return 0;
            }
            catch (Exception ex)
            {
                
                // Catches failures outside the step methods, which handle their own exceptions.
                outParam = "CheckDetail_Single:" + ex.Message;
                
                return -1;
            }
            
        }

        #region DataGridView索引

        /// <summary>
        /// 表格当前行在数据源 DataTable 中的行号；按列排序后与表格的行号不同
        /// </summary>
        private static int currentTableRowIndex(DataGridView dgv)
        {
            // A null CurrentRow throws here; the cast needs a grid bound to a DataTable or
            // DataView. For example, after a descending sort, grid row 0 may be table row 4.
            DataRow dataRow = ((DataRowView)dgv.CurrentRow.DataBoundItem).Row;
            // IndexOf scans the rows linearly to find the row's position in its table.
            return dataRow.Table.Rows.IndexOf(dataRow);
        }

        private void dgvRowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            //获取记录序号
            DataGridView dgv = (DataGridView)sender;
            // Shared handler: widens the header and writes the 1-based row number; a grid with
            // exactly one row leaves its header blank.
            dgv.RowHeadersWidth = 60;
            if (dgv.Rows.Count > 1) e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);


        }


        /// <summary>
        /// Same numbering for the summary grid, which is referenced directly instead of through
        /// sender.
        /// </summary>
        private void dgvSettlSummary_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            //获取记录序号
            if (dgvSettlSummary.Rows.Count > 1) e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        /// <summary>
        /// Same numbering for the HIS settlement grid.
        /// </summary>
        private void dgvHisSettlRec_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            //获取记录序号
            if (dgvHisSettlRec.Rows.Count > 1) e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }


        #endregion

        /// <summary>
        /// 在dgv的指定列colName中查找value
        /// 返回-1意味着value在指定列中没找到
        /// </summary>
        /// <param name="value"></param>
        /// <param name="colName"></param>
        /// <param name="dgv"></param>
        /// <returns>返回0意味着找到</returns>
        private int compareDataGridView(string value, string colName,  Sunny.UI.UIDataGridView dgv)
        {
            try {
                // Linear scan with exact, case-sensitive string equality; it returns at the first
                // match.
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    if (dgv.Rows[i].Cells[colName].Value.ToString() == value)
                    {
                        return 0;
                    }
                }

                return -1;
            }
            catch (Exception ex)
            {
                // A null cell value throws on ToString; the message is shown and -1 is returned,
                // so the caller treats it as not found.
                MessageBox.Show("compareDataGridView" + ex.Message);
                return -1;
            }
        }

        //人工审核
        private void tsmCompareDetail_Click(object sender, EventArgs e)
        {
            //遍历his明细，在中心明细中寻找相应结算ID
            for (int i = 0; i < dgvHisSettlRec.RowCount; i++)
            {
                // First pass checks each HIS SettlementID against the center's setl_id column; the
                // work grows with the product of the two row counts.
                string setlIdInHis =  dgvHisSettlRec.Rows[i].Cells["SettlementID"].Value.ToString();

                string setlIdFieldName = "setl_id";

                if (compareDataGridView(setlIdInHis, setlIdFieldName, dgvCenterSettlRec) != 0)
                {
                   
                    // This handler never resets colors, so rows marked red by an earlier run stay
                    // red.
                    dgvHisSettlRec.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Red;

                    rtbCheckDetailLog.AppendText("HIS结算ID:" + setlIdInHis + "在中心明细中未找到数据！\r\n");
                }
            }

            // Second pass checks the reverse direction, so IDs missing on either side are
            // reported.
            for (int i = 0; i < dgvCenterSettlRec.RowCount; i++)
            {
                string setlIdInCenter = dgvCenterSettlRec.Rows[i].Cells["setl_id"].Value.ToString();

                string setlIdFieldName = "SettlementID";

                if (compareDataGridView(setlIdInCenter, setlIdFieldName, dgvHisSettlRec) != 0)
                {

                    dgvCenterSettlRec.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Red;

                    rtbCheckDetailLog.AppendText("中心结算ID:" + setlIdInCenter + "在HIS明细中未找到数据！\r\n");
                }
            }



        }

        //批量检查明细
        private void tsmCheckDetail_Batch_Click(object sender, EventArgs e)
        {
            // The loop count comes from the DataTable, but rows are selected by grid position, so
            // a sorted grid is walked in display order.
            DataTable dataTable = (DataTable)dgvSettlSummary.DataSource;
            string error = "";
            int failQuantity = 0;// 检查明细失败的汇总行数量
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // Moving CurrentCell makes row i the current row, which queryHisSettlementInfo and
                // CheckDetail_Single read for their parameters.
                dgvSettlSummary.CurrentCell = dgvSettlSummary.Rows[i].Cells[0];
                // Short-circuit: if the HIS query fails, the center check is skipped, and error
                // holds the message from whichever step failed.
                if (queryHisSettlementInfo(out error) != 0 || CheckDetail_Single(out error) != 0)
                {
                    rtbCheckDetailLog.AppendText("第" + (i + 1) + "行检查明细失败：" + error + "\r\n");
                    failQuantity++;
                    continue;
                }
                DataTable centerTable = (DataTable)dgvCenterSettlRec.DataSource;
                // Counts center rows whose stmt_rslt is not '0' as inconsistent, e.g. 12 rows with
                // 2 nonzero results logs 12 and 2.
                rtbCheckDetailLog.AppendText("第" + (i + 1) + "行检查明细完成，中心明细" + centerTable.Rows.Count + "条，不一致" + centerTable.Select("stmt_rslt<>'0'").Length + "条\r\n");
            }
            // The summary counts processed rows and failures; the details are in the log box.
            MessageBox.Show("批量检查明细完成，共" + dataTable.Rows.Count + "行，失败" + failQuantity + "行");
        }


        private void tsmAccountPay_Click(object sender, EventArgs e)
        {
            // Uses the current HIS row mapped to its table index, so sorting does not show another
            // row's amount.
            int index = currentTableRowIndex(dgvHisSettlRec);

            DataTable tempTable = (DataTable)dgvHisSettlRec.DataSource;

            MessageBox.Show(tempTable.Rows[index]["AccountPaySumamt"].ToString());

        }

        private void btnAddOneDay_Click(object sender, EventArgs e)
        {
            // Both pickers move together, keeping the span between them unchanged.
            dpST.Value = dpST.Value.AddDays(1);
            dpED.Value = dpED.Value.AddDays(1);
        }

        private void btnReduceOneDay_Click(object sender, EventArgs e)
        {
            dpST.Value = dpST.Value.AddDays(-1);
            dpED.Value = dpED.Value.AddDays(-1);

        }


        private void Clearing1()
        {
            int index = dgvSettlSummary.CurrentRow.Index;

            DataTable tempTable = (DataTable)dgvSettlSummary.DataSource;


            dynamic clearingRequest = new JObject();

            clearingRequest.Add("", dgvSettlSummary.CurrentRow.Cells[""].Value.ToString());           

        }


        //查询清算汇总
        private void btnQueryClrSum_Click(object sender, EventArgs e)
        {

            // SelectedIndex picks the interface row; -1 throws on the row lookup below.
            DataTable tbInterface = (DataTable)cbInterface_2.DataSource;
            int selectInterfaceIndex = cbInterface_2.SelectedIndex;
                      
            // Each amount is weighted by billtype before summing; med_sumfee adds the fund,
            // account and cash parts.
            string sqlStr = "SELECT SUM(billtype*Sumamt) AS medfee_sumamt,SUM(billtype*(0.00+FundPaySumamt+AccountPaySumamt+PersonCashPay)) AS med_sumfee,   SUM(billtype*PersonCashPay) AS cash_payamt, ";
            sqlStr += " count(*) AS psntime,";
            sqlStr += " SUM(billtype*AccountPaySumamt) AS acct_pay,SUM(billtype*FundPaySumamt) AS fund_appy_sum, " ;
            sqlStr += " ClearingType as clr_type,ClearingWay as clr_way,Interface_Dr ";
            // The hospital filter comes from the selected interface row and is always applied.
            sqlStr = sqlStr + " FROM  MedInsu_Tables.Settlement WHERE Hosp_Dr=" + tbInterface.Rows[selectInterfaceIndex]["HospitalDr"].ToString();            
            // Both time bounds are exclusive and use the pickers' displayed text.
            sqlStr = sqlStr + " and OccurTime>'" + dpST_2.Text + "'";
            sqlStr = sqlStr + " and OccurTime<'" + dpED_2.Text + "'";

            // The interface filter is added only when the combo shows text.
            if(cbInterface_2.Text != "")
            {
                sqlStr += " and interface_dr =" + tbInterface.Rows[selectInterfaceIndex]["ID"].ToString();
            }

            if (cbInsutype_2.Text != "")
            {
                sqlStr += " and InsuranceType ='" + cbInsutype_2.SelectedValue + "'"; 
            }

            if (cbClrType_2.Text != "")
            {
                sqlStr += " and ClearingType ='" + cbClrType_2.SelectedValue + "'"; 
            }

            if (tbSettlOption_2.Text != "")
            {
                // Single quotes in the free-text option are doubled so the value stays inside its
                // literal.
                sqlStr += " and ClearingOrgan ='" + tbSettlOption_2.Text.Replace("'", "''") + "'";
            }


            if (cbClrWay_2.Text != "")
            {
                sqlStr += " and ClearingWay ='" + cbClrWay_2.SelectedValue + "'"; 
            }

            // Index 0 adds no validity filter, index 1 keeps ValidFlag 1, and any other index
            // keeps -1.
            if (cbValid_2.SelectedIndex != 0)
            {
                if (cbValid_2.SelectedIndex == 1)
                {
                    sqlStr += " and ValidFlag =1";
                }
                else
                    sqlStr += " and ValidFlag =-1";
            }

            // Only when interfaceDr is 1: index 2 keeps records with insuplc_admdvs equal to one
            // of the two codes.
            if (Common.GlobalVariables.interfaceDr == 1 && cbOtherPlaceFlag.SelectedIndex == 2)
            {
                sqlStr += " and (insuplc_admdvs='519900' or insuplc_admdvs='510000')";
            }

            // Index 1 excludes both codes; index 0 adds no filter on them.
            if (Common.GlobalVariables.interfaceDr == 1 && cbOtherPlaceFlag.SelectedIndex == 1)
            {
                sqlStr += " and (insuplc_admdvs<>'519900' and insuplc_admdvs<>'510000')";
            }



            // Gives one summed row per interface, clearing type and clearing way.
            sqlStr += " Group By Interface_Dr,ClearingType,ClearingWay";


            JObject para = new JObject();
            para.Add("sqlStr", sqlStr);



            JArray param = new JArray();

            param.Add(para);

            // Request shape is {"params":[{"sqlStr":...}],"code":"09010068"}.
            JObject invokeJson = new JObject();
            invokeJson.Add("params", param);
            invokeJson.Add("code", "09010068");


            InvokeHelper invokeHelper = new InvokeHelper();

            JObject resultJson = invokeHelper.invokeInsuService(invokeJson.ToString(), "查询汇总结算信息(清算)");

            // A response without result.data throws here, and this handler does not catch it.
            DataTable Temp = resultJson["result"]["data"].ToObject<DataTable>();


            dgvClearingSum.DataSource = Temp;

        }
       
        private void tsmClearing_2_Click(object sender, EventArgs e)
        {
           

            string outParam = "";
            
            // The same condition that excluded the two codes in the summary query sends this
            // action to other-place clearing.
            if (Common.GlobalVariables.interfaceDr == 1 && cbOtherPlaceFlag.SelectedIndex == 1)
            {
                 if (OthPlcClearing_Single(out outParam) != 0)
                 {
                    MessageBox.Show("异地清算失败：" + outParam);
                 }
                 else
                 {
                    MessageBox.Show("异地清算成功");
                 }
            }
            else
            {

                if (Clearing_Single(out outParam) != 0)
                {
                    MessageBox.Show("清算失败：" + outParam);
                }
                else
                {
                    MessageBox.Show("清算成功");
                }

            }
        }

  
        private void btnClose_3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnQueryClearing_Click(object sender, EventArgs e)
        {
            DataTable tbInterface = (DataTable)cbInterface_3.DataSource;
            int selectInterfaceIndex = cbInterface_3.SelectedIndex;
            
            // Both hospital and interface filters are always taken from the selected interface
            // row.
            string sqlStr = "SELECT * from  MedInsu_Tables.ClearingRecord where Hosp_Dr=" + tbInterface.Rows[selectInterfaceIndex]["HospitalDr"].ToString();

            sqlStr += " and interface_dr =" + tbInterface.Rows[selectInterfaceIndex]["ID"].ToString();

            // Index 0 filters by occurrence time; otherwise the record's Begndate–Enddate period
            // must lie within the picked days, whole days included.
            if (rbgTimeWay.SelectedIndex == 0)
            {
                sqlStr = sqlStr + " and OccurTime>'" + dpST_3.Value.ToString("yyyy-MM-dd 00:00:00") + "'";
                sqlStr = sqlStr + " and OccurTime<'" + dpED_3.Value.ToString("yyyy-MM-dd 23:59:59") + "'";
            }
            else
            {
                sqlStr = sqlStr + " and Begndate>='" + dpST_3.Value.ToString("yyyy-MM-dd 00:00:00") + "'";
                sqlStr = sqlStr + " and Enddate<='" + dpED_3.Value.ToString("yyyy-MM-dd 23:59:59") + "'";
            }

            // Same validity mapping as the summary query: 0 none, 1 valid, other -1.
            if (cbValid_3.SelectedIndex != 0)
            {
                if (cbValid_3.SelectedIndex == 1)
                {
                    sqlStr = sqlStr + " and ValidFlag =1";
                }
                else
                    sqlStr = sqlStr + " and ValidFlag =-1";
            }



            JObject para = new JObject();
            para.Add("sqlStr", sqlStr);



            JArray param = new JArray();

            param.Add(para);

            JObject invokeJson = new JObject();
            invokeJson.Add("params", param);
            // Same request shape as the summary query, with code 09010069.
            invokeJson.Add("code", "09010069");


            InvokeHelper invokeHelper = new InvokeHelper();

            JObject resultJson = invokeHelper.invokeInsuService(invokeJson.ToString(), "查询清算信息");

            DataTable Temp = resultJson["result"]["data"].ToObject<DataTable>();


            dgvClearingData.DataSource = Temp;
        }


        //撤销清算
       
        private void btnCancelClearing_Click(object sender, EventArgs e)
        {
          
            string outParam = "";
            
            // The selected clearing record decides which cancel path is used.
            DataTable dt = (DataTable)dgvClearingData.DataSource;
            // 异地清算记录按异地撤销
            bool othPlc = dt.Rows[currentTableRowIndex(dgvClearingData)]["OthPlcFlag"].ToString() == "1";
            // OthPlcFlag "1" takes the other-place cancel path; any other value takes the local
            // one.
            if ((othPlc ? CancelOthPlcClearing_Single(out outParam) : CancelClearing_Single(out outParam)) != 0)
            {
                MessageBox.Show("撤销清算失败：" + outParam);
            }
            else
            {
                MessageBox.Show("撤销清算成功");
            }

        }


      

        private void btnAddMonth_Click(object sender, EventArgs e)
        {
            // The start moves one month forward.
            dpST_2.Value = dpST_2.Value.AddMonths(1);
             // The end is set from the new start: AddDays(1 - Day) moves to the first of the
             // start's month, +1 month −1 minute gives that month's last day; a start at 00:00
             // gives an end at 23:59.
             dpED_2.Value =  dpST_2.Value.AddDays(1 - dpST_2.Value.Day).AddMonths(1).AddMinutes(-1);
        }
    }

}
