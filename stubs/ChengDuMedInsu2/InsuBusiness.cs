// 替身：业务动态库（ChengDuMedInsu2.dll，由接口记录的 DLLName 指定）。真实的动态库是完整的医保引擎；
// 替身只读取请求，并按读到的内容返回业务 JSON，没有可下载的目录。
using System;
using Newtonsoft.Json.Linq;

namespace ChengDuMedInsu2
{
    public class InsuBusiness
    {
        private static readonly string[] idKeys = { "hospID", "interfaceDr", "admID", "mdtrt_id", "psn_no" };

        public string Register(string inParam)
        {
            try
            {
                JObject joIn = JObject.Parse(inParam);
                string businessType = (string)joIn["businessType"] ?? "";
                if (businessType == "")
                    return error("Register：缺少业务类型 businessType");

                JObject param = (joIn["params"] as JArray)?.Count > 0 ? joIn["params"][0] as JObject : null;
                JObject result = new JObject();
                result.Add("method", "Register");
                result.Add("businessType", businessType);
                foreach (string key in idKeys)
                {
                    JToken value = param?[key] ?? joIn[key];
                    if (value != null && value.Type != JTokenType.Null)
                        result.Add(key, value.ToString());
                }
                JObject interfaceinfo = joIn["interfaceinfo"] as JObject;
                if (interfaceinfo != null)
                {
                    JObject echo = new JObject();
                    foreach (string key in new[] { "ID", "HospitalDr" })
                        if (interfaceinfo[key] != null && interfaceinfo[key].Type != JTokenType.Null)
                            echo.Add(key, interfaceinfo[key].ToString());
                    result.Add("interfaceinfo", echo);
                }

                JObject joRtn = new JObject();
                joRtn.Add("errorCode", 0);
                joRtn.Add("errorMessage", "");
                joRtn.Add("result", result);
                return joRtn.ToString();
            }
            catch (Exception ex)
            {
                return error("Register：" + ex.Message);
            }
        }

        public string Download(string inParam)
        {
            try
            {
                JObject.Parse(inParam);
                return error("Download：替身没有可下载的目录");
            }
            catch (Exception ex)
            {
                return error("Download：" + ex.Message);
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
