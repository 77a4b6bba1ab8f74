/*
 * Asks the HIS service for the hospital list, sending the logged-on hospital from GlobalVariables
 * inside the Iris base request.
 */
using MedicalInsurance.Common;
using MedicalInsurance.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MedicalInsurance.Business
{
    /// <summary>
    /// 对接Yun平台HIS的接口
    /// </summary>
    class HisServices
    {
        /// <summary>
        /// 获取医院列表
        /// </summary>
        /// <returns></returns>
        public JObject getHospital()
        {
            
            dynamic reqJobj = new JObject();
            // An empty hospID is sent, and only logonHospID carries a value.
            reqJobj.hospID = "";
            reqJobj.logonHospID = GlobalVariables.hospitalDr;


            JObject resultJson = JsonHelper.getIrisServiceInparamBaseJson("09010039",reqJobj);
            
            

            InvokeHelper invoke = new InvokeHelper();

            return invoke.invokeHISService(resultJson.ToString(), "获取医院列表");

        }
    }
}
