// Stand-in for the insurance shell DLL (PTMedInsuInterface.dll). The real one is a whole insurance
// engine; this one only reads the request and answers business JSON built from what it read.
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
                    return error(methodName + ": businessType is missing");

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
                return error(methodName + ": " + ex.Message);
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
