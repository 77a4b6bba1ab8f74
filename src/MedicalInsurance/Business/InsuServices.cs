/*
 * Asks the Iris service (code 09010082) for the highest version number of one directory type of
 * the current interface. It then copies result.MaxVersionNO to the top level of the reply.
 */
using MedicalInsurance.Common;
using MedicalInsurance.Helper;
using Newtonsoft.Json.Linq;

namespace MedicalInsurance.Business
{
    /// <summary>
    /// 医保 Iris 服务中的目录信息
    /// </summary>
    class InsuServices
    {
        /// <summary>
        /// 取目录的最大版本号，返回的业务信息顶层带 MaxVersionNO
        /// </summary>
        public JObject getDirectoryMaxVersionNO(int directoryType)
        {
            dynamic input = new JObject();
            input.InterfaceDr = GlobalVariables.interfaceDr;
            input.DirectoryType = directoryType;
            InvokeHelper invoke = new InvokeHelper();
            JObject joRtn = invoke.invokeInsuService(JsonHelper.getIrisServiceInparamBaseJson("09010082", input).ToString(), "获取目录最大版本号");
            // The value is copied up so callers can read joRtn["MaxVersionNO"] directly. The reply
            // is returned with no check on whether the call succeeded.
            joRtn["MaxVersionNO"] = JsonHelper.getJsonValue(joRtn, "result.MaxVersionNO");
            return joRtn;
        }
    }
}
