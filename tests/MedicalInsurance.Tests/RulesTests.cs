using MedicalInsurance.Common;
using MedicalInsurance.Helper;
using Newtonsoft.Json.Linq;
using System.IO;
using Xunit;

namespace MedicalInsurance.Tests
{
    /// <summary>The rules the jobs rest on: reply parsing, JSON paths, the ini file, the centre envelope, the globals.</summary>
    public class RulesTests
    {
        [Fact]
        public void BusinessReplyIsZeroOnlyForErrorCodeZeroAndTakesEitherMessage()
        {
            Assert.Equal(0, JsonHelper.parseBusinessJson(JObject.Parse("{\"errorCode\":0,\"errorMessage\":\"\"}"), out string err));
            Assert.Equal(-1, JsonHelper.parseBusinessJson(JsonHelper.getIrisExceptionJson(-1, "查询:", "超时"), out err));
            Assert.Equal("查询:超时", err);
            // centerServiceDownload reports its failure under "error".
            Assert.Equal(-1, JsonHelper.parseBusinessJson(JObject.Parse("{\"errorCode\":-100,\"error\":\"连接服务器失败!\"}"), out err));
            Assert.Equal("连接服务器失败!", err);
        }

        [Fact]
        public void CenterReplyIsZeroOnlyForInfcodeZeroAndFallsBackToErrorMessage()
        {
            Assert.Equal(0, JsonHelper.parseCenterReturnJson(JObject.Parse("{\"infcode\":0,\"output\":{}}"), out string err));
            Assert.Equal(-1, JsonHelper.parseCenterReturnJson(JObject.Parse("{\"infcode\":-1,\"err_msg\":\"重复申请\"}"), out err));
            Assert.Equal("重复申请", err);
            // invokeCenterService answers a failed response stream with Iris error JSON, which has no infcode.
            Assert.Equal(-1, JsonHelper.parseCenterReturnJson(JsonHelper.getIrisExceptionJson(-99, "获得响应流异常", "404"), out err));
            Assert.Equal("获得响应流异常404", err);
        }

        [Fact]
        public void JsonValueFollowsNestedAndIndexedPathsAndIsEmptyWhenAbsent()
        {
            JObject jo = JObject.Parse("{\"output\":{\"result\":[{\"succ_flag\":\"1\",\"prmmsg\":null}],\"stmtinfo\":{\"stmt_rslt\":\"0\"}}}");
            Assert.Equal("1", JsonHelper.getJsonValue(jo, "output.result[0].succ_flag"));
            Assert.Equal("", JsonHelper.getJsonValue(jo, "output.result[0].prmmsg"));
            Assert.Equal("", JsonHelper.getJsonValue(jo, "output.result[3].succ_flag"));
            Assert.Equal("", JsonHelper.getJsonValue(jo, "output.fileinfo.file_qury_no"));
            Assert.Equal("0", JObject.Parse(JsonHelper.getJsonValue(jo, "output.stmtinfo"))["stmt_rslt"].ToString());
        }

        [Fact]
        public void IniFileReadsTheKeyOfItsOwnSectionAndEmptyOtherwise()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "[HIS]\nurl=his\n; comment\n[INSU]\nurl = insu\n");
            IniFile ini = new IniFile(path);
            Assert.Equal("insu", ini.ReadValue("INSU", "url"));
            Assert.Equal("his", ini.ReadValue("HIS", "url"));
            Assert.Equal("", ini.ReadValue("HIS", "ip"));
            Assert.Equal("", new IniFile(path + ".missing").ReadValue("HIS", "url"));
        }

        [Fact]
        public void SignedTransactionsCarryCaInfoAndEncryptedInput()
        {
            GlobalVariables.hospitalNO = "H51010604235";
            string input = "{\"data\":{\"insutype\":\"310\",\"medfee_sumamt\":\"12.30\"}}";
            JObject envelope = JObject.Parse(GlobalVariables.SetJsonParam("3201", input));
            Assert.StartsWith("H51010604235|104|", envelope["cainfo"].ToString());
            Assert.Equal(JTokenType.String, envelope["input"].Type);
            Assert.Equal(input, new YinHaiEncrypt().Decrypt(envelope["input"].ToString()));
        }

        [Fact]
        public void PlainTransactionsCarryTheInputObjectAndNoCaInfo()
        {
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
