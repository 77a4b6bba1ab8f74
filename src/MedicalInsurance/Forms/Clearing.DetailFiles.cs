/*
 * Exports the HIS settlement grid to a tab-separated text file, zips it, uploads the zip to the
 * center as signed decimal bytes (9101), asks the center to check settlements (3202), downloads
 * and unzips the reply (9102) and loads its lines into a grid. The menu handlers share state
 * through the form fields txtName, txtPath, finalAchPath and jo9102Rtn, so they must run in order:
 * export, compress, then log or upload; download before uncompress. exportAndCompress and
 * uploadFileToCenter do the same steps without those fields and report failure as -1 with the
 * error text in the out parameter.
 */
using MedicalInsurance.Common;
using MedicalInsurance.FormSetter;
using MedicalInsurance.Helper;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;

namespace MedicalInsurance.Forms
{
    public partial class Clearing : Form
    {
        /// <summary>
        /// Creates a folder named fileName under filePath and appends content as one line to
        /// fileName.txt inside it; for fileName "abc" the text goes to filePath\abc\abc.txt. The
        /// folder, not the file, is what the compress steps zip.
        /// </summary>
        public static void writeToTxt(string content, string filePath, string fileName)      //数据写入
        {
            string txtPath = filePath + "\\" + fileName;
            //判断文件夹是否存在，如果不存在此建立  
            if (!Directory.Exists(txtPath))
            {
                Directory.CreateDirectory(txtPath);
            }
            // The text file lives inside the folder of the same name so that zipping the folder
            // yields an archive holding just this one file.
            string TxtDir = txtPath + "\\" + fileName + ".txt";
            //判断文件是否存在，不存在则创建
            if (!File.Exists(TxtDir))
            {
                FileStream fs1 = File.Create(TxtDir);
                fs1.Close();
            }
            // Append mode keeps earlier content, so a second export with the same name adds lines
            // rather than replacing them.
            FileStream fs = new FileStream(TxtDir, FileMode.Append, FileAccess.Write);       //创建文件流
            StreamWriter sw = new StreamWriter(fs);                                 //创建文件写入器
            sw.WriteLine(content);                                                  //写入文本
            sw.Close();
            fs.Close();
        }

        public static byte[] ReadFileToByte(string fileName)                             //读取zip返回字节
        {
            FileStream fileStreamFile = null;
            byte[] BuffData = new byte[0];
            try
            {
                //字节流文件对象
                fileStreamFile = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                //获取文件字节数组.
                BinaryReader reader = new BinaryReader(fileStreamFile);
                reader.BaseStream.Seek(0L, SeekOrigin.Begin);
                //将文件流读取到缓存中
                BuffData = reader.ReadBytes((int)reader.BaseStream.Length);
                return BuffData;
            }
            finally
            {
                //关闭一次文件流.
                if (fileStreamFile != null)
                    fileStreamFile.Close();

            }

        }

        /// <summary>
        /// Turns each byte into its signed value: 0x50 gives "80", 0xFF gives "-1". The result
        /// keeps a trailing comma, since Trim removes only whitespace; an empty array yields "".
        /// </summary>
        public string byteArrayToDecString(byte[] data)               //zip字节转十进制字符串
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < data.Length; i++)                 //每个字节按有符号十进制追加，以逗号分隔
            {
                sb.Append((sbyte)data[i] + ",");
            }

            return sb.ToString().Trim();
        }

        /// <summary>
        /// Writes one line per grid row with seven tab-separated fields: SettlementID, MdtrtID,
        /// PersonnelNO, Sumamt, FundPaySumamt, AccountPaySumamt and a status. Returns 0, or -1
        /// after showing the error when a parse or write throws.
        /// </summary>
        private int HISDetailDataExport(string filePath, string fileName)
        {
            try
            {

                DataTable dt = (DataTable)dgvHisSettlRec.DataSource;
                string strSettlInfo = @"";

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    string status = "";

                    // decimal.Parse throws on a blank or non-numeric amount, which ends the whole
                    // export through the catch.
                    decimal amount = decimal.Parse(dt.Rows[j]["Sumamt"].ToString());
                    decimal fundPayamount = decimal.Parse(dt.Rows[j]["FundPaySumamt"].ToString());
                    decimal accountPayamount = decimal.Parse(dt.Rows[j]["AccountPaySumamt"].ToString());
                    // ValidFlag "0" gives status "1" and, for BillType "-1", negates all three
                    // amounts, so 12.50 is written as -12.50; any other ValidFlag gives status "0"
                    // with the amounts unchanged.
                    if (dt.Rows[j]["ValidFlag"].ToString() == "0")
                    {
                        status = "1";
                        if (dt.Rows[j]["BillType"].ToString() == "-1")
                        {
                            amount *= -1;
                            fundPayamount *= -1;
                            accountPayamount *= -1;
                        }
                    }
                    else
                    {
                        status = "0";
                    }
                    // Each row is put in front of the text built so far, so the file lists rows in
                    // reverse grid order: rows A then B give "\r\nB\r\nA".
                    strSettlInfo = "\r\n" + dt.Rows[j]["SettlementID"].ToString() + "\t" + dt.Rows[j]["MdtrtID"].ToString() +
                         "\t" + dt.Rows[j]["PersonnelNO"].ToString() + "\t" + amount.ToString() + "\t" + fundPayamount.ToString() +
                         "\t" + accountPayamount.ToString() + "\t" + status + strSettlInfo;     //头部插入新行之前数据在后面 
                }
                // Strips the leading "\r\n" of the first line, turning "\r\nB\r\nA" into "B\r\nA".
                // With no rows the string is empty, Remove throws, and the method returns -1.
                string settlTDF = strSettlInfo.Remove(0, 2);
                writeToTxt(settlTDF, filePath, fileName);
                return 0;
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
                return -1;
            }
        }

        private void tsmExport_Click(object sender, EventArgs e)
        {
            // The timestamp runs to ten-thousandths of a second and names both the export folder
            // and, with ".zip", the archive used by compress, upload and download.
            txtName = DateTime.Now.ToString("yyyyMMddHHmmssffff");
            txtPath = GlobalVariables.currentDirectory + "\\Download";
            HISDetailDataExport(txtPath, txtName);
        }

        private void tsmCompress_Click(object sender, EventArgs e)
        {
            string exportPath = txtPath + "\\" + txtName;                       //第一步导出文件路径
            finalAchPath = exportPath + ".zip";                                 //（压缩后的文件路径），其实也是 centerPath
            // The zip is created next to the folder; CreateFromDirectory throws if that zip path
            // already exists.
            ZipFile.CreateFromDirectory(exportPath, finalAchPath);               //创建压缩zip文件
        }

        private void tsmZIPToSDec_Click(object sender, EventArgs e)
        {
            // Needs finalAchPath from the compress step.
            byte[] zipBytes = ReadFileToByte(finalAchPath);
            string zip2Dec = byteArrayToDecString(zipBytes);
            GlobalVariables.writeLog(zip2Dec);
        }

        private void tsmUploadZIP_Click(object sender, EventArgs e)             //9101上传文件
        {
            byte[] zipBytes = ReadFileToByte(finalAchPath);
            // Brackets make the decimal list a JSON array, which is sent under "in" with the file
            // name and the institution code, all nested in "fsUploadIn".
            string zip2Dec = "[" + byteArrayToDecString(zipBytes) + "]";

            JObject FsInfo = new JObject();
            FsInfo.Add("in", JArray.Parse(zip2Dec));
            FsInfo.Add("filename", txtName + ".zip");
            FsInfo.Add("fixmedins_code", GlobalVariables.hospitalNO);
            JObject requestParam = new JObject();
            requestParam.Add("fsUploadIn", FsInfo);
            InvokeHelper invokeHelper = new InvokeHelper();
            invokeHelper.invokeCenterService("9101", requestParam.ToString());
        }

        /// <summary>
        /// Builds the 3202 request from the selected row of the summary grid, the query number
        /// typed into tbTmp and the two date pickers, then wraps it under "data".
        /// </summary>
        private void tsm3202_Click(object sender, EventArgs e)                      //费用结算查询与重传
        {
            DataTable dtCenterRec = (DataTable)dgvSettlSummary.DataSource;
            int currRowIndex = currentTableRowIndex(dgvSettlSummary);
            dynamic jo = new JObject();
            #region setJsonParam

            jo.file_qury_no = tbTmp.Text;
            jo.clr_type = dtCenterRec.Rows[currRowIndex]["clr_type"].ToString();
            jo.setl_optins = dtCenterRec.Rows[currRowIndex]["setl_optins"].ToString();
            jo.stmt_begndate = dpST.Value.ToString("yyyy-MM-dd HH:mm:ss");
            jo.stmt_enddate = dpED.Value.ToString("yyyy-MM-dd HH:mm:ss");
            jo.medfee_sumamt = dtCenterRec.Rows[currRowIndex]["medfee_sumamt"].ToString();
            jo.fund_pay_sumamt = dtCenterRec.Rows[currRowIndex]["fund_pay_sumamt"].ToString();
            jo.cash_payamt = dtCenterRec.Rows[currRowIndex]["cash_payamt"].ToString();
            jo.fixmedins_setl_cnt = dtCenterRec.Rows[currRowIndex]["fixmedins_setl_cnt"].ToString();



            #endregion setJsonParam

            JObject requestJson = new JObject();
            requestJson.Add("data", jo);

            //4.invoke serivce 3202
            InvokeHelper invokeHelper = new InvokeHelper();
            invokeHelper.invokeCenterService("3202", requestJson.ToString());
        }

        private void tsmDownload_Click(object sender, EventArgs e)
        {
            JObject FsInfo = new JObject();
            FsInfo.Add("file_qury_no", tbTmp.Text);
            FsInfo.Add("filename", txtName + ".zip");
            FsInfo.Add("fixmedins_code", GlobalVariables.hospitalNO);
            JObject requestParam = new JObject();
            requestParam.Add("fsDownloadIn", FsInfo);
            InvokeHelper invokeHelper = new InvokeHelper();
            // The 9102 reply is kept in jo9102Rtn; tsmUnCompress reads its "filePath" entry, so
            // this step must come first.
            jo9102Rtn = invokeHelper.centerServiceDownload(txtName + ".zip", GlobalVariables.SetJsonParam("9102", requestParam).ToString());
        }

        private void tsmUnCompress_Click(object sender, EventArgs e)
        {
            string zipFilePath = jo9102Rtn["filePath"].ToString();
            // The target is under Environment.CurrentDirectory, while the export steps use
            // GlobalVariables.currentDirectory.
            string aimFilePath = Environment.CurrentDirectory + "\\Download";
            // Only a file with that exact path is removed; an existing Download folder stays, and
            // extraction throws if it already holds a file of the same name as an entry.
            if (File.Exists(aimFilePath))            //如果解压目标路径上存在同名文件，则删除
            {
                File.Delete(aimFilePath);
            }
            ZipFile.ExtractToDirectory(zipFilePath, aimFilePath);
        }

        /// <summary>
        /// Reads the text file whose path is in tbTmp and shows it in the center settlement grid,
        /// one row per line that has at least ten tab-separated fields.
        /// </summary>
        private void tsmImport_Click(object sender, EventArgs e)                              //zip txt 导入到DataTable
        {
            GridViewSetter gridviewSetter = new GridViewSetter();
            gridviewSetter.SetHeaderTextOfDgvCenterSetlRec(dgvCenterSettlRec);
            string fileTxtPath = tbTmp.Text;
            string[] settlLines = File.ReadAllLines(fileTxtPath);
            GlobalVariables.writeLog(settlLines.ToString());

            DataTable fileSettl = new DataTable();
            fileSettl.Columns.Add("sn", typeof(int));
            fileSettl.Columns.Add("psn_no", typeof(string));                //个人编号
            fileSettl.Columns.Add("mdtrt_id", typeof(string));              //医疗登记号
            fileSettl.Columns.Add("setl_id", typeof(string));               //结算id
            fileSettl.Columns.Add("msgid", typeof(string));                 //发送方报文ID
            fileSettl.Columns.Add("stmt_rslt", typeof(string));
            fileSettl.Columns.Add("refd_setl_flag", typeof(string));
            fileSettl.Columns.Add("memo", typeof(string));
            fileSettl.Columns.Add("medfee_sumamt", typeof(string));
            fileSettl.Columns.Add("fund_pay_sumamt", typeof(string));
            fileSettl.Columns.Add("acct_pay", typeof(string));
            for (int i = 0; i < settlLines.Length; i++)
            {
                // The appended tab guarantees at least one extra field. Lines with fewer than 10
                // columns, such as a blank line, are passed over.
                string[] settlCol = (settlLines[i] + "\t").Split('\t');
                if (settlCol.Length < 10)
                    continue;
                DataRow dr = fileSettl.NewRow();
                // sn is the line's index in the file, so skipped lines leave gaps in the
                // numbering.
                dr["sn"] = i;
                dr["psn_no"] = settlCol[0];
                dr["mdtrt_id"] = settlCol[1];
                dr["setl_id"] = settlCol[2];
                dr["msgid"] = settlCol[3];
                dr["stmt_rslt"] = settlCol[4];
                dr["refd_setl_flag"] = settlCol[5];
                dr["memo"] = settlCol[6];
                dr["medfee_sumamt"] = settlCol[7];
                dr["fund_pay_sumamt"] = settlCol[8];
                dr["acct_pay"] = settlCol[9];
                fileSettl.Rows.Add(dr);
            }
            dgvCenterSettlRec.DataSource = fileSettl;

        }

        /// <summary>
        /// Runs the export and zip steps under a fresh timestamp name and returns the zip path
        /// through zipPath, or "exportAndCompress:" plus the error message with -1.
        /// </summary>
        private int exportAndCompress(out String zipPath)               //  导出结算文件并压缩
        {
            zipPath = "";
            try
            {
                string exportName = DateTime.Now.ToString("yyyyMMddHHmmssffff");
                string exportDir = GlobalVariables.currentDirectory + "\\Download";
                HISDetailDataExport(exportDir, exportName);                             //结算明细导出路径
                string exportPath = exportDir + "\\" + exportName;                       //第一步导出文件路径
                zipPath = exportPath + ".zip";                                 //（压缩后的文件路径），其实也是 centerPath
                ZipFile.CreateFromDirectory(exportPath, zipPath);               //创建压缩zip文件                         
                return 0;
            }
            catch (Exception ex)
            {
                zipPath = "exportAndCompress:" + ex.Message;
                return -1;
            }

        }
        /// <summary>
        /// Uploads the zip as 9101 and returns 0 with output.file_qury_no in file_qury_no; when the
        /// center reply does not parse as success, or anything throws, it returns -1 and puts the
        /// error text in file_qury_no.
        /// </summary>
        private int uploadFileToCenter(string zipPath, out string file_qury_no)              //      上传压缩包到中心
        {
            string sErr = "";
            try
            {
                byte[] zipBytes = ReadFileToByte(zipPath);
                string zip2Dec = "[" + byteArrayToDecString(zipBytes) + "]";
                JObject FsInfo = new JObject();
                FsInfo.Add("in", JArray.Parse(zip2Dec));
                // The upload filename is the name of the zip that is uploaded.
                FsInfo.Add("filename", Path.GetFileName(zipPath));
                FsInfo.Add("fixmedins_code", GlobalVariables.hospitalNO);
                JObject requestParam = new JObject();
                requestParam.Add("fsUploadIn", FsInfo);


                InvokeHelper invokeHelper = new InvokeHelper();
                JObject jo9101Rtn = invokeHelper.invokeCenterService("9101", requestParam.ToString());
                // A nonzero result from parseCenterReturnJson means the center refused the upload;
                // sErr carries its message back to the caller.
                if (JsonHelper.parseCenterReturnJson(jo9101Rtn, out sErr) != 0)
                {
                    file_qury_no = sErr;
                    return -1;
                }

                file_qury_no = JsonHelper.getJsonValue(jo9101Rtn, "output.file_qury_no");    //返回查询码
                return 0;
            }
            catch (Exception ex)
            {
                file_qury_no = "uploadFileToCenter:" + ex.Message;
                return -1;
            }
        }
    }
}
