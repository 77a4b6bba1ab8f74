/*
 * Maps a directory type from 0 to 7 to a business code and downloads that directory's file for a
 * given version through CenterBusiness. The file is then imported through DataImport in batches of
 * 50 lines. AutoDownload repeats this, starting from the highest stored version and moving to each
 * newer version the import records. Both methods return 0 on success and pass error text out
 * through errorMessage.
 */
using MedicalInsurance.Common;
using MedicalInsurance.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using System;

namespace MedicalInsurance.Business
{
    class HisBusiness
    {
        /// <summary>
        /// Returns 0 only when both the download reply and the import reply parse to 0. A failed
        /// download returns -1, with the message from parseBusinessJson.
        /// </summary>
        public int SingleDownload(string ver, int directoryType,UIProcessBar uiProcessBar,out string errorMessage)
        {
            string filePath = string.Empty;
           
            errorMessage = "";
            int resultCode = -1;
            string businessType = "";
            // A value outside 0–7 leaves businessType empty, and DownDirectory is still called
            // with it.
            switch (directoryType)
            {
                case 0: // CBS_1301_行政区划统计
                    businessType = "1301";
                    break;
                case 1: // CBS_1305_医疗服务设施
                    businessType = "1305";
                    break;
                case 2: // CBS_1306_医院科室目录
                    businessType = "1306";
                    break;
                case 3: // CBS_1307_医疗服务项目
                    businessType = "1307";
                    break;
                case 4: // CBS_1308_药品目录_西药
                    businessType = "1308";
                    break;
                case 5: // CBS_1309_药品目录_中药
                    businessType = "1309";
                    break;
                case 6: // // CBS_1310_药品目录_中成药
                    businessType = "1310";
                    break;
                case 7: // CBS_1311_药品目录_中草药
                    businessType = "1311";
                    break;

            }

            try
            {
                
                CenterBusiness center = new CenterBusiness();
                JObject downObj = center.DownDirectory(businessType, ver);
                if (JsonHelper.parseBusinessJson(downObj, out errorMessage) == 0)
                {
                    // A download reply without filePath yields a null token, so ToString throws
                    // and the catch returns -1.
                    filePath = downObj["filePath"].ToString();
                    
                    DataImport import = new DataImport();
                    // The import receives the directory type plus one, so type 4 (code 1308) is
                    // imported as 5.
                    JObject importObj = import.importDataToIrisByTxt(filePath, 50, directoryType+1, uiProcessBar);
                    if (JsonHelper.parseBusinessJson(importObj, out errorMessage) == 0)
                    {
                        resultCode = 0;
                    }
                    else
                    {
                        // The full import reply goes only to the log, and the caller gets a
                        // generic message.
                        GlobalVariables.writeLog(importObj.ToString());

                        errorMessage = "导入数据出现错误，请查看日志！";
                    }


                }

                return resultCode;
            }
            catch (Exception excp)
            {
                errorMessage = "SingleDownload提示:" + excp.Message;
                
                return -1;
            }

        }

        public int AutoDownload(int directoryType, UIProcessBar uiProcessBar,out string errorMessage)
        {
            int resultCode = 0;
            errorMessage = "";
            try
            {
                InsuServices insuServices = new InsuServices();
                JObject ver = insuServices.getDirectoryMaxVersionNO(directoryType);
                // The version is read before the reply's code is checked, so a reply lacking
                // MaxVersionNO throws and returns -1 instead of the parsed error.
                string verNo = ver["MaxVersionNO"].ToString();
                resultCode = JsonHelper.parseBusinessJson(ver, out errorMessage);
                // Downloads repeat from the newest imported version while each call returns 0; the
                // first nonzero code ends the loop and is returned, and so does a version that the
                // import left unchanged.
                while (resultCode == 0)
                {
                   
                    resultCode = SingleDownload(verNo, directoryType,uiProcessBar,out errorMessage);
                    if (resultCode == 0)
                    {
                        string lastVerNo = verNo;
                        // The maximum version is read again after each import, and the next
                        // SingleDownload uses this new value.
                        verNo = insuServices.getDirectoryMaxVersionNO(directoryType)["MaxVersionNO"].ToString();
                        if (verNo == lastVerNo)
                            break;
                    }
                }
                return resultCode;
            }
            catch (Exception err)
            {
                errorMessage = err.Message;
                return -1;
            }


           
        }
    }
}
