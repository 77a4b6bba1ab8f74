/*
 * Builds and reads the JSON envelopes exchanged with the Iris service and the centre. Both parse
 * methods work the same way: they read the message, return 0 only when the code field's text is
 * "0", and otherwise return -1 with a fallback message. Both rely on getJsonValue, which turns a
 * missing path or a JSON null into an empty string.
 */
using Newtonsoft.Json.Linq;

namespace MedicalInsurance.Helper
{
    /// <summary>
    /// Iris 服务与中心返回报文的组装与解析
    /// </summary>
    static class JsonHelper
    {
        /// <summary>
        /// 异常返回：{"errorCode":code,"errorMessage":desc+msg}
        /// </summary>
        public static JObject getIrisExceptionJson(int code, string desc, string msg)
        {
            dynamic jo = new JObject();
            jo.errorCode = code;
            jo.errorMessage = desc + msg;
            return jo;
        }

        /// <summary>
        /// 业务返回：errorCode 为 0 时返回 0，否则返回 -1，err 为错误信息
        /// </summary>
        public static int parseBusinessJson(JObject jo, out string err)
        {
            err = getJsonValue(jo, "errorMessage");
            // A code of 0 means success even when errorMessage is not empty, and err still carries
            // that text. A missing errorCode reads as "" and so counts as a failure.
            if (getJsonValue(jo, "errorCode") == "0")
                return 0;
            if (err == "")
                err = getJsonValue(jo, "error");
            return -1;
        }

        /// <summary>
        /// 中心返回：infcode 为 0 时返回 0，否则返回 -1，err 为错误信息
        /// </summary>
        public static int parseCenterReturnJson(JObject jo, out string err)
        {
            err = getJsonValue(jo, "err_msg");
            if (getJsonValue(jo, "infcode") == "0")
                return 0;
            if (err == "")
                err = getJsonValue(jo, "errorMessage");
            return -1;
        }

        /// <summary>
        /// 按路径（如 output.result[0].succ_flag）取值，不存在时返回空串，对象返回其 JSON 文本
        /// </summary>
        public static string getJsonValue(JObject jo, string path)
        {
            // The null-conditional operator makes a null object give an empty string instead of
            // throwing.
            JToken token = jo?.SelectToken(path);
            if (token == null || token.Type == JTokenType.Null)
                return "";
            return token.ToString();
        }

        /// <summary>
        /// Iris 服务入参：{"code":code,"params":[input]}
        /// </summary>
        public static JObject getIrisServiceInparamBaseJson(string code, JObject input)
        {
            JObject jo = new JObject();
            jo.Add("code", code);
            jo.Add("params", new JArray(input));
            return jo;
        }
    }
}
