/*
 * Fetches the interface records for the current hospital and interface from the Iris service (code
 * 09010080). It takes the first record, passes it to GlobalVariables.getInterfaceInfoByIris and
 * returns it. A reply that parseBusinessJson rejects goes back unchanged. An empty list or any
 * thrown exception becomes an error JSON with code -1.
 */
using MedicalInsurance.Common;
using MedicalInsurance.Helper;
using Newtonsoft.Json.Linq;
using System;

namespace MedicalInsurance.Business
{
    /// <summary>
    /// 医保 Iris 服务中的接口信息
    /// </summary>
    class IrisInterfaceService
    {
        /// <summary>
        /// 取当前医院的当前接口（interfaceDr 为 0 时取医院的第一个接口），成功时载入全局变量并返回接口记录，失败返回错误信息
        /// </summary>
        public JObject getCurrentInterface()
        {
            try
            {
                dynamic input = new JObject();
                input.HospitalDr = GlobalVariables.hospitalDr;
                input.InterfaceDr = GlobalVariables.interfaceDr;
                InvokeHelper invoke = new InvokeHelper();
                JObject joRtn = invoke.invokeInsuService(JsonHelper.getIrisServiceInparamBaseJson("09010080", input).ToString(), "获取接口信息");
                // A non-zero result from parseBusinessJson returns the service reply as is;
                // errorMessage is not used here.
                if (JsonHelper.parseBusinessJson(joRtn, out string errorMessage) != 0)
                    return joRtn;
                JArray interfaces = (JArray)joRtn["result"];
                if (interfaces.Count == 0)
                    return JsonHelper.getIrisExceptionJson(-1, "getCurrentInterface:", "未找到医院" + GlobalVariables.hospitalDr + "的接口信息");
                // Only the first record is used, even when the service returns several interfaces.
                JObject joInterface = (JObject)interfaces[0];
                GlobalVariables.getInterfaceInfoByIris(joInterface);
                return joInterface;
            }
            catch (Exception ex)
            {
                // Also catches a result that is missing or is not an array, because then the cast
                // or interfaces.Count throws.
                return JsonHelper.getIrisExceptionJson(-1, "getCurrentInterface:", ex.Message);
            }
        }
    }
}
