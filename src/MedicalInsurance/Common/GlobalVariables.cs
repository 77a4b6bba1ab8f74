/*
 * Holds process-wide configuration and per-call context for medical-insurance transactions in
 * public static fields, and builds the request envelopes sent to the insurance center. The fields
 * are filled from two sources: the INSUConfigure.ini file beside the assembly, which gives the HIS
 * and INSU service addresses, and a JSON object from the calling system, passed through Init or
 * one of the get/set helpers, each of which expects its own key spelling. SetJsonParam then reads
 * those fields to build the header, writes msgid and inftime back into shared state and, for
 * listed transaction codes, signs and encrypts the input. Because all state is static, the latest
 * initializer wins and every caller sees the same values, while writeLog appends each step to a
 * daily log file.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace MedicalInsurance.Common
{
    /// <summary>
    /// Static only, with no instance or lock, so concurrent initializers overwrite each other's
    /// fields and a later SetJsonParam reads whichever values were written last.
    /// </summary>
    public static class GlobalVariables
    {
        /// <summary>
        /// Resolved once at type initialization from the executing assembly's location rather than
        /// the process working directory, so the INI file and the Log folder are found next to this
        /// assembly even when the host starts elsewhere.
        /// </summary>
        public static string currentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        //网办格式
        //院内ID【必填项】例如：本院门诊HIS（201901   ）V3.0.3   院内注册[+系统编号]+[+版本号]
        public static string hospitalID = "";
        //医院的名称【必填项】，
        public static string hospitalName = "";
        /// <summary>
        /// 医院编号 HIS系统获取
        /// </summary>
        public static int hospitalDr = 0;

        /// <summary>
        /// 医院等级 HIS系统获取
        /// </summary>
        public static string hospitalLevel = "";

        /// <summary>
        /// 交易ID 中心获取
        /// </summary>
        public static string InterfaceID = "";

        /// <summary>
        /// 交易ID 中心获取
        /// </summary>
        public static int interfaceDr = 0;
        /// <summary>
        /// 交易编号
        /// </summary>
        public static string interfaceNO = "";
        /// <summary>
        /// 医疗ca签名编号 医院CA厂商获取
        /// </summary>
        public static string signno = "";
        /// <summary>
        /// 中心URL 中心获取
        /// </summary>
        public static string centerURL = "";
        /// <summary>
        /// 中心URL 中心获取 4.0调用暂不需要
        /// </summary>
        public static string ecURL = "";
        /// <summary>
        /// 医院代码（即定点医药机构代码或统一社会信用码) HIS系统获取
        /// </summary>
        public static string hospitalNO = "";
        /// <summary>
        /// 就医交易地医保区划    HIS系统获取
        /// </summary>
        public static string hospitalAreaCode = "";

        /// <summary>
        /// 患者险种所属统筹区编码   HIS系统获取
        /// </summary>
        public static string patientAreaCode = "";
        /// <summary>
        /// 对方系统编号            本系统获取
        /// </summary>
        public static string receivedSystemCode = "";
        /// <summary>
        /// CA签名认证      CA系统获取
        /// </summary>
        public static string certificationAuthorityInfo = "";
        /// <summary>
        /// 签名类型        本地配置
        /// </summary>
        public static string signatureType = "";
        /// <summary>
        /// 接口版本        本地配置
        /// </summary>
        public static string interfaceVersion = "";
        /// <summary>
        /// 设备安全认证    本地配置
        /// </summary>
        public static string deviceSafetyInfo = "";
        /// <summary>
        /// 交易业务动态库文件名称     Iris系统获取
        /// </summary>
        public static string businessDllName = "";
        /// <summary>
        /// 交易业务动态库命名空间     Iris系统获取
        /// </summary>
        public static string businessDllNameSpace = "";
        /// <summary>
        /// 全局唯一标识      (系统生成) 
        /// </summary>
        public static string msgid = "";
        /// <summary>
        /// 交易发起时间      系统生成
        /// </summary>
        public static string inftime = "";
		/// <summary>
		/// his系统交易地址
		/// </summary>
		public static string irisServiceIP = "";
		/// <summary>
		/// his系统交易地址
		/// </summary>
		public static string irisServiceURL = "";

		/// <summary>
		/// his系统交易地址
		/// </summary>
		public static string irisServiceAuthorization = "";

        /// <summary>
        /// 医保Iris系统交易地址
        /// </summary>
        public static string insuIrisServiceIP = "";
        /// <summary>
        /// 医保Iris系统交易地址
        /// </summary>
        public static string insuIrisServiceURL = "";

        /// <summary>
        /// 医保Iris系统交易地址
        /// </summary>
        public static string insuIrisServiceAuthorization = "";

        /// <summary>
        /// Iris系统交易地址
        /// </summary>
        public static string hisIrisServiceIP = "";
        /// <summary>
        /// Iris系统交易地址
        /// </summary>
        public static string hisIrisServiceURL = "";

        /// <summary>
        /// Iris系统交易地址
        /// </summary>
        public static string hisAuthorization = "";

        /// <summary>
        /// 操作员类型  3 HIS 5 插卡
        /// </summary>
        public static string operatorType = "";
        /// <summary>
        /// 操作员编码 HIS系统获取 HIS操作员编码
        /// </summary>
        public static string operatorNO = "";
        /// <summary>
        /// 操作员姓名 HIS系统获取 HIS操作员姓名
        /// </summary>
        public static string operatorName = "";

        /// <summary>
        /// 经办机构（医保）
        /// </summary>
        public static string insuplc_admdvs = "";
        /// <summary>
        /// 就诊证件类型（21 省内46 区域178 省外393 省外异地202）
        /// </summary>
        public static string mdtrt_cert_type = "";
        /// <summary>
        /// 就诊证件号码
        /// </summary>
        public static string mdtrt_cert_no = "";
        /// <summary>
        /// 身份证件类型（21 省内46 区域178 省外393 省外异地202）
        /// </summary>
        public static string psn_cert_type = "";
        /// <summary>
        /// 患者证件号码
        /// </summary>
        public static string certno = "";
        /// <summary>
        /// 人员姓名
        /// </summary>
        public static string psn_name = "";
		/// <summary>
		/// 卡识别码
		/// </summary>
		public static string card_sn = "";
		/// <summary>
		/// 人员编号
		/// </summary>
		public static string psn_no = "";
		/// <summary>
		/// 就医登记凭证信息
		/// </summary>
		public static string card_token = "";

		/// <summary>
		/// 就诊凭证
		/// </summary>
		public static string admDr = "";

        /// <summary>
        /// 打印环境变量。
        /// </summary>
		public static void printGlobalVariablesValue()
        {
            // Collects "name =value" lines that are joined with CRLF into a single log entry.
            List<string> iArgs = new List<string>();
            string outputStr = "";
            iArgs.Add("currentDirectory =" + currentDirectory);//网办格式
            iArgs.Add("hospitalID =" + hospitalID);//网办格式
            iArgs.Add("hospitalName =" + hospitalName);//医院的名称
            iArgs.Add("hospitalDr  =" + hospitalDr);
            iArgs.Add("InterfaceID =" + InterfaceID);//交易ID
            iArgs.Add("interfaceDr  =" + interfaceDr);
            iArgs.Add("signno =" + signno);//医疗ca签名编号
            iArgs.Add("centerURL =" + centerURL);//中心URL
            iArgs.Add("ecURL =" + ecURL);//中心URL
            iArgs.Add("hospitalNO =" + hospitalNO);//医院代码（即定点医药机构代码或统一社会信用码
            iArgs.Add("hospitalAreaCode =" + hospitalAreaCode);//就医交易地医保区划
            iArgs.Add("patientAreaCode =" + patientAreaCode);//患者险种所属统筹区编码
            iArgs.Add("receivedSystemCode =" + receivedSystemCode);//对方系统编号
            iArgs.Add("certificationAuthorityInfo =" + certificationAuthorityInfo);//CA签名认证
            iArgs.Add("signatureType =" + signatureType);//签名类型
            iArgs.Add("interfaceVersion =" + interfaceVersion);//接口版本
            iArgs.Add("deviceSafetyInfo =" + deviceSafetyInfo);//设备安全认证
            iArgs.Add("businessDllName =" + businessDllName);//交易业务动态库文件名称
            iArgs.Add("businessDllNameSpace =" + businessDllNameSpace);//交易业务动态库命名空间
            iArgs.Add("irisServiceIP =" + irisServiceIP);//Iris系统交易地址
            iArgs.Add("irisServiceURL =" + irisServiceURL);
            // Only the presence of the authorization value is logged: a non-empty value prints as
            // six asterisks and an empty one as nothing, so the value itself is not written.
            iArgs.Add("irisServiceAuthorization =" + (string.IsNullOrEmpty(irisServiceAuthorization) ? "" : "******"));
            iArgs.Add("operatorType =" + operatorType);//操作员类型
            iArgs.Add("operatorNO =" + operatorNO);//操作员编码
            iArgs.Add("operatorName =" + operatorName);//操作员姓名

            for (int i = 0; i < iArgs.Count; i++)
                outputStr = outputStr + iArgs[i] + "\r\n";

			// Logged under the method's own name with an empty input field.
			writeLog("printGlobalVariablesValue", "", outputStr);
		}

		/// <summary>
		/// 初始全局变量
		/// </summary>
		/// <param name="inParam"></param>
		/// <returns></returns>
		public static int Init(string inParam)
        {
            // resultCode starts at -1 and only becomes 0 after every field is read, so any
            // exception leaves it at -1 for both the return value and the finally block.
            string strErrMsg = string.Empty;
            string outputStr = "";
            List<string> iArgs = new List<string>();
            int resultCode = -1;

            try
            {
                //获取his配置信息
                getHisIrisConfig();
                // Reads the INSU section into the insurance-service fields; the call just before
                // it has already filled the his* fields from the HIS section.
                getInsuIrisConfig();

                // The same HIS section is read again here into the iris* fields, so after Init
                // irisServiceIP/URL/authorization and hisIrisServiceIP/URL/hisAuthorization hold
                // the same values.
                IniFile cfgFile = new IniFile(currentDirectory + "\\INSUConfigure.ini");
                irisServiceIP = cfgFile.ReadValue("HIS", "ip");
                iArgs.Add("irisServiceIP =" + irisServiceIP);
                irisServiceURL = cfgFile.ReadValue("HIS", "url");//Iris系统交易地址
                iArgs.Add("irisServiceURL =" + irisServiceURL);
                irisServiceAuthorization = cfgFile.ReadValue("HIS", "authorization");//Iris系统交易地址
                iArgs.Add("irisServiceAuthorization =" + (string.IsNullOrEmpty(irisServiceAuthorization) ? "" : "******"));
                // businessDllNameSpace comes only from the INI file, while businessDllName comes
                // from the JSON below.
                businessDllNameSpace = cfgFile.ReadValue("INTERFACEINFO", "businessDllNameSpace");
                iArgs.Add("businessDllNameSpace =" + businessDllNameSpace);

                //获取入参json配置的节点以及相关的参数项
                JObject joParamInfo = JObject.Parse(inParam);
                // Expects inParam shaped as {"params":[{...}]} and uses only the first element; an
                // empty array or a missing "params" throws, which is caught and gives -1.
                JArray joParam = JArray.FromObject(joParamInfo["params"]);
                JObject joInParam = JObject.FromObject(joParam[0]);
                // The explicit (int) conversion throws when the key is absent or not numeric,
                // which aborts Init; the (string) conversions below yield null for a missing key
                // without failing.
                hospitalDr = (int)joInParam["hospitalDr"];
                iArgs.Add("hospitalDr =" + hospitalDr);
                hospitalName = (string)joInParam["hospitalName"];//配置医院名称后初始化
                iArgs.Add("hospitalName =" + hospitalName);
                operatorNO = (string)joInParam["operatorNO"];
                iArgs.Add("operatorNO =" + operatorNO);
                operatorName = (string)joInParam["operatorName"];
                iArgs.Add("operatorName =" + operatorName);
                InterfaceID = (string)joInParam["InterfaceID"];
                iArgs.Add("InterfaceID =" + InterfaceID);
                // The key here is "InterfaceDr" with a capital I, unlike the lower-camel
                // "hospitalDr"; a caller that sends "interfaceDr" makes this cast fail.
                interfaceDr = (int)joInParam["InterfaceDr"];
                // Operator type is fixed to "3" whatever the input says.
                operatorType = "3";
                iArgs.Add("operatorType =" + operatorType);
                centerURL = (string)joInParam["centerURL"];
                iArgs.Add("centerURL =" + centerURL);
                hospitalAreaCode = (string)joInParam["areaCode"];//his配置
                iArgs.Add("hospitalAreaCode =" + hospitalAreaCode);
                businessDllName = (string)joInParam["dllName"];//his配置
                iArgs.Add("businessDllName =" + businessDllName);
                hospitalNO = (string)joInParam["hospitalNO"];//his配置
                iArgs.Add("hospitalNO =" + hospitalNO);
				// Version, signature type and receiver code are constants, not read from the
				// input; every initializer in this class sets the same three values.
				interfaceVersion = "v1.0";//默认值
                iArgs.Add("interfaceVersion =" + interfaceVersion);
                signatureType = "sm3";//默认值
                iArgs.Add("signatureType =" + signatureType);
                receivedSystemCode = "YBXT";//默认值
                iArgs.Add("receivedSystemCode =" + receivedSystemCode);

                // Set before logging so the finally block takes the success branch; a return of 0
                // means all fields above were assigned.
                resultCode = 0;
                for (int i = 0; i < iArgs.Count; i++)
                    outputStr = outputStr + iArgs[i] + "\r\n";
                // Success is logged here and again in finally, so a successful Init writes two
                // entries with the same output text.
                writeLog("getInterfaceInfo", inParam, outputStr);

                return resultCode;
            }
            catch (Exception e)
            {
                // The message is kept only for the entry written in finally; callers see just -1.
                strErrMsg = "全局变量初始化异常：" + e.Message;
                return resultCode;
            }
            finally
            {
                // finally runs after the return value is fixed, so logging here cannot change the
                // result code.
                if (resultCode != 0)
                {
                    writeLog("全局变量初始化", inParam, "GlobalVariables.Init异常：" + strErrMsg);
                }
                else
                {
                    writeLog("全局变量初始化", inParam, outputStr);
                }

            }
        }

        /// <summary>
        /// 获取入参json配置的节点以及相关的参数项
        /// </summary>
        /// <param name="joInterface"></param>
        public static void getInterfaceInfo(JObject joInterface)
        {
            // Uses the same field mapping as Init but takes the parameter object directly, reads
            // no INI file and catches nothing, so a missing hospitalDr or InterfaceDr key throws
            // to the caller.
            List<string> iArgs = new List<string>();
            hospitalDr = (int)joInterface["hospitalDr"];
            iArgs.Add("hospitalDr =" + hospitalDr);
            hospitalName = (string)joInterface["hospitalName"];//配置医院名称后初始化
            iArgs.Add("hospitalName =" + hospitalName);
            operatorNO = (string)joInterface["operatorNO"];
            iArgs.Add("operatorNO =" + operatorNO);
            operatorName = (string)joInterface["operatorName"];
            iArgs.Add("operatorName =" + operatorName);
            InterfaceID = (string)joInterface["InterfaceID"];
            iArgs.Add("InterfaceID =" + InterfaceID);
            interfaceDr = (int)joInterface["InterfaceDr"];
            iArgs.Add("interfaceDr =" + interfaceDr);
            operatorType = "3";
            iArgs.Add("operatorType =" + operatorType);
            centerURL = (string)joInterface["centerURL"];
            iArgs.Add("centerURL =" + centerURL);
            hospitalAreaCode = (string)joInterface["areaCode"];//his配置
            iArgs.Add("hospitalAreaCode =" + hospitalAreaCode);
            businessDllName = (string)joInterface["dllName"];//his配置
            iArgs.Add("businessDllName =" + businessDllName);
            hospitalNO = (string)joInterface["hospitalNO"];//his配置
            iArgs.Add("hospitalNO =" + hospitalNO);
            interfaceVersion = "v1.0";//默认值
            iArgs.Add("interfaceVersion =" + interfaceVersion);
            signatureType = "sm3";//默认值
            iArgs.Add("signatureType =" + signatureType);
            receivedSystemCode = "YBXT";//默认值
            iArgs.Add("receivedSystemCode =" + receivedSystemCode);
            string outputStr = "";


            for (int i = 0; i < iArgs.Count; i++)
                outputStr = outputStr + iArgs[i] + "\r\n";
            // Logs under the name "getInterfaceInfo", with the input serialized back to JSON.
            writeLog("getInterfaceInfo", joInterface.ToString(), outputStr);
        }

        /// <summary>
        /// Maps a PascalCase record (HospitalDr, ID, CenterURL, DLLName and so on) onto the fields,
        /// with ID going to interfaceDr; operator number and name are left as they were, and
        /// nothing is logged.
        /// </summary>
        public static void setInterfaceGlobalVariables(JObject joInterface)
        {
            hospitalDr = (int)joInterface["HospitalDr"];
            hospitalName = (string)joInterface["HospitalName"];//配置医院名称后初始化
            InterfaceID = (string)joInterface["InterfaceID"];
            interfaceDr = (int)joInterface["ID"];
            operatorType = "3";
            centerURL = (string)joInterface["CenterURL"];
            hospitalAreaCode = (string)joInterface["AreaCode"];//his配置
            businessDllName = (string)joInterface["DLLName"];//his配置
            hospitalNO = (string)joInterface["HospitalNO"];//his配置
            interfaceVersion = "v1.0";//默认值
            signatureType = "sm3";//默认值
            receivedSystemCode = "YBXT";//默认值
        }

        /// <summary>
        /// Reads the same PascalCase record as setInterfaceGlobalVariables but also takes
        /// HospitalLevel, the only place in this class that sets hospitalLevel, and leaves
        /// hospitalName as it was. The assembled lines are not written anywhere.
        /// </summary>
        public static void getInterfaceInfoByIris(JObject joInterface)
        {
            List<string> iArgs = new List<string>();
            interfaceDr = (int)joInterface["ID"];
            iArgs.Add("interfaceDr =" + interfaceDr);
            InterfaceID = (string)joInterface["InterfaceID"];
            iArgs.Add("InterfaceID =" + InterfaceID);
            hospitalNO = (string)joInterface["HospitalNO"];
            iArgs.Add("hospitalNO =" + hospitalNO);
            hospitalDr = (int)joInterface["HospitalDr"];
            iArgs.Add("hospitalDr =" + hospitalDr);
            hospitalLevel = (string)joInterface["HospitalLevel"];
            iArgs.Add("hospitalLevel =" + hospitalLevel);
            centerURL = (string)joInterface["CenterURL"];
            iArgs.Add("centerURL =" + centerURL);
            hospitalAreaCode = (string)joInterface["AreaCode"];//his配置
            iArgs.Add("hospitalAreaCode =" + hospitalAreaCode);
            businessDllName = (string)joInterface["DLLName"];//his配置
            iArgs.Add("businessDllName =" + businessDllName);

            operatorType = "3";
            iArgs.Add("operatorType =" + operatorType);
            interfaceVersion = "v1.0";//默认值
            iArgs.Add("interfaceVersion =" + interfaceVersion);

            signatureType = "sm3";//默认值
            iArgs.Add("signatureType =" + signatureType);
            receivedSystemCode = "YBXT";//默认值
            iArgs.Add("receivedSystemCode =" + receivedSystemCode);

            string outputStr = "";
            for (int i = 0; i < iArgs.Count; i++)
                outputStr = outputStr + iArgs[i] + "\r\n";
        }

        /// <summary>
        /// 初始化HIS Iris地址
        /// </summary>
        public static void getIrisConfig()
        {
            // Fills the iris* fields from the HIS section, the same three values Init reads; the
            // collected text is not written to the log.
            List<string> iArgs = new List<string>();
            IniFile cfgFile = new IniFile(currentDirectory + "\\INSUConfigure.ini");
            irisServiceIP = cfgFile.ReadValue("HIS", "ip");
            iArgs.Add("irisServiceIP =" + irisServiceIP);
            irisServiceURL = cfgFile.ReadValue("HIS", "url");//Iris系统交易地址
            iArgs.Add("irisServiceURL =" + irisServiceURL);
            irisServiceAuthorization = cfgFile.ReadValue("HIS", "authorization");//Iris系统交易地址
            iArgs.Add("irisServiceAuthorization =" + irisServiceAuthorization);
            string outputStr = "";
            for (int i = 0; i < iArgs.Count; i++)
                outputStr = outputStr + iArgs[i];
        }

        /// <summary>
        /// 初始化HIS Iris地址
        /// </summary>
        public static void getHisIrisConfig()
        {
            // Fills the his* fields from the HIS section of the INI file beside the assembly.
            IniFile cfgFile = new IniFile(currentDirectory + "\\INSUConfigure.ini");
            hisIrisServiceIP = cfgFile.ReadValue("HIS", "ip");
            hisIrisServiceURL = cfgFile.ReadValue("HIS", "url");//Iris系统交易地址
            hisAuthorization = cfgFile.ReadValue("HIS", "authorization");
        }

        /// <summary>
        /// 初始化医保Iris地址
        /// </summary>
        public static void getInsuIrisConfig()
        {
            // Same as getHisIrisConfig but reads the INSU section, giving the insurance-side
            // service address and authorization.
            IniFile cfgFile = new IniFile(currentDirectory + "\\INSUConfigure.ini");
            insuIrisServiceIP = cfgFile.ReadValue("INSU", "ip");
            insuIrisServiceURL = cfgFile.ReadValue("INSU", "url");//Iris系统交易地址
            insuIrisServiceAuthorization = cfgFile.ReadValue("INSU", "authorization");
        }

        /// <summary>
        /// 获取入参json配置的节点以及相关的参数项
        /// </summary>
        /// <param name="joInParam"></param>
        public static void getInterfaceByHISParam(JObject joInParam)
        {
            // int.Parse on the token text accepts both a JSON number and a numeric string such as
            // "12". A missing key throws on ToString, and so does a missing hospitalName, while
            // the two operator fields become null when absent.
            hospitalDr = int.Parse(joInParam["hospitalDr"].ToString());
            interfaceDr = int.Parse(joInParam["InterfaceDr"].ToString());
            hospitalName = joInParam["hospitalName"].ToString();//配置医院名称后初始化
            operatorNO = (string)joInParam["operatorNO"];
            operatorName = (string)joInParam["operatorName"];
        }



        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="content"></param>
        public static void writeLog(string content)
        {
            // Logs go to a Log folder beside the assembly, one file per day named like
            // yyyy-MM-dd_InvokeDemo.Log, and both are created on first use.
            string filepath = currentDirectory + "\\Log";
            string filename = System.DateTime.Now.ToString("yyyy-MM-dd") + "_InvokeDemo.Log";
            if (!Directory.Exists(filepath))
            {
                Directory.CreateDirectory(filepath);
            }
            if (!File.Exists(filepath + "\\" + filename))
            {
                FileStream fs1 = File.Create(filepath + "\\" + filename);
                fs1.Close();
            }
            // The file is opened in append mode on each call and closed at the end, so entries
            // build up in the day's file and no handle is held between calls.
            FileStream fs = new FileStream(filepath + "\\" + filename, FileMode.Append, FileAccess.Write);
            StreamWriter m_streamWriter = new StreamWriter(fs);
            // Each entry starts with a timestamp line to ten-thousandths of a second, followed by
            // the raw content.
            string time = "**********" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + "***********" + "\r\n";
            m_streamWriter.WriteLine(time + content);
            m_streamWriter.Close();
            fs.Close();
        }

        /// <summary>
        /// 统一日志记录
        /// 记录交易名称，交易输入输出
        /// </summary>
        /// <param name="tradeName"></param>
        /// <param name="inParam"></param>
        /// <param name="outParam"></param>
        public static void writeLog(string tradeName, string inParam, string outParam)
        {
            // Uses the same folder and file rule as the single-argument overload, so both kinds of
            // entry interleave in the day's file.
            string filepath = currentDirectory + "\\Log";
            string filename = System.DateTime.Now.ToString("yyyy-MM-dd") + "_InvokeDemo.Log";
            // The timestamp is taken once so the header shows when the entry was built.
            string tm = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff");
            if (!Directory.Exists(filepath))
            {
                Directory.CreateDirectory(filepath);
            }
            if (!File.Exists(filepath + "\\" + filename))
            {
                FileStream fs1 = File.Create(filepath + "\\" + filename);
                fs1.Close();
            }
            FileStream fs = new FileStream(filepath + "\\" + filename, FileMode.Append, FileAccess.Write);
            StreamWriter m_streamWriter = new StreamWriter(fs);
            // Entry layout is a banner with the timestamp, then the trade name, the input and the
            // output, each on its own line; WriteLine adds one more line break after the trailing
            // CRLF, which leaves a blank line between entries.
            string content = "****************************交易开始(" + tm + ")****************************\r\n";
            content += "交易名称：" + tradeName + "\r\n";
            content += "交易入参：" + inParam + "\r\n";
            content += "交易出参：" + outParam + "\r\n";
            m_streamWriter.WriteLine(content);
            m_streamWriter.Close();
            fs.Close();
        }
        /// <summary>
        /// Builds the string that is signed for the CA info from nine fields joined by "|" in a
        /// fixed order: infno, msgid, hospitalAreaCode, patientAreaCode, interfaceVersion, inftime,
        /// hospitalNO, signno and the trimmed input. Empty fields keep their slot, so with no
        /// patientAreaCode the text reads "...|areaCode||v1.0|...". msgid and inftime must already
        /// be set for this call, which SetJsonParam does first.
        /// </summary>
        public static string JointCaInfo(string infno, string input)
        {
            string outStr = infno;//交易号
            outStr = outStr + "|" + msgid;//消息标识
            outStr = outStr + "|" + hospitalAreaCode;//就医交易地医保区划
            outStr = outStr + "|" + patientAreaCode;//患者险种所属统筹区编码
            outStr = outStr + "|" + interfaceVersion;//接口版本
            outStr = outStr + "|" + inftime;//交易时间
            outStr = outStr + "|" + hospitalNO;//医院编码
            outStr = outStr + "|" + signno;//医疗机构CA证书编号
            // Only leading and trailing whitespace of the input is removed; a null input throws
            // here.
            outStr = outStr + "|" + input.Trim();
            return outStr;
        }
		/// <summary>
		/// Builds the full request JSON for transaction infno around the input text and returns it
		/// serialized. It overwrites the shared msgid and inftime, and for codes in cryptList also
		/// certificationAuthorityInfo.
		/// </summary>
		public static string SetJsonParam(string infno, string input)
        {
            dynamic jo = new JObject();
            jo.infno = infno;
			// msgid is hospitalNO followed by an 18-character timestamp (yyyyMMddHHmmssffff), so a
			// hospitalNO of 12 characters gives a 30-character msgid.
			msgid = hospitalNO + System.DateTime.Now.ToString("yyyyMMddHHmmssffff");
			jo.msgid = msgid;
			jo.mdtrtarea_admvs = hospitalAreaCode;//就医地行政区划代码
			jo.insuplc_admdvs = patientAreaCode;//参保地统筹区
			jo.recer_sys_code = receivedSystemCode;//对方系统编号
            Common common = new Common();
			// dev_no comes from GetMAC on a new Common instance for each call.
			jo.dev_no = common.GetMAC();//设备MAC地址
			jo.dev_safe_info = deviceSafetyInfo;//设备安全
			// The header carries the literal "SM3withSM2", not the signatureType field, which the
			// initializers set to "sm3".
			jo.signtype = "SM3withSM2";//签名类型
			jo.infver = interfaceVersion;//版本
			jo.opter_type = operatorType;//操作员类型
			jo.opter = operatorNO;
			jo.opter_name = operatorName;
			// Stored in the shared field before JointCaInfo runs so that the signed string and the
			// header carry the same inf_time; this format stops at seconds, unlike msgid.
			inftime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			jo.inf_time = inftime;
			jo.fixmedins_code = hospitalNO;//定点医药机构编号
			jo.fixmedins_name = hospitalName;
			jo.sign_no = signno;
			// Parsed before the branch on both paths, so input must be a JSON object: text that is
			// not JSON throws, and a JSON array fails the JObject cast, even when the input is
			// encrypted later.
			JObject joinput = (JObject)JsonConvert.DeserializeObject(input);
			// Transaction codes whose input is signed and encrypted. Membership is an exact,
			// case-sensitive string match, so "2207A" and "S2101" are codes of their own, separate
			// from "2207" and "2101".
			List<string> cryptList = new List<string>() { "1101", "2102", "2102", "2201", "2207", "2207A", "2401", "2601", "3201", "3202", "3203","S2101","2304","S3501","S3203","9102"};
			// Any other code sends an empty cainfo and embeds the parsed input as a nested JSON
			// object.
			if (!cryptList.Contains(infno))
            {
                jo.cainfo = "";
                jo.Add("input", joinput);
            }
            else
            {
                WelriRenEncrypt welriRenEncrypt = new WelriRenEncrypt();
               
                // Signs the pipe-joined string built from this call's msgid and inftime, so the
                // two assignments above must come first.
                string cs = JointCaInfo(infno, input);
                //CA随机值
                certificationAuthorityInfo = hospitalNO + "|104|" + welriRenEncrypt.Signature(cs);
                // cainfo is hospitalNO, then "|104|", then the signature; the value is also kept
                // in the shared field, where the JObject overload reads it later.
                jo.cainfo = certificationAuthorityInfo;
                // On this path input becomes the string Encrypt returns, in place of the nested
                // object used on the other path.
                jo.input = welriRenEncrypt.Encrypt(input);
            }
            // Serialized with JObject's default indented formatting.
            return jo.ToString();
        }

        /// <summary>
        /// Variant that takes and returns a JObject. It never signs or encrypts and does not update
        /// msgid or inftime. It copies certificationAuthorityInfo as the last string-overload call
        /// for an encrypted code left it, or an empty value if no such call has run.
        /// </summary>
        public static JObject SetJsonParam(string infno, JObject joInput)
        {
            dynamic jo = new JObject();
            jo.infno = infno;
			jo.msgid = hospitalNO + System.DateTime.Now.ToString("yyyyMMddHHmmssffff");
			jo.mdtrtarea_admvs = hospitalAreaCode;//就医地行政区划代码
			jo.insuplc_admdvs = patientAreaCode;//参保地统筹区
			jo.recer_sys_code = receivedSystemCode;//对方系统编号
			Common common = new Common();
			jo.dev_no = common.GetMAC();//设备MAC地址
			jo.dev_safe_info = deviceSafetyInfo;//设备安全
            // Reuses the stored CA info rather than computing it for this infno and input.
            jo.cainfo = certificationAuthorityInfo;//CA签名认证
            jo.signtype = "SM3withSM2";//签名类型
			jo.infver = interfaceVersion;//版本
			jo.opter_type = operatorType;//操作员类型
			jo.opter = operatorNO;
			jo.opter_name = operatorName;
			jo.inf_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			jo.fixmedins_code = hospitalNO;//定点医药机构编号
			jo.fixmedins_name = hospitalName;
			jo.sign_no = signno;
            // The input is nested as given, and the object built here is returned.
            jo.Add("input", joInput);
            return jo;
        }
    }
}
