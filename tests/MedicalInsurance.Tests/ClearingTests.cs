/*
 * Drives the Clearing form through its buttons and menu items against the shared server fixture,
 * then checks its grids, logs and globals and the rows the server holds afterwards. Most tests
 * that need data insert HIS and centre settlements into a month of 2024 that no other test uses,
 * so tests in the "server" collection don't change each other's totals. OpenMarchSummary is the
 * exception: several tests share its March rows, so it inserts them only once. Open starts the
 * program before it creates Clearing, so start-up settings are in place when the form loads.
 * Choose and Sort find rows by their DataRow rather than by grid index, because sorting reorders
 * the displayed rows but not the table.
 */
using InsuInvokeDemo;
using MedicalInsurance.Common;
using MedicalInsurance.Forms;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MedicalInsurance.Tests
{
    /// <summary>Clearing's jobs, opened after the program's start, on settlements each test puts in its own month.</summary>
    [Collection("server")]
    public class ClearingTests
    {
        /// <summary>
        /// Fixture shared by the collection; its Sql runs a statement on the server and returns the
        /// rows as a JArray.
        /// </summary>
        private readonly InsuServerFixture server;

        public ClearingTests(InsuServerFixture server)
        {
            this.server = server;
        }

        /// <summary>The columns of a settlement of hospital 55 in HIS; the values follow in each test.</summary>
        private const string HisSettlement = "INSERT INTO MedInsu_Tables.Settlement(Hosp_Dr, Interface_Dr, MdtrtID, SettlementID, PersonnelNO, PatientName, admType, InsuranceType, ClearingType, ClearingWay, ClearingOrgan, insuplc_admdvs, BillType, Sumamt, FundPaySumamt, AccountPaySumamt, PersonCashPay, HealthInsurancePay, SettlementTime, OccurTime, ValidFlag) VALUES ";

        /// <summary>The columns of a settlement in the centre's ledger; the values follow in each test.</summary>
        private const string CentreSettlement = "INSERT INTO CenterSettlement(fixmedins_code, setl_id, mdtrt_id, psn_no, insutype, clr_type, setl_optins, insuplc_admdvs, medfee_sumamt, fund_pay_sumamt, acct_pay, cash_payamt, setl_time, refd_setl_flag) VALUES ";

        /// <summary>
        /// The program is started and its main form disposed at once, so only the effects of
        /// start-up remain; Show raises Load, which fills the form's lists.
        /// </summary>
        private static Clearing Open()
        {
            using (Ui.StartProgram()) { }
            Clearing clearing = new Clearing();
            clearing.Show();
            return clearing;
        }

        private static T Get<T>(Clearing c, string name) => Ui.Get<T>(c, name);

        /// <summary>
        /// Cast of the grid's DataSource; a grid bound to anything other than a DataTable throws
        /// here.
        /// </summary>
        private static DataTable Table(Clearing c, string grid) => (DataTable)Get<UIDataGridView>(c, grid).DataSource;

        /// <summary>
        /// Sets both pickers as given; nothing checks that from comes before to.
        /// </summary>
        private static void Range(Clearing c, string st, string ed, DateTime from, DateTime to)
        {
            Get<UIDatetimePicker>(c, st).Value = from;
            Get<UIDatetimePicker>(c, ed).Value = to;
        }

        /// <summary>Makes the first row matching filter the current row of the grid, wherever sorting put it.</summary>
        private static void Choose(Clearing c, string grid, string filter)
        {
            // Select(filter)[0] throws if no row matches, so the filter must name a row that is in
            // the table.
            DataRow row = Table(c, grid).Select(filter)[0];
            UIDataGridView dgv = Get<UIDataGridView>(c, grid);
            // Matches on DataRow identity through each grid row's DataRowView, so the right row is
            // found after a sort; First throws if the row is not displayed.
            dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem).Row == row).Cells[0];
        }

        /// <summary>Sorts the grid by a column, as a click on the column header does.</summary>
        private static void Sort(Clearing c, string grid, string column, ListSortDirection direction)
        {
            UIDataGridView dgv = Get<UIDataGridView>(c, grid);
            // Sorting a grid bound to a DataTable reorders its view only, so table indexes and
            // grid indexes stop lining up after this.
            dgv.Sort(dgv.Columns[column], direction);
        }

        /// <summary>Interface 5, the summary of March 2024.</summary>
        private Clearing OpenMarchSummary()
        {
            // Guard on T2403001: the rows go in only on the first call, so the tests that reuse
            // them don't get doubled totals.
            if (server.Sql("SELECT count(*) AS n FROM MedInsu_Tables.Settlement WHERE SettlementID='T2403001'")[0]["n"].ToString() == "0")
            {
                // Four settlements: two of 310/21 (100.00 and 50.50), one of 390/11 (80.00) and
                // one of 510/21 (30.00), 260.50 in all.
                server.Sql(HisSettlement +
                    "(55, 5, 'MT2403001', 'T2403001', 'PT2403001', '患者T2403001', '2', '310', '21', '1', '510100', '510106', 1, 100.00, 60.00, 20.00, 20.00, 60.00, '2024-03-04 09:00:00', '2024-03-04 09:00:00', 1), " +
                    "(55, 5, 'MT2403002', 'T2403002', 'PT2403002', '患者T2403002', '2', '310', '21', '1', '510100', '510106', 1, 50.50, 30.00, 10.50, 10.00, 30.00, '2024-03-05 09:00:00', '2024-03-05 09:00:00', 1), " +
                    "(55, 5, 'MT2403003', 'T2403003', 'PT2403003', '患者T2403003', '2', '390', '11', '1', '510100', '510106', 1, 80.00, 40.00, 0, 40.00, 40.00, '2024-03-06 09:00:00', '2024-03-06 09:00:00', 1), " +
                    "(55, 5, 'MT2403004', 'T2403004', 'PT2403004', '患者T2403004', '2', '510', '21', '1', '510100', '510106', 1, 30.00, 20.00, 5.00, 5.00, 20.00, '2024-03-07 09:00:00', '2024-03-07 09:00:00', 1)");
                // T2403003 differs at the centre; T2403004 is not there.
                server.Sql(CentreSettlement +
                    "('H51010604235', 'T2403001', 'MT2403001', 'PT2403001', '310', '21', '510100', '510106', 100.00, 60.00, 20.00, 20.00, '2024-03-04 09:00:00', '0'), " +
                    "('H51010604235', 'T2403002', 'MT2403002', 'PT2403002', '310', '21', '510100', '510106', 50.50, 30.00, 10.50, 10.00, '2024-03-05 09:00:00', '0'), " +
                    "('H51010604235', 'T2403003', 'MT2403003', 'PT2403003', '390', '11', '510100', '510106', 88.00, 40.00, 0, 40.00, '2024-03-06 09:00:00', '0')");
            }
            Clearing c = Open();
            // Index 1 is the interface whose selection sets interfaceDr to 5, as the load test
            // asserts.
            Get<UIComboBox>(c, "cbxInterface").SelectedIndex = 1;
            // Runs from 1 March to 1 April 2024, so all four March settlements fall inside it.
            Range(c, "dpST", "dpED", new DateTime(2024, 3, 1), new DateTime(2024, 4, 1));
            Ui.Click(c, "btnQuerySettlSummary");
            return c;
        }

        /// <summary>
        /// Load fills both interface lists with two entries each and leaves the clearing-type box
        /// empty; choosing index 1 sets interfaceDr and points centerURL at the server's /center
        /// path.
        /// </summary>
        [Fact]
        public void LoadFillsTheListsAndChoosingAnInterfaceSetsTheGlobals()
        {
            using (Clearing c = Open())
            {
                Assert.Equal(2, Get<UIComboBox>(c, "cbxInterface").Items.Count);
                Assert.Equal(2, Get<UIComboBox>(c, "cbInterface_3").Items.Count);
                Assert.True(Get<UIComboBox>(c, "cbxInsuType").Items.Count >= 4);
                Assert.Equal("", Get<UIComboBox>(c, "cbxClrType").Text);
                Assert.True(Get<UIComboBox>(c, "cbClrWay_2").Items.Count >= 2);
                Assert.Contains(Get<UIDataGridView>(c, "dgvSettlSummary").Columns.Cast<DataGridViewColumn>(), col => col.Name == "medfee_sumamt");
                Get<UIComboBox>(c, "cbxInterface").SelectedIndex = 1;
                Assert.Equal(5, GlobalVariables.interfaceDr);
                Assert.Equal(server.Url + "/center", GlobalVariables.centerURL);
            }
        }

        /// <summary>
        /// With every group on, the rows fall into three groups (310/21, 390/11, 510/21); the 310
        /// row adds 100.00+50.50=150.5 and 20.00+10.50=30.5 over 2 settlements.
        /// </summary>
        [Fact]
        public void SummaryTotalsTheSettlementsOfTheRangeByGroup()
        {
            using (Clearing c = OpenMarchSummary())
            {
                DataTable dt = Table(c, "dgvSettlSummary");
                Assert.Equal(3, dt.Rows.Count);
                DataRow row = dt.Select("insutype='310'")[0];
                Assert.Equal(150.5, Convert.ToDouble(row["medfee_sumamt"]));
                Assert.Equal(2L, Convert.ToInt64(row["fixmedins_setl_cnt"]));
                Assert.Equal(30.5, Convert.ToDouble(row["acct_pay"]));
                // Without the insurance-type group, its filter still applies; without any group, one total.
                UICheckBoxGroup groups = Get<UICheckBoxGroup>(c, "cbgGroupSet");
                // Item 1 of the group set is the insurance-type group; the 310 filter alone still
                // gives 150.5.
                groups.SetItemCheckState(1, false);
                Get<UIComboBox>(c, "cbxInsuType").SelectedValue = "310";
                Ui.Click(c, "btnQuerySettlSummary");
                Assert.Equal(150.5, Convert.ToDouble(Table(c, "dgvSettlSummary").Rows[0]["medfee_sumamt"]));
                // All five group items are unchecked, so one row remains: 100+50.5+80+30=260.5.
                for (int i = 0; i < 5; i++)
                    groups.SetItemCheckState(i, false);
                Get<UIComboBox>(c, "cbxInsuType").SelectedIndex = -1;
                Ui.Click(c, "btnQuerySettlSummary");
                Assert.Equal(260.5, Convert.ToDouble(Table(c, "dgvSettlSummary").Rows.Cast<DataRow>().Single()["medfee_sumamt"]));
            }
        }

        /// <summary>
        /// The ascending sort puts 510 (30), 390 (80) and 310 (150.5) in that order, so Choose has
        /// to find the rows by their content.
        /// </summary>
        [Fact]
        public void TotalCheckAgreesWithTheLedgerOrGivesTheCentresDescription()
        {
            using (Clearing c = OpenMarchSummary())
            {
                Sort(c, "dgvSettlSummary", "medfee_sumamt", ListSortDirection.Ascending);
                Choose(c, "dgvSettlSummary", "insutype='310'");
                // signno is cleared so the later assertion shows that the check set it again.
                GlobalVariables.signno = "";
                Assert.Equal(new[] { "对总账成功" }, Ui.Click(c, "tsmCheck_Single"));
                Assert.NotEqual("", GlobalVariables.signno);
                // For the 390 group the centre holds 88.00 against HIS's 80.00, so the failure
                // text carries the centre's figure.
                Choose(c, "dgvSettlSummary", "insutype='390'");
                string failed = Ui.Click(c, "tsmCheck_Single").Single();
                Assert.StartsWith("对总账失败：", failed);
                Assert.Contains("88", failed);
                // A reply whose output does not decrypt is a failure of the check.
                using (FixedReplyServer centre = new FixedReplyServer("{\"infcode\":0,\"err_msg\":\"\",\"output\":\"00\"}"))
                {
                    // The check now goes to a server whose reply has infcode 0 but an output that
                    // does not decrypt; centerURL keeps this value after the using block.
                    GlobalVariables.centerURL = centre.Url;
                    Assert.StartsWith("对总账失败：", Ui.Click(c, "tsmCheck_Single").Single());
                }
            }
        }

        /// <summary>
        /// Of the three groups, 390 differs at the centre and 510 is missing there, so two of three
        /// fail and each row gets its own log line.
        /// </summary>
        [Fact]
        public void BatchTotalCheckLogsEveryRow()
        {
            using (Clearing c = OpenMarchSummary())
            {
                Assert.Equal(new[] { "批量对总账完成，共3行，失败2行" }, Ui.Click(c, "tsmCheck_Batch"));
                string log = Get<UIRichTextBox>(c, "rtbCheckLog").Text;
                Assert.Contains("险种：310，清算类别：21，清算机构：510100；对总账成功", log);
                Assert.Contains("险种：510，清算类别：21，清算机构：510100；对总账失败", log);
            }
        }

        /// <summary>
        /// The 310 row's HIS records are T2403001 and T2403002; they are sorted before the
        /// comparison because the grid's order is not asserted.
        /// </summary>
        [Fact]
        public void HisRecordsAreTheSettlementsOfTheChosenRow()
        {
            using (Clearing c = OpenMarchSummary())
            {
                Choose(c, "dgvSettlSummary", "insutype='310'");
                Ui.Click(c, "tsmHisRecord");
                DataTable his = Table(c, "dgvHisSettlRec");
                Assert.Equal(new[] { "T2403001", "T2403002" }, his.Rows.Cast<DataRow>().Select(r => r["SettlementID"].ToString()).OrderBy(s => s));
                UIDataGridView grid = Get<UIDataGridView>(c, "dgvHisSettlRec");
                // The table index serves as the grid index here because this grid has not been
                // sorted; tsmAccountPay reports T2403002's account payment, 10.50.
                grid.CurrentCell = grid.Rows[his.Rows.IndexOf(his.Select("SettlementID='T2403002'")[0])].Cells[0];
                Assert.Equal(new[] { "10.5" }, Ui.Click(c, "tsmAccountPay"));
            }
        }

        /// <summary>
        /// The 510 group's detail check shows no message, and the centre detail grid still lists
        /// T2403004, which HIS has but the centre lacks, with result "1".
        /// </summary>
        [Fact]
        public void DetailCheckFindsASettlementMissingAtTheCentre()
        {
            using (Clearing c = OpenMarchSummary())
            {
                Choose(c, "dgvSettlSummary", "insutype='510'");
                Assert.Empty(Ui.Click(c, "tsmCheckDetail_Single"));
                DataRow missing = Table(c, "dgvCenterSettlRec").Select("setl_id='T2403004'").Single();
                Assert.Equal("1", missing["stmt_rslt"]);
                Assert.Contains("中心无此结算记录", missing["memo"].ToString());
                // The upload carries the zip's own name; the result is unpacked into a folder named after its file.
                JArray files = server.Sql("SELECT filename FROM CenterFile ORDER BY file_qury_no DESC LIMIT 2");
                Assert.Matches(@"^\d{18}\.zip$", files[1]["filename"].ToString());
                string result = files[0]["filename"].ToString();
                // Dropping the last four characters of the result's name (".zip") gives the folder
                // under Download that should hold result.txt.
                Assert.True(File.Exists(Path.Combine(Environment.CurrentDirectory, "Download", result.Substring(0, result.Length - 4), "result.txt")));
            }
        }

        [Fact]
        public void BatchDetailCheckLogsEveryRow()
        {
            using (Clearing c = OpenMarchSummary())
            {
                // All three groups pass the detail check even though two failed the total check,
                // so the log has three completion lines.
                Assert.Equal(new[] { "批量检查明细完成，共3行，失败0行" }, Ui.Click(c, "tsmCheckDetail_Batch"));
                string log = Get<UIRichTextBox>(c, "rtbCheckDetailLog").Text;
                Assert.Equal(3, log.Split('\n').Count(l => l.Contains("检查明细完成，中心明细")));
            }
        }

        [Fact]
        public void ManualStepsRunInOrderUpToTheImportedResult()
        {
            using (Clearing c = OpenMarchSummary())
            {
                Choose(c, "dgvSettlSummary", "insutype='310'");
                Ui.Click(c, "tsmHisRecord");
                TextBox tmp = Get<TextBox>(c, "tbTmp");
                // Before compress there is no zip: the upload fails and sends nothing.
                string files = "SELECT count(*) AS n FROM CenterFile";
                // CenterFile count before the upload, so the failed upload can be shown to add no
                // row.
                int before = (int)server.Sql(files)[0]["n"];
                Assert.ThrowsAny<Exception>(() => Ui.Click(c, "tsmUploadZIP"));
                Assert.Equal(before, (int)server.Sql(files)[0]["n"]);
                // Export, compress, encrypt and upload have to run in this order; each step works
                // on what the step before it left behind.
                Ui.Click(c, "tsmExport");
                Ui.Click(c, "tsmCompress");
                Ui.Click(c, "tsmZIPToSDec");
                Ui.Click(c, "tsmUploadZIP");
                // tbTmp passes the newest file query number, the upload's, to tsm3202.
                tmp.Text = server.Sql("SELECT max(file_qury_no) AS n FROM CenterFile")[0]["n"].ToString();
                Ui.Click(c, "tsm3202");
                // After 3202 the newest row is the result file, and its number is what the
                // download reads from tbTmp.
                tmp.Text = server.Sql("SELECT max(file_qury_no) AS n FROM CenterFile")[0]["n"].ToString();
                string result = Path.Combine(Environment.CurrentDirectory, "Download", "result.txt");
                // The old result.txt is removed so the import has to read the file that this
                // download unpacks.
                File.Delete(result);
                Ui.Click(c, "tsmDownload");
                Ui.Click(c, "tsmUnCompress");
                tmp.Text = result;
                Ui.Click(c, "tsmImport");
                DataTable centre = Table(c, "dgvCenterSettlRec");
                // T2403002 matches at the centre, so the imported result marks it "0".
                Assert.Equal("0", centre.Select("setl_id='T2403002'").Single()["stmt_rslt"]);
            }
        }

        [Fact]
        public void CompareMarksSettlementsMissingOnEitherSide()
        {
            using (Clearing c = OpenMarchSummary())
            {
                Choose(c, "dgvSettlSummary", "insutype='310'");
                Ui.Click(c, "tsmHisRecord");
                string file = Path.GetTempFileName();
                // Tab-separated centre rows: the first matches T2403001, the second is X2403009,
                // which HIS does not have; T2403002 is left out on purpose.
                File.WriteAllLines(file, new[] { "PT2403001\tMT2403001\tT2403001\tm1\t0\t0\t\t100\t60\t20", "PX\tMX\tX2403009\tm1\t1\t0\t\t5\t5\t0" });
                Get<TextBox>(c, "tbTmp").Text = file;
                Ui.Click(c, "tsmImport");
                Ui.Click(c, "tsmCompareDetail");
                string log = Get<UIRichTextBox>(c, "rtbCheckDetailLog").Text;
                Assert.Contains("HIS结算ID:T2403002在中心明细中未找到数据！", log);
                Assert.Contains("中心结算ID:X2403009在HIS明细中未找到数据！", log);
                Assert.DoesNotContain("T2403001", log);
                // Row 1 is X2403009, the second line of the file, and it is painted red because
                // HIS has no match for it.
                Assert.Equal(Color.Red, Get<UIDataGridView>(c, "dgvCenterSettlRec").Rows[1].DefaultCellStyle.BackColor);
            }
        }

        [Fact]
        public void HandMadeTotalCheckSendsTheTypedJson()
        {
            using (Clearing c = Open())
            {
                // TradeLog rows for InfNo 3201 are counted before and after, so each hand check
                // has to add exactly one.
                string count = "SELECT count(*) AS n FROM MedInsu_Tables.TradeLog WHERE InfNo='3201'";
                int before = (int)server.Sql(count)[0]["n"];
                // The JSON typed into the detail-check log box is what tsmHandCheck sends.
                Get<UIRichTextBox>(c, "rtbCheckDetailLog").Text = "{\"data\":{\"insutype\":\"310\",\"clr_type\":\"21\",\"setl_optins\":\"HAND0001\",\"medfee_sumamt\":\"0\",\"fund_pay_sumamt\":\"0\",\"acct_pay\":\"0\",\"fixmedins_setl_cnt\":\"0\",\"stmt_begndate\":\"2024-01-01 00:00:00\",\"stmt_enddate\":\"2024-01-02 00:00:00\"}}";
                Ui.Click(c, "tsmHandCheck");
                Assert.Equal(before + 1, (int)server.Sql(count)[0]["n"]);
                // A call to a centre that is down is logged too.
                GlobalVariables.centerURL = "http://127.0.0.1:" + InsuServerFixture.FreePort() + "/center";
                Ui.Click(c, "tsmHandCheck");
                Assert.Equal(before + 2, (int)server.Sql(count)[0]["n"]);
            }
        }

        /// <summary>Interface 5, the clearing summary of the given month.</summary>
        private Clearing OpenClearingSummary(int month)
        {
            Clearing c = Open();
            Get<UIComboBox>(c, "cbInterface_2").SelectedIndex = 1;
            // Runs from the first minute of the month to its last: for May, 2024-05-01 00:00 to
            // 2024-05-31 23:59.
            Range(c, "dpST_2", "dpED_2", new DateTime(2024, month, 1), new DateTime(2024, month, 1).AddMonths(1).AddMinutes(-1));
            Ui.Click(c, "btnQueryClrSum");
            return c;
        }

        /// <summary>
        /// Opens the clearing records of the given month, by the time mode at index 1, for the
        /// interface at interfaceIndex.
        /// </summary>
        private Clearing OpenClearingRecords(int month, int interfaceIndex)
        {
            Clearing c = Open();
            Get<UIComboBox>(c, "cbInterface_3").SelectedIndex = interfaceIndex;
            Get<UIRadioButtonGroup>(c, "rbgTimeWay").SelectedIndex = 1;
            // Runs from the first to the last day of the month, 2024-05-31 00:00 for May.
            Range(c, "dpST_3", "dpED_3", new DateTime(2024, month, 1), new DateTime(2024, month, 1).AddMonths(1).AddDays(-1));
            Ui.Click(c, "btnQueryClearing");
            return c;
        }

        /// <summary>
        /// One May settlement of 200.00, identical in HIS and at the centre, so the summary and the
        /// application both succeed.
        /// </summary>
        [Fact]
        public void ClearingAppliesOnceRecordsItAndCancelsIt()
        {
            server.Sql(HisSettlement + "(55, 5, 'MT2405001', 'T2405001', 'PT2405001', '患者T2405001', '2', '310', '21', '1', '510100', '510106', 1, 200.00, 150.00, 30.00, 20.00, 150.00, '2024-05-03 09:00:00', '2024-05-03 09:00:00', 1)");
            server.Sql(CentreSettlement + "('H51010604235', 'T2405001', 'MT2405001', 'PT2405001', '310', '21', '510100', '510106', 200.00, 150.00, 30.00, 20.00, '2024-05-03 09:00:00', '0')");
            using (Clearing c = OpenClearingSummary(5))
            {
                DataTable sum = Table(c, "dgvClearingSum");
                Assert.Equal(200.0, Convert.ToDouble(sum.Rows[0]["medfee_sumamt"]));
                Choose(c, "dgvClearingSum", "clr_type='21'");
                Assert.Equal(new[] { "清算成功" }, Ui.Click(c, "tsmClearing_2"));
                // The centre refuses a second application for the same month and clearing type.
                Assert.StartsWith("清算失败：", Ui.Click(c, "tsmClearing_2").Single());
            }
            using (Clearing c = OpenClearingRecords(5, 1))
            {
                DataTable records = Table(c, "dgvClearingData");
                Assert.Equal("1", records.Rows[0]["ValidFlag"].ToString());
                // The apply ID is kept so the cancelled record can be found in the next query.
                string applyId = records.Rows[0]["ApplyID"].ToString();
                Get<UIDataGridView>(c, "dgvClearingData").CurrentCell = Get<UIDataGridView>(c, "dgvClearingData").Rows[0].Cells[0];
                Assert.Equal(new[] { "撤销清算成功" }, Ui.Click(c, "btnCancelClearing"));
                Assert.StartsWith("撤销清算失败：", Ui.Click(c, "btnCancelClearing").Single());
                // By occurrence time, cancelled only.
                Get<UIRadioButtonGroup>(c, "rbgTimeWay").SelectedIndex = 0;
                Get<UIComboBox>(c, "cbValid_3").SelectedIndex = 2;
                // The clearing record was made during this run, so a today-only range by
                // occurrence time finds it.
                Range(c, "dpST_3", "dpED_3", DateTime.Today, DateTime.Today);
                Ui.Click(c, "btnQueryClearing");
                DataRow cancelled = Table(c, "dgvClearingData").Rows.Cast<DataRow>().Single(r => r["ApplyID"].ToString() == applyId);
                Assert.Equal("-1", cancelled["ValidFlag"].ToString());
            }
        }

        [Fact]
        public void CancelOfAnApplicationUnknownToTheCentreFails()
        {
            // A July record for interface 1 whose apply ID the centre has never issued.
            server.Sql("INSERT INTO MedInsu_Tables.ClearingRecord(Hosp_Dr, Interface_Dr, ApplyID, OccurTime, ClrType, ClearYearMonth, Begndate, Enddate, OthPlcFlag, ValidFlag) " +
                "VALUES (55, 1, '990001', '2024-07-02 10:00:00', '21', '202407', '2024-07-01 00:00:00', '2024-07-31 23:59:59', 0, 1)");
            using (Clearing c = OpenClearingRecords(7, 0))
            {
                Get<UIDataGridView>(c, "dgvClearingData").CurrentCell = Get<UIDataGridView>(c, "dgvClearingData").Rows[0].Cells[0];
                Assert.StartsWith("撤销清算失败：", Ui.Click(c, "btnCancelClearing").Single());
                // ValidFlag stays 1, so a refused cancel leaves the local record as it was.
                Assert.Equal("1", server.Sql("SELECT ValidFlag FROM MedInsu_Tables.ClearingRecord WHERE ApplyID='990001'")[0]["ValidFlag"].ToString());
            }
        }

        [Fact]
        public void BatchClearingAppliesForEveryRow()
        {
            // June: 310/21 at 20.00 and 390/11 at 40.00, so the summary has two clearing types.
            server.Sql(HisSettlement +
                "(55, 5, 'MT2406001', 'T2406001', 'PT2406001', '患者T2406001', '2', '310', '21', '1', '510100', '510106', 1, 20.00, 10.00, 5.00, 5.00, 10.00, '2024-06-03 09:00:00', '2024-06-03 09:00:00', 1), " +
                "(55, 5, 'MT2406002', 'T2406002', 'PT2406002', '患者T2406002', '2', '390', '11', '1', '510100', '510106', 1, 40.00, 30.00, 0, 10.00, 30.00, '2024-06-04 09:00:00', '2024-06-04 09:00:00', 1)");
            server.Sql(CentreSettlement +
                "('H51010604235', 'T2406001', 'MT2406001', 'PT2406001', '310', '21', '510100', '510106', 20.00, 10.00, 5.00, 5.00, '2024-06-03 09:00:00', '0'), " +
                "('H51010604235', 'T2406002', 'MT2406002', 'PT2406002', '390', '11', '510100', '510106', 40.00, 30.00, 0, 10.00, '2024-06-04 09:00:00', '0')");
            using (Clearing c = OpenClearingSummary(6))
            {
                Assert.Equal(2, Table(c, "dgvClearingSum").Rows.Count);
                // The ascending sort puts the 11 row (20.00) first, ahead of 21 (40.00), so Choose
                // has to find the 11 row by content.
                Sort(c, "dgvClearingSum", "medfee_sumamt", ListSortDirection.Ascending);
                Choose(c, "dgvClearingSum", "clr_type='11'");
                Assert.Equal(new[] { "清算成功" }, Ui.Click(c, "tsmClearing_2"));
                Assert.Equal("11", server.Sql("SELECT ClrType FROM MedInsu_Tables.ClearingRecord WHERE ClearYearMonth='202406'")[0]["ClrType"].ToString());
                // The batch applies for the other row; the centre refuses the one already applied for.
                Assert.StartsWith("批量清算完成，共2行，失败1行", Ui.Click(c, "btnBatchClr").Single());
                // Two valid records for 202406 remain: the single 11 and the 21 from the batch.
                Assert.Equal("2", server.Sql("SELECT count(*) AS n FROM MedInsu_Tables.ClearingRecord WHERE ClearYearMonth='202406' AND ValidFlag=1")[0]["n"].ToString());
            }
        }

        [Fact]
        public void OtherPlaceClearingUsesS3203AndItsCancelS3204()
        {
            // Interface 1, clearing type 99927 and insured place 440100, which differs from the
            // 510106 of the other settlements.
            server.Sql(HisSettlement + "(55, 1, 'MT2408001', 'T2408001', 'PT2408001', '患者T2408001', '2', '310', '99927', '1', '510100', '440100', 1, 70.00, 50.00, 10.00, 10.00, 50.00, '2024-08-03 09:00:00', '2024-08-03 09:00:00', 1)");
            server.Sql(CentreSettlement + "('H51010604235', 'T2408001', 'MT2408001', 'PT2408001', '310', '99927', '510100', '440100', 70.00, 50.00, 10.00, 10.00, '2024-08-03 09:00:00', '0')");
            using (Clearing c = Open())
            {
                Get<UIComboBox>(c, "cbInterface_2").SelectedIndex = 0;
                // With the other-place flag at index 1 the application gives the other-place
                // success text and records an S3203 clearing at the centre.
                Get<UIComboBox>(c, "cbOtherPlaceFlag").SelectedIndex = 1;
                Range(c, "dpST_2", "dpED_2", new DateTime(2024, 8, 1), new DateTime(2024, 8, 31, 23, 59, 0));
                Ui.Click(c, "btnQueryClrSum");
                Choose(c, "dgvClearingSum", "clr_type='99927'");
                Assert.Equal(new[] { "异地清算成功" }, Ui.Click(c, "tsmClearing_2"));
                Assert.Equal("1", server.Sql("SELECT count(*) AS n FROM CenterClearing WHERE kind='S3203' AND setlym='202408' AND valid=1")[0]["n"].ToString());
            }
            using (Clearing c = OpenClearingRecords(8, 0))
            {
                Get<UIDataGridView>(c, "dgvClearingData").CurrentCell = Get<UIDataGridView>(c, "dgvClearingData").Rows[0].Cells[0];
                Assert.Equal(new[] { "撤销清算成功" }, Ui.Click(c, "btnCancelClearing"));
                // Cancelling the record leaves no valid S3203 for 202408.
                Assert.Equal("0", server.Sql("SELECT count(*) AS n FROM CenterClearing WHERE kind='S3203' AND setlym='202408' AND valid=1")[0]["n"].ToString());
            }
        }

        [Fact]
        public void OtherPlaceSettlementsAreCheckedSinglyAndInBatch()
        {
            // September: T2409001 at 60.00 and T2409002 at 90.00; the centre has 95.00 for the
            // second.
            server.Sql(HisSettlement +
                "(55, 1, 'MT2409001', 'T2409001', 'PT2409001', '患者T2409001', '2', '310', '99927', '1', '510100', '440100', 1, 60.00, 40.00, 10.00, 10.00, 40.00, '2024-09-03 09:00:00', '2024-09-03 09:00:00', 1), " +
                "(55, 1, 'MT2409002', 'T2409002', 'PT2409002', '患者T2409002', '2', '310', '99927', '1', '510100', '440100', 1, 90.00, 70.00, 0, 20.00, 70.00, '2024-09-04 09:00:00', '2024-09-04 09:00:00', 1)");
            // T2409002 differs at the centre.
            server.Sql(CentreSettlement +
                "('H51010604235', 'T2409001', 'MT2409001', 'PT2409001', '310', '99927', '510100', '440100', 60.00, 40.00, 10.00, 10.00, '2024-09-03 09:00:00', '0'), " +
                "('H51010604235', 'T2409002', 'MT2409002', 'PT2409002', '310', '99927', '510100', '440100', 95.00, 70.00, 0, 20.00, '2024-09-04 09:00:00', '0')");
            using (Clearing c = Open())
            {
                Range(c, "dpST_O", "dpED_O", new DateTime(2024, 9, 1), new DateTime(2024, 10, 1));
                Ui.Click(c, "btnQuerySettl_O");
                Assert.Equal(2, Table(c, "dgvOthCheck").Rows.Count);
                // Sorting by Sumamt descending puts T2409002 first, so Choose has to find T2409001
                // by its ID.
                Sort(c, "dgvOthCheck", "Sumamt", ListSortDirection.Descending);
                Choose(c, "dgvOthCheck", "SettlementID='T2409001'");
                Assert.Equal(new[] { "对账成功" }, Ui.Click(c, "tsmOthPlcCheck"));
                // Only T2409002 fails the batch, so only it appears in the log.
                Ui.Click(c, "btnBatchCheck_O");
                UIRichTextBox log = Get<UIRichTextBox>(c, "rtbOthCheckResultRecord");
                Assert.Contains("结算编号：T2409002", log.Text);
                Assert.DoesNotContain("T2409001", log.Text);
                // Selects the first character of the marker so that SelectionColor reads its
                // colour.
                log.Select(log.Text.IndexOf("【当前人员】"), 1);
                Assert.Equal(Color.Red, log.SelectionColor);
            }
        }

        [Fact]
        public void DateButtonsMoveTheRanges()
        {
            using (Clearing c = Open())
            {
                // 10–11 March: one day forward moves the start to 11 March; one day back moves the
                // end back to 11 March.
                Range(c, "dpST", "dpED", new DateTime(2024, 3, 10), new DateTime(2024, 3, 11));
                Ui.Click(c, "btnAddOneDay");
                Assert.Equal("2024-03-11 00:00:00", Get<UIDatetimePicker>(c, "dpST").Text);
                Ui.Click(c, "btnReduceOneDay");
                Assert.Equal("2024-03-11 00:00:00", Get<UIDatetimePicker>(c, "dpED").Text);
                // The end after a month forward is 23:59 on the month's last day, 29 February in
                // 2024, and a month back gives 31 January; so the end comes from the month itself,
                // since shifting 29 February back by a month would give 29 January.
                Range(c, "dpST_2", "dpED_2", new DateTime(2024, 1, 1), new DateTime(2024, 1, 31));
                Ui.Click(c, "btnAddMonth");
                Assert.Equal("2024-02-29 23:59:00", Get<UIDatetimePicker>(c, "dpED_2").Text);
                Ui.Click(c, "btnReduceMonth");
                Assert.Equal("2024-01-31 23:59:00", Get<UIDatetimePicker>(c, "dpED_2").Text);
                // The _O pair moves one day the same way: 1–2 September gives a start of 2
                // September, then an end of 2 September.
                Range(c, "dpST_O", "dpED_O", new DateTime(2024, 9, 1), new DateTime(2024, 9, 2));
                Ui.Click(c, "btnAddOneDay_O");
                Assert.Equal("2024-09-02 00:00:00", Get<UIDatetimePicker>(c, "dpST_O").Text);
                Ui.Click(c, "btnReduceOneDay_O");
                Assert.Equal("2024-09-02 00:00:00", Get<UIDatetimePicker>(c, "dpED_O").Text);
            }
        }
    }
}
