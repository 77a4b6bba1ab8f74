// 替身：医保壳动态库（PTMedInsuInterface.dll）。真实的动态库是完整的医保引擎；
// 替身只读取请求，并按读到的内容返回业务 JSON。
using System;
using Newtonsoft.Json.Linq;

namespace PTMedInsuInterface
{
    public class InsuBusiness
    {
        public string GetPatientInfo(string inParam) { return reply("GetPatientInfo", inParam); }
        public string Init(string inParam) { return reply("Init", inParam); }
        public string Register(string inParam) { return reply("Register", inParam); }
        public string FeeUpload(string inParam) { return reply("FeeUpload", inParam); }
        public string Settlement(string inParam) { return reply("Settlement", inParam); }
        public string PlatformDirectConnect(string inParam) { return reply("PlatformDirectConnect", inParam); }

        private static readonly string[] idKeys = { "hospID", "interfaceDr", "admID", "mdtrt_id", "psn_no" };

        private string reply(string methodName, string inParam)
        {
            JObject joRtn = new JObject();
            try
            {
                JObject joIn = JObject.Parse(inParam);
                string businessType = (string)joIn["businessType"] ?? "";
                if (businessType == "")
                    return error(methodName + "：缺少业务类型 businessType");

                JObject param = (joIn["params"] as JArray)?.Count > 0 ? joIn["params"][0] as JObject : null;
                JObject result = new JObject();
                result.Add("method", methodName);
                result.Add("businessType", businessType);
                foreach (string key in idKeys)
                {
                    JToken value = param?[key] ?? joIn[key];
                    if (value != null && value.Type != JTokenType.Null)
                        result.Add(key, value.ToString());
                }
                joRtn.Add("errorCode", 0);
                joRtn.Add("errorMessage", "");
                joRtn.Add("result", result);
                return joRtn.ToString();
            }
            catch (Exception ex)
            {
                return error(methodName + "：" + ex.Message);
            }
        }

        private static string error(string message)
        {
            JObject joRtn = new JObject();
            joRtn.Add("errorCode", -1);
            joRtn.Add("errorMessage", message);
            return joRtn.ToString();
        }
    }
}
