// 替身：医保结算中心。接收报文 {infno, msgid, ..., fixmedins_code, input}（input 为对象或 SM4 十六进制密文），
// 返回 {"infcode":0,"err_msg":"","output":...}，失败时 infcode 为 -1。中心自己的表在主库中：
// 结算台账（CenterSettlement，退费为负数）、文件（CenterFile）、清算申请（CenterClearing）。
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static InsuServer.ServerHelper;

namespace InsuServer;

/// <summary>医保结算中心：签到、对总账、明细对账、文件上传下载、清算申请与撤销、异地结算对账</summary>
class CenterService
{
    /// <summary>输出以 SM4 密文返回的交易（客户端的列表）</summary>
    private static readonly HashSet<string> encryptedInfnos = new HashSet<string> { "1101", "2102", "2201", "2207",
        "2207A", "2401", "2601", "3201", "3202", "3203", "S2101", "2304", "S3501", "S3203" };
    private static readonly string[] amountFields = { "medfee_sumamt", "fund_pay_sumamt", "acct_pay" };
    private static readonly Dictionary<string, string> fieldNames = new Dictionary<string, string>
    {
        { "medfee_sumamt", "医疗费总额" },
        { "fund_pay_sumamt", "基金支付总额" },
        { "acct_pay", "个人账户支付金额" },
        { "optins_pay_sumamt", "经办机构支付总额" }
    };
    private const string periodCondition = "fixmedins_code = @p0 AND setl_time BETWEEN @p1 AND @p2";
    private static long signCount;
    private readonly SqliteDatabase database;

    public CenterService(SqliteDatabase database)
    {
        this.database = database;
    }

    /// <summary>9102 直接返回文件，其他交易返回中心报文</summary>
    public IResult Handle(string body)
    {
        try
        {
            JToken envelope = parseJson(body);
            string infno = getText(envelope, "infno");
            string msgid = getText(envelope, "msgid");
            JToken input = getInput(envelope);
            JToken output;
            lock (database)
            {
                if (infno == "9102")
                {
                    JToken download = getToken(input, "fsDownloadIn");
                    string fileName;
                    byte[] bytes = loadFile(getText(download, "file_qury_no"), out fileName);
                    return Results.File(bytes, "application/octet-stream", fileName);
                }
                output = dispatch(infno, msgid, getText(envelope, "fixmedins_code"), input);
            }
            JObject reply = new JObject();
            reply.Add("infcode", 0);
            reply.Add("err_msg", "");
            if (encryptedInfnos.Contains(infno))
                reply.Add("output", Sm4Helper.Encrypt(output.ToString(Formatting.None)));
            else
                reply.Add("output", output);
            reply.Add("inf_refmsgid", msgid);
            reply.Add("refmsg_time", now("yyyyMMddHHmmssfff"));
            return jsonResult(reply);
        }
        catch (Exception ex)
        {
            return jsonResult(new JObject(new JProperty("infcode", -1), new JProperty("err_msg", ex.Message),
                new JProperty("output", JValue.CreateNull())));
        }
    }

    /// <summary>报文的 input：字符串为 SM4 密文，解密后解析；没有时为空对象</summary>
    private static JToken getInput(JToken envelope)
    {
        JToken input = getToken(envelope, "input");
        if (input == null)
            return new JObject();
        if (input.Type == JTokenType.String)
            return parseJson(Sm4Helper.Decrypt((string)input));
        return input;
    }

    private JToken dispatch(string infno, string msgid, string fixmedinsCode, JToken input)
    {
        JToken data = getToken(input, "data") ?? new JObject();
        switch (infno)
        {
            case "9001":
                JObject signInfo = new JObject();
                signInfo.Add("sign_time", now());
                signInfo.Add("sign_no", now("yyyyMMddHHmmss") + Interlocked.Increment(ref signCount).ToString("D6"));
                return new JObject(new JProperty("signinoutb", signInfo));
            case "3201":
                return checkTotals(data, fixmedinsCode);
            case "9101":
                return uploadFile(input, fixmedinsCode);
            case "3202":
                return new JObject(new JProperty("fileinfo", compareDetail(data, msgid, fixmedinsCode)));
            case "3203":
            case "S3203":
                return applyClearing(infno, data, fixmedinsCode);
            case "3204":
            case "S3204":
                return cancelClearing(infno, data, fixmedinsCode);
            case "S3501":
                return checkSettlements(data, fixmedinsCode);
            default:
                throw new InvalidOperationException("不支持的交易编号：" + infno);
        }
    }

    /// <summary>3201 对总账：医院的期间合计与台账比对</summary>
    private JObject checkTotals(JToken data, string fixmedinsCode)
    {
        JToken totals = database.Rows("SELECT COUNT(*) AS cnt, TOTAL(medfee_sumamt) AS medfee_sumamt, " +
            "TOTAL(fund_pay_sumamt) AS fund_pay_sumamt, TOTAL(acct_pay) AS acct_pay FROM CenterSettlement WHERE " +
            periodCondition + " AND (@p3 = '' OR insutype = @p3) AND (@p4 = '' OR clr_type = @p4) " +
            "AND (@p5 = '' OR setl_optins = @p5)", fixmedinsCode, getPeriodBound(data, "stmt_begndate", " 00:00:00"),
            getPeriodBound(data, "stmt_enddate", " 23:59:59"), getText(data, "insutype"), getText(data, "clr_type"),
            getText(data, "setl_optins"))[0];
        List<string> differences = compareAmounts(amountFields, getAmounts(data, amountFields),
            getAmounts(totals, amountFields), "");
        long hospitalCount = toLong(data, "fixmedins_setl_cnt");
        long centreCount = toLong(totals, "cnt");
        if (hospitalCount != centreCount)
            differences.Add("结算笔数：医院 " + hospitalCount + "，中心 " + centreCount);
        JObject statement = new JObject();
        statement.Add("setl_optins", getText(data, "setl_optins"));
        statement.Add("stmt_rslt", differences.Count == 0 ? "0" : "1");
        statement.Add("stmt_rslt_dscr", differences.Count == 0 ? "总账一致" : string.Join("; ", differences));
        return new JObject(new JProperty("stmtinfo", statement));
    }

    /// <summary>9101 上传文件：fsUploadIn.in 为文件的字节</summary>
    private JObject uploadFile(JToken input, string fixmedinsCode)
    {
        JToken upload = getToken(input, "fsUploadIn");
        if (upload == null)
            throw new InvalidOperationException("缺少上传文件信息 fsUploadIn");
        JArray values = getToken(upload, "in") as JArray ?? new JArray();
        byte[] bytes = new byte[values.Count];
        for (int index = 0; index < values.Count; index++)
            bytes[index] = (byte)(toLong(values[index]) & 0xFF);
        if (bytes.Length == 0)
            throw new InvalidOperationException("上传的文件为空");
        JObject result = new JObject();
        result.Add("file_qury_no", storeFile(getText(upload, "filename"), bytes, fixmedinsCode));
        result.Add("filename", getText(upload, "filename"));
        return result;
    }

    /// <summary>3202 明细对账：上传的明细（结算ID、就诊ID、人员编号、三项金额、退费标志）与期间的台账比对，
    /// 两边的每笔结算各占一行，压缩为 result.txt 后存为新文件</summary>
    private JObject compareDetail(JToken data, string msgid, string fixmedinsCode)
    {
        string fileQueryNO = getText(data, "file_qury_no");
        JArray ledgerRows = database.Rows("SELECT * FROM CenterSettlement WHERE " + periodCondition +
            " AND (@p3 = '' OR clr_type = @p3) AND (@p4 = '' OR setl_optins = @p4) ORDER BY setl_time, setl_id",
            fixmedinsCode, getPeriodBound(data, "stmt_begndate", " 00:00:00"),
            getPeriodBound(data, "stmt_enddate", " 23:59:59"), getText(data, "clr_type"), getText(data, "setl_optins"));
        Dictionary<string, JToken> ledger = new Dictionary<string, JToken>();
        foreach (JToken row in ledgerRows)
            ledger.Add(getText(row, "setl_id"), row);
        List<string> lines = new List<string>();
        string fileName;
        string[] textLines = readZipText(loadFile(fileQueryNO, out fileName)).Split('\n');
        for (int index = 0; index < textLines.Length; index++)
        {
            if (textLines[index].Trim() == "")
                continue;
            string[] fields = textLines[index].TrimEnd('\r').Split('\t');
            if (fields.Length < 6)
                throw new InvalidOperationException("文件" + fileQueryNO + "第" + (index + 1) + "行只有" + fields.Length +
                    "个字段，至少应有6个");
            decimal[] amounts = new decimal[3];
            for (int column = 0; column < 3; column++)
                amounts[column] = toDecimal(fields[3 + column]);
            JToken centre;
            if (ledger.Remove(fields[0], out centre))
            {
                decimal[] centreAmounts = getAmounts(centre, amountFields);
                List<string> differences = compareAmounts(amountFields, amounts, centreAmounts, "不符");
                lines.Add(formatResultLine(centre, fields[0], msgid, differences.Count == 0,
                    string.Join("; ", differences), centreAmounts));
            }
            else
            {
                string refundFlag = fields.Length > 6 && fields[6].Trim() == "1" ? "1" : "0";
                string line = string.Join("\t", fields[2], fields[1], fields[0], msgid, "1", refundFlag, "中心无此结算记录");
                lines.Add(line + formatAmounts(amounts));
            }
        }
        foreach (KeyValuePair<string, JToken> entry in ledger)
            lines.Add(formatResultLine(entry.Value, entry.Key, msgid, false, "医院明细无此结算记录",
                getAmounts(entry.Value, amountFields)));

        MemoryStream zip = new MemoryStream();
        using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
        using (StreamWriter writer = new StreamWriter(archive.CreateEntry("result.txt").Open(), new UTF8Encoding()))
        {
            writer.Write(string.Join("\r\n", lines));
        }
        string resultNO = storeFile(null, zip.ToArray(), fixmedinsCode);
        // 文件名在重启后也不重复：客户端把每个结果解压到以文件名命名的文件夹
        string resultName = "R" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + resultNO + ".zip";
        database.Execute("UPDATE CenterFile SET filename = @p1 WHERE file_qury_no = @p0", resultNO, resultName);
        JObject result = new JObject();
        result.Add("file_qury_no", resultNO);
        result.Add("filename", resultName);
        return result;
    }

    /// <summary>result.txt 中台账上一笔结算的一行：人员编号、就诊ID、结算ID、报文ID、对账结果、退费标志、备注、三项金额</summary>
    private static string formatResultLine(JToken centre, string setlID, string msgid, bool isAgreed, string memo,
        decimal[] amounts)
    {
        string checkFlag = isAgreed ? "0" : "1";
        string line = string.Join("\t", getText(centre, "psn_no"), getText(centre, "mdtrt_id"), setlID, msgid,
            checkFlag, getText(centre, "refd_setl_flag"), memo);
        return line + formatAmounts(amounts);
    }

    private static string formatAmounts(decimal[] amounts)
    {
        string text = "";
        foreach (decimal amount in amounts)
            text += "\t" + formatAmount(amount);
        return text;
    }

    /// <summary>3203 清算申请、S3203 异地清算申请：同一清算类别与年月只能有一笔有效的申请</summary>
    private JObject applyClearing(string infno, JToken data, string fixmedinsCode)
    {
        bool isOtherPlace = infno == "S3203";
        string clrType = getText(data, "clr_type");
        string yearMonth = getText(data, "setlym");
        string countField = "psntime";
        if (isOtherPlace)
        {
            DateTime beginDate = DateTime.Parse(getText(data, "begndate"), invariantCulture);
            yearMonth = beginDate.ToString("yyyyMM", invariantCulture);
            countField = "mon_setl_cnt";
        }
        if (database.Scalar("SELECT COUNT(*) FROM CenterClearing WHERE kind = @p0 AND fixmedins_code = @p1 " +
            "AND clr_type = @p2 AND setlym = @p3 AND valid = 1", infno, fixmedinsCode, clrType, yearMonth) != "0")
            throw new InvalidOperationException("清算类别" + clrType + "、清算年月" + yearMonth + "已有有效的清算申请");
        string id = database.Scalar("INSERT INTO CenterClearing(kind, fixmedins_code, clr_type, clr_way, setlym, " +
            "med_sumfee, medfee_sumamt, fund_appy_sum, acct_pay, cash_payamt, optins_pay_sumamt, psntime, begndate, " +
            "enddate, valid, appy_time) VALUES(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, " +
            "@p13, 1, @p14) RETURNING clr_appy_evt_id", infno, fixmedinsCode, clrType, getText(data, "clr_way"),
            yearMonth, toDecimal(data, "med_sumfee"), toDecimal(data, "medfee_sumamt"),
            toDecimal(data, "fund_appy_sum"), toDecimal(data, "acct_pay"), toDecimal(data, "cash_payamt"),
            toDecimal(data, "optins_pay_sumamt"),
            toLong(data, countField), getText(data, "begndate"), getText(data, "enddate"), now());
        JObject application = new JObject();
        if (isOtherPlace)
        {
            application.Add("mon_setl_eid", id);
            application.Add("data_ym", yearMonth);
        }
        else
        {
            application.Add("clr_appy_evt_id", id);
        }
        return new JObject(new JProperty("result", application));
    }

    /// <summary>3204 撤销清算申请、S3204 撤销异地清算申请（data_ym 非空时须是申请的年月）</summary>
    private JObject cancelClearing(string infno, JToken data, string fixmedinsCode)
    {
        string id = getText(data, "clr_appy_evt_id");
        string yearMonth = getText(data, "data_ym");
        string kind = infno == "3204" ? "3203" : "S3203";
        JArray rows = database.Rows("SELECT valid, setlym FROM CenterClearing WHERE clr_appy_evt_id = @p0 " +
            "AND kind = @p1 AND fixmedins_code = @p2", id, kind, fixmedinsCode);
        if (rows.Count == 0)
            throw new InvalidOperationException("未找到申请号为" + id + "的清算申请");
        if (toLong(rows[0], "valid") != 1)
            throw new InvalidOperationException("申请号为" + id + "的清算申请已撤销");
        string applicationYearMonth = getText(rows[0], "setlym");
        if (infno == "S3204" && yearMonth != "" && yearMonth != applicationYearMonth)
            throw new InvalidOperationException("申请号为" + id + "的清算申请属于" + applicationYearMonth + "，不是" + yearMonth);
        database.Execute("UPDATE CenterClearing SET valid = 0 WHERE clr_appy_evt_id = @p0", id);
        return new JObject(new JProperty("result", new JObject(new JProperty("clr_appy_evt_id", id))));
    }

    /// <summary>S3501 异地结算对账：每笔结算与台账比对</summary>
    private JObject checkSettlements(JToken data, string fixmedinsCode)
    {
        JArray items = data as JArray;
        if (items == null)
            throw new InvalidOperationException("data 必须是数组");
        string[] fields = { "medfee_sumamt", "optins_pay_sumamt" };
        JArray settlements = new JArray();
        foreach (JToken item in items)
        {
            string setlID = getText(item, "setl_id");
            JArray rows = database.Rows("SELECT medfee_sumamt, fund_pay_sumamt + acct_pay AS optins_pay_sumamt " +
                "FROM CenterSettlement WHERE setl_id = @p0 AND fixmedins_code = @p1", setlID, fixmedinsCode);
            List<string> messages = new List<string> { "中心无此结算记录" };
            if (rows.Count > 0)
                messages = compareAmounts(fields, getAmounts(item, fields), getAmounts(rows[0], fields), "");
            JObject settlement = new JObject();
            settlement.Add("setl_id", setlID);
            settlement.Add("succ_flag", messages.Count == 0 ? "0" : "1");
            settlement.Add("prmmsg", messages.Count == 0 ? "一致" : string.Join("; ", messages));
            settlements.Add(settlement);
        }
        return new JObject(new JProperty("result", settlements));
    }

    private static decimal[] getAmounts(JToken parent, string[] fields)
    {
        decimal[] amounts = new decimal[fields.Length];
        for (int index = 0; index < fields.Length; index++)
            amounts[index] = toDecimal(parent, fields[index]);
        return amounts;
    }

    /// <summary>到分不等的金额，每项如 "医疗费总额：医院 12.30，中心 12.00"，suffix 跟在字段名后</summary>
    private static List<string> compareAmounts(string[] fields, decimal[] hospital, decimal[] centre, string suffix)
    {
        List<string> differences = new List<string>();
        for (int index = 0; index < fields.Length; index++)
        {
            if (sameInCents(hospital[index], centre[index]))
                continue;
            differences.Add(fieldNames[fields[index]] + suffix + "：医院 " + formatAmount(hospital[index]) +
                "，中心 " + formatAmount(centre[index]));
        }
        return differences;
    }

    private string storeFile(string fileName, byte[] bytes, string fixmedinsCode)
    {
        return database.Scalar("INSERT INTO CenterFile(filename, bytes, fixmedins_code, upload_time) " +
            "VALUES(@p0, @p1, @p2, @p3) RETURNING file_qury_no", fileName, bytes, fixmedinsCode, now());
    }

    private byte[] loadFile(string fileQueryNO, out string fileName)
    {
        JArray rows = database.Rows("SELECT filename, bytes FROM CenterFile WHERE file_qury_no = @p0", fileQueryNO);
        if (rows.Count == 0 || fileQueryNO == "")
            throw new InvalidOperationException("未找到文件，文件查询号：" + fileQueryNO);
        fileName = getText(rows[0], "filename");
        return Convert.FromBase64String(getText(rows[0], "bytes"));
    }

    /// <summary>压缩包中第一个 .txt 文件的文本</summary>
    private static string readZipText(byte[] bytes)
    {
        using (ZipArchive archive = new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read))
        {
            foreach (ZipArchiveEntry entry in archive.Entries)
            {
                if (!entry.FullName.EndsWith(".txt", StringComparison.OrdinalIgnoreCase))
                    continue;
                using (StreamReader reader = new StreamReader(entry.Open(), Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            throw new InvalidOperationException("压缩包中没有 .txt 文件");
        }
    }

    /// <summary>期间的起止时间；只有日期时补上当天的起止时刻</summary>
    private static string getPeriodBound(JToken data, string name, string timeOfDay)
    {
        string text = getText(data, name).Trim();
        if (text.Length == 10)
            return text + timeOfDay;
        return text;
    }
}
