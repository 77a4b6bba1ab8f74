/*
 * Starts the program's main form for each test and clicks its buttons by name. Sample buttons fill
 * an input box, send buttons pass that input on, and the JSON left in an output box is parsed and
 * checked. Buttons that open a dialog are clicked with a callback that gets the dialog, reads its
 * controls and closes it by setting DialogResult or pressing OK; the call's result is then
 * compared with the text the form shows afterwards. Some tests also check globals or the server's
 * tables.
 */
using InsuInvokeDemo;
using MedicalInsurance.Common;
using MedicalInsurance.Forms;
using Newtonsoft.Json.Linq;
using PTControl.ClassLibrary;
using Sunny.UI;
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MedicalInsurance.Tests
{
    /// <summary>Form1's jobs, from the program's start, against the server stand-in.</summary>
    [Collection("server")]
    public class Form1Tests
    {
        private readonly InsuServerFixture server;

        public Form1Tests(InsuServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Each test disposes the form it starts with a using block.
        /// </summary>
        private static Form1 Start() => Ui.StartProgram();

        /// <summary>
        /// Reads the Text of any control found by name, whatever its type.
        /// </summary>
        private static string Text(Form form, string box)
        {
            return Ui.Get<Control>(form, box).Text;
        }

        [Fact]
        public void BusinessDllRegistersTheSampleThroughInterface7OfHospital63()
        {
            using (Form1 form = Start())
            {
                // The cancel-registration sample is loaded first because Register sends whatever
                // is in the input box.
                Ui.Click(form, "btCancelRegisterExample_Business");
                Ui.Click(form, "btRegister_Business");
                JObject reply = JObject.Parse(Text(form, "rtbOutparam_Business"));
                Assert.Equal(0, (int)reply["errorCode"]);
                Assert.Equal("Register", (string)reply["result"]["method"]);
                Assert.Equal("Z2C", (string)reply["result"]["businessType"]);
                // The send sets interfaceDr to 7 and hospitalNO to "H20".
                Assert.Equal(7, GlobalVariables.interfaceDr);
                Assert.Equal("H20", GlobalVariables.hospitalNO);
            }
        }

        [Fact]
        public void AnEmptyInputBoxGivesTheMessageAndSendsNothing()
        {
            using (Form1 form = Start())
            {
                // With an empty box each button shows its own prompt, and the shell's output box
                // stays empty.
                Assert.Equal(new[] { "请输入入参，如不了解入参格式可点击取消登记入参示例按钮！" }, Ui.Click(form, "btRegister_Business"));
                Assert.Equal(new[] { "请输入入参，如不了解入参格式可点击读卡示例按钮！" }, Ui.Click(form, "btReadCard_shell"));
                Assert.Equal("", Text(form, "rtbOutparam_shell"));
            }
        }

        [Fact]
        public void TradeLogIsStoredByTheIrisService()
        {
            using (Form1 form = Start())
            {
                Ui.Click(form, "btTradeLogExample_Business");
                Ui.Click(form, "btTradeLog_Business");
                Assert.Equal(0, (int)JObject.Parse(Text(form, "rtbOutparam_Business"))["errorCode"]);
                // At least one row is asserted rather than exactly one, because earlier runs
                // against the same server may have stored this MsgID already.
                JArray rows = server.Sql("SELECT count(*) AS n FROM MedInsu_Tables.TradeLog WHERE MsgID='H51010604235202205121515426364'");
                Assert.True((int)rows[0]["n"] >= 1);
            }
        }

        [Fact]
        public void PlatformDirectConnectAnswersFromTheShell()
        {
            using (Form1 form = Start())
            {
                Ui.Click(form, "btDirectConnectExample_Business");
                Ui.Click(form, "btDirectConnect_Business");
                JObject reply = JObject.Parse(Text(form, "rtbOutparam_Business"));
                Assert.Equal("PlatformDirectConnect", (string)reply["result"]["method"]);
                Assert.Equal("P1", (string)reply["result"]["businessType"]);
            }
        }

        /// <summary>
        /// Each row gives the sample button, send button, output box, expected method and expected
        /// business type.
        /// </summary>
        [Theory]
        [InlineData("btReadCardExample_Shell", "btReadCard_shell", "rtbOutparam_shell", "GetPatientInfo", "Z1")]
        [InlineData("btnReadCard_shell_outpat_ex", "btnReadCard_shell_outpat", "rtbOutparam_shell_outpat", "GetPatientInfo", "M1")]
        [InlineData("btnRegister_shell_outpat_ex", "btnRegister_shell_outpat", "rtbOutparam_shell_outpat", "Register", "Z2")]
        public void ShellCallsAnswerForTheirEntryAndBusinessType(string sample, string send, string outBox, string entry, string businessType)
        {
            using (Form1 form = Start())
            {
                Ui.Click(form, sample);
                Ui.Click(form, send);
                JObject reply = JObject.Parse(Text(form, outBox));
                Assert.Equal(entry, (string)reply["result"]["method"]);
                Assert.Equal(businessType, (string)reply["result"]["businessType"]);
            }
        }

        [Fact]
        public void SettlementInfoShowsTheConvertedSettlement()
        {
            using (Form1 form = Start())
            {
                DataTable info = null;
                Ui.Click(form, "btSetlForm_ex");
                var shown = Ui.Click(form, "btnSetlFormShow", d =>
                {
                    // The grid's table is captured inside the callback; OK closes the dialog and
                    // "111" is what the form shows afterwards.
                    info = (DataTable)((SettlementInfo)d).dgvSetlInfo.DataSource;
                    d.DialogResult = DialogResult.OK;
                });
                Assert.Equal("职工基本医疗保险", info.Select("Field='insutype'")[0]["Name"]);
                Assert.Equal(new[] { "111" }, shown);
            }
        }

        [Fact]
        public void PatientInsuInfoListsTheInsuranceRowsAndOkShowsTheChosenBalance()
        {
            using (Form1 form = Start())
            {
                int rows = 0;
                Ui.Click(form, "btPatInfo_ex");
                var shown = Ui.Click(form, "btnPatInfoShow", d =>
                {
                    UIDataGridView grid = ((PatientInsuInfo)d).dgvInsuInfo;
                    rows = grid.RowCount;
                    // The current cell is balc in row 0, so after OK the last message is that
                    // row's balance, 142.29.
                    grid.CurrentCell = grid.Rows[0].Cells["balc"];
                    d.DialogResult = DialogResult.OK;
                });
                Assert.Equal(3, rows);
                Assert.Equal("142.29", shown.Last());
            }
        }

        [Fact]
        public void OutpatientRegistrationOpensWithTheInsuranceTypeAndDiagnosis()
        {
            using (Form1 form = Start())
            {
                string insuType = null;
                int diagnoses = 0;
                Ui.Click(form, "btOutpatRegForm_ex");
                var shown = Ui.Click(form, "btnOutpatRegFormShow", d =>
                {
                    OutpatientRegistration reg = (OutpatientRegistration)d;
                    insuType = reg.dblkcbxInsuranceType.Text;
                    diagnoses = reg.DtDiagnose.Rows.Count;
                    d.DialogResult = DialogResult.OK;
                });
                Assert.Equal("职工基本医疗保险", insuType);
                Assert.Equal(1, diagnoses);
                Assert.Equal(new[] { "310" }, shown);
                // Opening again and choosing 390 changes the result from 310 to 390.
                Assert.Equal(new[] { "390" }, Ui.Click(form, "btnOutpatRegFormShow", ChooseInsuranceType390));
            }
        }

        [Fact]
        public void RegistrationEchoChoosesTheTypesAndLocksTheMedicalType()
        {
            using (Form1 form = Start())
            {
                string insuType = null, medType = null;
                bool medTypeEnabled = true;
                Ui.Click(form, "btRegInfo_ex");
                var shown = Ui.Click(form, "btnRegInfoShow", d =>
                {
                    OutpatientRegistration reg = (OutpatientRegistration)d;
                    insuType = reg.dblkcbxInsuranceType.Text;
                    medType = reg.dblkcbxMedicalType.Text;
                    medTypeEnabled = reg.dblkcbxMedicalType.Enabled;
                    d.DialogResult = DialogResult.OK;
                });
                // The echo's input carries InsuType 310, which the dialog preselects; its medical
                // type comes filled in and disabled.
                Assert.Equal("310", (string)JObject.Parse(Text(form, "rtbFormOutparam"))["data"]["InsuType"]);
                Assert.Equal("职工基本医疗保险", insuType);
                Assert.Equal("普通住院", medType);
                Assert.False(medTypeEnabled);
                Assert.Equal(new[] { "310" }, shown);
                Assert.Equal(new[] { "390" }, Ui.Click(form, "btnRegInfoShow", ChooseInsuranceType390));
            }
        }

        /// <summary>In the registration dialog, the user picks 390 instead of the preselected type and presses OK.</summary>
        private static void ChooseInsuranceType390(Form dialog)
        {
            OutpatientRegistration registration = (OutpatientRegistration)dialog;
            // Choosing by value picks 390 whatever its position in the list; PerformClick runs the
            // dialog's own OK handler rather than setting DialogResult directly.
            registration.dblkcbxInsuranceType.SelectedValue = "390";
            Ui.Get<Button>(registration, "btnOK").PerformClick();
        }

        [Fact]
        public void SettlementChecklistShowsTheAdmissionItWasGiven()
        {
            using (Form1 form = Start())
            {
                string admission = null;
                Ui.Click(form, "btSetlChecklist_ex");
                Ui.Click(form, "btnSetlChecklistShow", d => admission = ((SettlementChecklist)d).tbInsuAdm.Text);
                Assert.Contains("510100CD000116432312", admission);
            }
        }

        [Fact]
        public void ExceptionDialogAndClearingOpen()
        {
            using (Form1 form = Start())
            {
                Form opened = null;
                int tabs = 0, interfaces = 0;
                // The callback only records the dialog, so the assertion checks that the type
                // opened was HandleException.
                Ui.Click(form, "btnHandleExceptionShow", d => opened = d);
                Assert.IsType<HandleException>(opened);
                Ui.Click(form, "btnClearingShow", d =>
                {
                    tabs = Ui.Get<UITabControl>(d, "uiTabControl1").TabCount;
                    interfaces = Ui.Get<UIComboBox>(d, "cbxInterface").Items.Count;
                });
                // Clearing opens with four tabs and the same two interfaces the Clearing tests
                // expect.
                Assert.Equal(4, tabs);
                Assert.Equal(2, interfaces);
            }
        }

        [Fact]
        public void UnzipPutsTheFilesInDownload1111()
        {
            // A folder with a random name under the temp path holds the one file, which is then
            // zipped with an upper-case .ZIP extension.
            string source = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(source);
            File.WriteAllText(Path.Combine(source, "FSI0001.txt"), "1\t2");
            string zip = source + ".ZIP";
            ZipFile.CreateFromDirectory(source, zip);
            string target = Path.Combine(Environment.CurrentDirectory, "Download", "1111");
            // Download/1111 is deleted first so the final read sees only what this unzip wrote.
            if (Directory.Exists(target))
                Directory.Delete(target, true);
            using (Form1 form = Start())
            {
                Ui.Get<UIRichTextBox>(form, "rtbFormInparam").Text = zip;
                Ui.Click(form, "btnUnzip");
                // Unzipping a second time covers the case where the target folder already holds
                // the files.
                Ui.Click(form, "btnUnzip");
            }
            Assert.Equal("1\t2", File.ReadAllText(Path.Combine(target, "FSI0001.txt")));
        }
    }
}
