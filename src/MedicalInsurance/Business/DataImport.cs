/*
 * Reads a tab-separated text file, sends its non-blank lines to the Iris service in batches (each
 * line as an array of its fields), and moves a progress bar forward after each accepted batch. The
 * first batch whose reply parses to a nonzero code stops the import, and that reply is returned as
 * is. Otherwise a success object with the total line count is returned. Any exception becomes a
 * code -1 object.
 */
using MedicalInsurance.Common;
using MedicalInsurance.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using System;
using System.IO;

namespace MedicalInsurance.Business
{
    /// <summary>
    /// 数据导入
    /// </summary>
    partial class DataImport
    {
        /// <summary>
        /// 读取制表符分隔的目录文件，每次 batchSize 行导入 Iris 服务，并推进进度条
        /// </summary>
        public JObject importDataToIrisByTxt(string filePath, int batchSize, int directoryType, UIProcessBar uiProcessBar)
        {
            try
            {
                string[] lines = File.ReadAllLines(filePath);
                // The bar counts raw lines, blank ones included, so after a full run Value equals
                // Maximum.
                uiProcessBar.Maximum = lines.Length;
                uiProcessBar.Value = 0;
                InvokeHelper invoke = new InvokeHelper();
                for (int i = 0; i < lines.Length; i += batchSize)
                {
                    int end = Math.Min(i + batchSize, lines.Length);
                    JArray data = new JArray();
                    for (int j = i; j < end; j++)
                    {
                        // Blank or whitespace-only lines are dropped from the payload but still
                        // count toward progress and the final total, so a batch made only of blank
                        // lines sends an empty data array.
                        if (lines[j].Trim() != "")
                            data.Add(new JArray(lines[j].Split('\t')));
                    }
                    dynamic input = new JObject();
                    input.InterfaceDr = GlobalVariables.interfaceDr;
                    input.DirectoryType = directoryType;
                    input.data = data;
                    JObject joRtn = invoke.invokeInsuService(JsonHelper.getIrisServiceInparamBaseJson("09010083", input).ToString(), "导入目录");
                    if (JsonHelper.parseBusinessJson(joRtn, out string errorMessage) != 0)
                        return joRtn;
                    // This runs only after the batch succeeded, so on failure the bar stays at the
                    // start of the failed batch.
                    uiProcessBar.Value = end;
                }
                return JsonHelper.getIrisExceptionJson(0, "导入完成：", lines.Length + "行");
            }
            catch (Exception ex)
            {
                return JsonHelper.getIrisExceptionJson(-1, "importDataToIrisByTxt:", ex.Message);
            }
        }
    }
}
