/*
 * Checks the envelope GlobalVariables.SetJsonParam builds for a transaction code, how
 * GlobalVariables.Init reads its params, and the reply InvokeHelper gives when the business DLL is
 * missing. The tests set static globals, so they depend on the assembly running tests one at a
 * time.
 */
using MedicalInsurance.Common;
using MedicalInsurance.Helper;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MedicalInsurance.Tests
{
    /// <summary>The rules the jobs rest on: the centre envelope, the globals, the business DLL call.</summary>
    public class RulesTests
    {
        [Fact]
        public void SignedTransactionsCarryCaInfoAndEncryptedInput()
        {
            // The cainfo field must begin with this hospital number followed by |104|.
            GlobalVariables.hospitalNO = "H51010604235";
            string input = "{\"data\":{\"insutype\":\"310\",\"medfee_sumamt\":\"12.30\"}}";
            JObject envelope = JObject.Parse(GlobalVariables.SetJsonParam("3201", input));
            Assert.StartsWith("H51010604235|104|", envelope["cainfo"].ToString());
            Assert.Equal(JTokenType.String, envelope["input"].Type);
            // Decrypting input must give back the exact string passed in, which shows the envelope
            // carries it as an encrypted string.
            Assert.Equal(input, new YinHaiEncrypt().Decrypt(envelope["input"].ToString()));
        }

        [Fact]
        public void PlainTransactionsCarryTheInputObjectAndNoCaInfo()
        {
            // Code 9001 takes the other branch: input stays a JSON object and cainfo is empty.
            JObject envelope = JObject.Parse(GlobalVariables.SetJsonParam("9001", "{\"signin\":{\"opter_no\":\"0\"}}"));
            Assert.Equal("", envelope["cainfo"].ToString());
            Assert.Equal("0", envelope["input"]["signin"]["opter_no"].ToString());
        }

        [Fact]
        public void InitLoadsTheGlobalsAndNeedsHospitalDr()
        {
            string ok = "{\"params\":[{\"hospitalDr\":55,\"InterfaceDr\":5,\"hospitalNO\":\"H51010604235\",\"centerURL\":\"http://127.0.0.1:1/center\"}]}";
            Assert.Equal(0, GlobalVariables.Init(ok));
            Assert.Equal(5, GlobalVariables.interfaceDr);
            Assert.Equal("H51010604235", GlobalVariables.hospitalNO);
            Assert.Equal("insu", GlobalVariables.insuIrisServiceURL);
            // Without hospitalDr in the first params entry, Init returns -1.
            Assert.Equal(-1, GlobalVariables.Init("{\"params\":[{\"InterfaceDr\":5}]}"));
        }

        [Fact]
        public void BusinessDllThatIsNotThereGivesErrorJson()
        {
            GlobalVariables.businessDllName = "NoSuchBusiness.dll";
            JObject reply = new InvokeHelper().InvokeBusinessDLL("Register", "{\"businessType\":\"Z2\"}");
            Assert.Equal(-1, (int)reply["errorCode"]);
        }
    }
}
