/*
 * Builds JSON requests for two insurance-center operations and sends them through InvokeHelper.
 * DownDirectory wraps a version number in a "params" array, adds hospital and operator fields from
 * GlobalVariables, and passes the result to a business DLL's "Download" entry. SignIn sends the
 * operator number, MAC and IP as function 9001. When the reply's infcode is "0", it stores the
 * returned sign number in GlobalVariables.signno.
 */
using MedicalInsurance;
using MedicalInsurance.Common;
using MedicalInsurance.Helper;
using Newtonsoft.Json.Linq;
using System;
namespace MedicalInsurance.Business
{
    class CenterBusiness
    {
        public JObject DownDirectory(string funNO, string ver)
        {
            try
            {
                // dynamic lets fields be added to the JObjects by plain assignment.
                dynamic data, output1,rtn=new JObject();

                JArray level1 = new JArray();

                output1 = new JObject();
                output1.ver = ver;

                data= new JObject();
                data.data = output1;
                level1.Add(data);

                rtn.code = "";
                // "params" is a C# keyword, so this field is added by name rather than through
                // dynamic member syntax.
                rtn.Add("params", level1);
                rtn.hospitalNO = GlobalVariables.hospitalNO;
                rtn.hospitalName = GlobalVariables.hospitalName;
                rtn.InterfaceID = GlobalVariables.InterfaceID;
                rtn.businessType = "DirectoryDownload";
                rtn.funNO = funNO;
                rtn.operatorNO = GlobalVariables.operatorNO;
                rtn.operatorName = GlobalVariables.operatorName;

                InvokeHelper invokeHelper = new InvokeHelper();
                return invokeHelper.InvokeBusinessDLL("Download", rtn.ToString());
                }
                catch (Exception ex)
                {
                // Any failure while building or invoking is returned as error JSON with code -1
                // instead of being thrown.
                return JsonHelper.getIrisExceptionJson(-1, "DownDirectory:", ex.Message);
                }
        }

        public int SignIn(out JObject joRtn)
        {
            string rtn = "",signMsg="";
            try
            {

                dynamic data, output_b;

                output_b = new JObject();
                output_b.opter_no = GlobalVariables.operatorNO;
                Common.Common common = new Common.Common();
                output_b.mac = common.GetMAC();
                output_b.ip = common.GetIP();

                data = new JObject();
                data.signin = output_b;

                rtn = GlobalVariables.SetJsonParam("9001", data.ToString());

                InvokeHelper invokeHelper = new InvokeHelper();
                signMsg = invokeHelper.invokeCenterService("9001", data.ToString()).ToString();

                // A reply that is not JSON or lacks infcode throws here and is handled by the
                // catch, which returns -2.
                joRtn = JObject.Parse(signMsg);
                if (joRtn["infcode"].ToString() == "0")
                {
                    // The reply must contain output.signinoutb.sign_no, or the lookup throws and
                    // the catch returns -2.
                    GlobalVariables.signno = joRtn["output"]["signinoutb"]["sign_no"].ToString();
                    return 0;

                }
                else
                {
                    // A -1 result means the service rejected the sign-in, and joRtn still holds
                    // its full reply.
                    return -1;
                }
            }
            catch (Exception ex)
            {
                joRtn = new JObject();
                joRtn.Add("infcode", -1);
                // signMsg is still empty if the failure came before the service replied, so
                // err_msg then holds only the exception text.
                joRtn.Add("err_msg", signMsg + ex.Message);
                return -2;
            }

        }
      
    }
}
