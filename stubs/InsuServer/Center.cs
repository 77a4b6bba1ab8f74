// Stand-in for the insurance settlement centre: takes the envelope {infno, msgid, ..., fixmedins_code, input} (input as an
// object or as SM4 hex) and answers {"infcode":0,"err_msg":"","output":...} or infcode -1. Its own tables, in the main
// database: the settlement ledger (CenterSettlement, refunds negative), files (CenterFile), clearing applications (CenterClearing).
using System.IO.Compression;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

sealed class Center(Db db)
{
    /// <summary>Transactions whose output goes back as SM4 hex (the client's list).</summary>
    static readonly HashSet<string> Encrypted = ["1101", "2102", "2201", "2207", "2207A", "2401", "2601", "3201", "3202", "3203", "S2101", "2304", "S3501", "S3203"];
    static readonly string[] Amounts = ["medfee_sumamt", "fund_pay_sumamt", "acct_pay"];
    const string Period = "fixmedins_code = @p0 AND setl_time BETWEEN @p1 AND @p2";
    static long signCount;

    public IResult Handle(string body)
    {
        try
        {
            var env = J.Parse(body);
            string infno = J.S(env["infno"]), msgid = J.S(env["msgid"]);
            var input = env["input"] is JsonValue v && v.GetValueKind() == JsonValueKind.String ? J.Parse(Sm4.Decrypt(v.GetValue<string>())) : env["input"] ?? new JsonObject();
            JsonNode output;
            lock (db)
            {
                if (infno == "9102")
                {
                    var (bytes, name) = LoadFile(J.S(input["fsDownloadIn"]?["file_qury_no"]));
                    return Results.File(bytes, "application/octet-stream", name);
                }
                output = Dispatch(infno, msgid, J.S(env["fixmedins_code"]), input);
            }
            return J.Result(new JsonObject
            {
                ["infcode"] = 0, ["err_msg"] = "",
                ["output"] = Encrypted.Contains(infno) ? Sm4.Encrypt(output.ToJsonString(J.Opt)) : output,
                ["inf_refmsgid"] = msgid, ["refmsg_time"] = J.Now("yyyyMMddHHmmssfff"),
            });
        }
        catch (Exception ex) { return J.Result(new JsonObject { ["infcode"] = -1, ["err_msg"] = ex.Message, ["output"] = null }); }
    }

    JsonNode Dispatch(string infno, string msgid, string org, JsonNode input)
    {
        var d = input["data"] ?? new JsonObject();
        switch (infno)
        {
            case "9001":
                return new JsonObject { ["signinoutb"] = new JsonObject {
                    ["sign_time"] = J.Now(), ["sign_no"] = J.Now("yyyyMMddHHmmss") + Interlocked.Increment(ref signCount).ToString("D6") } };
            case "3201": // period totals against the ledger
                {
                    var (b, e) = Range(d["stmt_begndate"], d["stmt_enddate"]);
                    var t = db.Rows("SELECT COUNT(*) AS cnt, TOTAL(medfee_sumamt) AS medfee_sumamt, TOTAL(fund_pay_sumamt) AS fund_pay_sumamt, " +
                        $"TOTAL(acct_pay) AS acct_pay FROM CenterSettlement WHERE {Period} AND (@p3 = '' OR insutype = @p3) " +
                        "AND (@p4 = '' OR clr_type = @p4) AND (@p5 = '' OR setl_optins = @p5)",
                        org, b, e, J.S(d["insutype"]), J.S(d["clr_type"]), J.S(d["setl_optins"]))[0]!;
                    var diffs = Diffs(Amounts, Amounts.Select(f => J.D(d[f])).ToArray(), Amounts.Select(f => J.D(t[f])).ToArray(), ": ");
                    if (J.L(d["fixmedins_setl_cnt"]) != J.L(t["cnt"])) diffs.Add($"fixmedins_setl_cnt: hospital {J.L(d["fixmedins_setl_cnt"])}, centre {J.L(t["cnt"])}");
                    return new JsonObject { ["stmtinfo"] = new JsonObject { ["setl_optins"] = J.S(d["setl_optins"]),
                        ["stmt_rslt"] = diffs.Count == 0 ? "0" : "1", ["stmt_rslt_dscr"] = diffs.Count == 0 ? "totals agree" : string.Join("; ", diffs) } };
                }
            case "9101":
                {
                    var f = input["fsUploadIn"] ?? throw J.E("fsUploadIn missing");
                    var bytes = (f["in"] as JsonArray ?? []).Select(x => (byte)(J.L(x) & 0xFF)).ToArray();
                    if (bytes.Length == 0) throw J.E("the uploaded file is empty");
                    return new JsonObject { ["file_qury_no"] = Store(J.S(f["filename"]), bytes, org), ["filename"] = J.S(f["filename"]) };
                }
            case "3202":
                return new JsonObject { ["fileinfo"] = CompareDetail(d, msgid, org) };
            case "3203":
            case "S3203":
                {
                    bool oth = infno == "S3203";
                    string clrType = J.S(d["clr_type"]), ym = oth ? DateTime.Parse(J.S(d["begndate"]), J.Inv).ToString("yyyyMM", J.Inv) : J.S(d["setlym"]);
                    if (db.Scalar("SELECT COUNT(*) FROM CenterClearing WHERE kind = @p0 AND fixmedins_code = @p1 AND clr_type = @p2 AND setlym = @p3 AND valid = 1",
                        infno, org, clrType, ym) != "0")
                        throw J.E($"a valid clearing application for clr_type {clrType}, month {ym} already exists");
                    string id = db.Scalar("INSERT INTO CenterClearing(kind, fixmedins_code, clr_type, clr_way, setlym, med_sumfee, medfee_sumamt, fund_appy_sum, " +
                        "acct_pay, cash_payamt, optins_pay_sumamt, psntime, begndate, enddate, valid, appy_time) " +
                        "VALUES(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, 1, @p14) RETURNING clr_appy_evt_id",
                        infno, org, clrType, J.S(d["clr_way"]), ym, J.D(d["med_sumfee"]), J.D(d["medfee_sumamt"]), J.D(d["fund_appy_sum"]), J.D(d["acct_pay"]),
                        J.D(d["cash_payamt"]), J.D(d["optins_pay_sumamt"]), J.L(d[oth ? "mon_setl_cnt" : "psntime"]), J.S(d["begndate"]), J.S(d["enddate"]), J.Now());
                    return new JsonObject { ["result"] = oth ? new JsonObject { ["mon_setl_eid"] = id, ["data_ym"] = ym } : new JsonObject { ["clr_appy_evt_id"] = id } };
                }
            case "3204":
            case "S3204":
                {
                    string id = J.S(d["clr_appy_evt_id"]), ym = J.S(d["data_ym"]);
                    var rows = db.Rows("SELECT valid, setlym FROM CenterClearing WHERE clr_appy_evt_id = @p0 AND kind = @p1 AND fixmedins_code = @p2",
                        id, infno == "3204" ? "3203" : "S3203", org);
                    if (rows.Count == 0) throw J.E($"clearing application {id} not found");
                    if (J.L(rows[0]!["valid"]) != 1) throw J.E($"clearing application {id} is already cancelled");
                    if (infno == "S3204" && ym != "" && ym != J.S(rows[0]!["setlym"])) throw J.E($"clearing application {id} is for {J.S(rows[0]!["setlym"])}, not {ym}");
                    db.Exec("UPDATE CenterClearing SET valid = 0 WHERE clr_appy_evt_id = @p0", id);
                    return new JsonObject { ["result"] = new JsonObject { ["clr_appy_evt_id"] = id } };
                }
            case "S3501": // each settlement against the ledger
                {
                    var result = new JsonArray();
                    string[] fields = ["medfee_sumamt", "optins_pay_sumamt"];
                    foreach (var item in d as JsonArray ?? throw J.E("data must be an array"))
                    {
                        string setl = J.S(item?["setl_id"]);
                        var rows = db.Rows("SELECT medfee_sumamt, fund_pay_sumamt + acct_pay AS optins_pay_sumamt FROM CenterSettlement " +
                            "WHERE setl_id = @p0 AND fixmedins_code = @p1", setl, org);
                        var msgs = rows.Count == 0 ? ["not in the centre ledger"]
                            : Diffs(fields, fields.Select(f => J.D(item?[f])).ToArray(), fields.Select(f => J.D(rows[0]![f])).ToArray(), ": ");
                        result.Add(new JsonObject { ["setl_id"] = setl, ["succ_flag"] = msgs.Count == 0 ? "0" : "1", ["prmmsg"] = msgs.Count == 0 ? "agree" : string.Join("; ", msgs) });
                    }
                    return new JsonObject { ["result"] = result };
                }
            default:
                throw J.E("unsupported infno: " + infno);
        }
    }

    /// <summary>3202: the uploaded detail file (setl_id, mdtrt_id, psn_no, medfee, fund, acct, status) against the ledger of the
    /// period; one line per settlement on either side, zipped as result.txt and stored as a new file.</summary>
    JsonObject CompareDetail(JsonNode d, string msgid, string org)
    {
        string no = J.S(d["file_qury_no"]);
        var (b, e) = Range(d["stmt_begndate"], d["stmt_enddate"]);
        var ledger = db.Rows($"SELECT * FROM CenterSettlement WHERE {Period} AND (@p3 = '' OR clr_type = @p3) AND (@p4 = '' OR setl_optins = @p4) " +
            "ORDER BY setl_time, setl_id", org, b, e, J.S(d["clr_type"]), J.S(d["setl_optins"])).ToDictionary(r => J.S(r!["setl_id"]), r => r!);
        decimal[] Centre(JsonNode c) => Amounts.Select(k => J.D(c[k])).ToArray();
        string Line(string psn, string mdtrt, string setl, bool ok, string refd, string memo, decimal[] amts) =>
            string.Join("\t", new[] { psn, mdtrt, setl, msgid, ok ? "0" : "1", refd, memo }.Concat(amts.Select(J.Amt)));
        var lines = new List<string>();
        var text = ZipText(LoadFile(no).bytes).Split('\n');
        for (int i = 0; i < text.Length; i++)
        {
            if (text[i].Trim() == "") continue;
            var f = text[i].TrimEnd('\r').Split('\t');
            if (f.Length < 6) throw J.E($"line {i + 1} of file {no} has {f.Length} fields, 7 expected");
            var amts = f[3..6].Select(J.D).ToArray();
            if (ledger.Remove(f[0], out var c))
            {
                var diffs = Diffs(Amounts, amts, Centre(c), " differs: ");
                lines.Add(Line(J.S(c["psn_no"]), J.S(c["mdtrt_id"]), f[0], diffs.Count == 0, J.S(c["refd_setl_flag"]), string.Join("; ", diffs), Centre(c)));
            }
            else lines.Add(Line(f[2], f[1], f[0], false, f.Length > 6 && f[6].Trim() == "1" ? "1" : "0", "not in the centre ledger", amts));
        }
        foreach (var (id, c) in ledger)
            lines.Add(Line(J.S(c["psn_no"]), J.S(c["mdtrt_id"]), id, false, J.S(c["refd_setl_flag"]), "not in the hospital file", Centre(c)));

        var zip = new MemoryStream();
        using (var za = new ZipArchive(zip, ZipArchiveMode.Create, true))
        using (var w = new StreamWriter(za.CreateEntry("result.txt").Open(), new UTF8Encoding(false)))
            w.Write(string.Join("\r\n", lines));
        string resultNo = Store(null, zip.ToArray(), org);
        // The name stays unique across restarts: the client unpacks each result into a folder named after it.
        string name = $"R{DateTime.Now:yyyyMMddHHmmss}_{resultNo}.zip";
        db.Exec("UPDATE CenterFile SET filename = @p1 WHERE file_qury_no = @p0", resultNo, name);
        return new JsonObject { ["file_qury_no"] = resultNo, ["filename"] = name };
    }

    static List<string> Diffs(string[] names, decimal[] hospital, decimal[] centre, string sep) => Enumerable.Range(0, names.Length)
        .Where(i => !J.Cent(hospital[i], centre[i])).Select(i => $"{names[i]}{sep}hospital {J.Amt(hospital[i])}, centre {J.Amt(centre[i])}").ToList();

    string Store(string? name, byte[] bytes, string org) => db.Scalar("INSERT INTO CenterFile(filename, bytes, fixmedins_code, upload_time) " +
        "VALUES(@p0, @p1, @p2, @p3) RETURNING file_qury_no", name, bytes, org, J.Now());

    (byte[] bytes, string name) LoadFile(string no)
    {
        var r = db.Rows("SELECT filename, bytes FROM CenterFile WHERE file_qury_no = @p0", no);
        if (r.Count == 0 || no == "") throw J.E($"no file with file_qury_no {no}");
        return (Convert.FromBase64String(J.S(r[0]!["bytes"])), J.S(r[0]!["filename"]));
    }

    static string ZipText(byte[] bytes)
    {
        using var za = new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read);
        var entry = za.Entries.FirstOrDefault(x => x.FullName.EndsWith(".txt", StringComparison.OrdinalIgnoreCase)) ?? throw J.E("the zip holds no .txt file");
        using var sr = new StreamReader(entry.Open(), Encoding.UTF8);
        return sr.ReadToEnd();
    }

    /// <summary>Period bounds as text; date-only bounds cover whole days.</summary>
    static (string, string) Range(JsonNode? b, JsonNode? e) =>
        (J.S(b).Trim().Length == 10 ? J.S(b).Trim() + " 00:00:00" : J.S(b).Trim(), J.S(e).Trim().Length == 10 ? J.S(e).Trim() + " 23:59:59" : J.S(e).Trim());
}
