/*
 * Starts the main form against the shared test server and checks the globals and tabs it loads. It
 * then points the config at a port nobody listens on and checks that the form still shows and that
 * an interface lookup returns errorCode -1.
 */
using InsuInvokeDemo;
using MedicalInsurance.Common;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using Xunit;

namespace MedicalInsurance.Tests
{
    /// <summary>
    /// Joins the collection that shares one InsuServerFixture, which xUnit passes to the
    /// constructor.
    /// </summary>
    [Collection("server")]
    public class StartTests
    {
        private readonly InsuServerFixture server;

        public StartTests(InsuServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void StartReadsTheIniAndLoadsTheFirstInterfaceOfHospital55()
        {
            using (Form1 form = Ui.StartProgram())
            {
                Assert.Equal("his", GlobalVariables.irisServiceURL);
                Assert.Equal(server.Url, GlobalVariables.insuIrisServiceIP);
                Assert.Equal(1, GlobalVariables.interfaceDr);
                Assert.Equal("H51010604235", GlobalVariables.hospitalNO);
                Assert.Equal(server.Url + "/center", GlobalVariables.centerURL);
                Assert.Equal(5, Ui.Get<UITabControl>(form, "tbcDemo").TabCount);
            }
        }

        [Fact]
        public void WithTheIrisServiceDownTheStartStaysOpenAndCallsGiveErrorJson()
        {
            // A freshly chosen free port has no listener, so every call to it fails; the finally
            // block writes the shared server's address back for later tests.
            InsuServerFixture.WriteConfig("http://127.0.0.1:" + InsuServerFixture.FreePort());
            try
            {
                using (Form1 form = new Form1())
                {
                    form.Show();
                    Assert.True(form.Visible);
                    JObject reply = new MedicalInsurance.Business.IrisInterfaceService().getCurrentInterface();
                    Assert.Equal(-1, (int)reply["errorCode"]);
                }
            }
            finally
            {
                InsuServerFixture.WriteConfig(server.Url);
            }
        }
    }
}
