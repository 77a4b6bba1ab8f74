// Stand-in for the hospital's HIS Iris service and the insurance Iris service (both take the same codes):
// {"code","params":[{...}]} -> {"errorCode":0,"errorMessage":"","result":...}, or errorCode -1 with the message.
using System.Text.Json.Nodes;

sealed class Iris(Db db)
{
    static readonly string[] ClearingColumns = ["ApplyID", "OccurTime", "ClrWay", "ClrType", "ClearYearMonth", "PersonTime", "Sumamt",
        "MedAcceptSumamt", "FundPay", "CashPay", "AccountPay", "Begndate", "Enddate", "OthPlcFlag", "ValidFlag", "Operator"];

    public JsonObject Handle(string body)
    {
        try
        {
            var req = J.Parse(body);
            var all = req["params"] as JsonArray ?? [];
            var reply = new JsonObject { ["errorCode"] = 0, ["errorMessage"] = "" };
            lock (db) reply["result"] = Dispatch(J.S(req["code"]), req, all.FirstOrDefault() ?? new JsonObject(), all, reply);
            return reply;
        }
        catch (Exception ex) { return new JsonObject { ["errorCode"] = -1, ["errorMessage"] = ex.Message }; }
    }

    JsonNode? Dispatch(string code, JsonNode req, JsonNode p, JsonArray all, JsonObject reply)
    {
        switch (code)
        {
            case "09010021": // trade log: params[0] {in, out} or top-level inParam / outParam
                var (inP, outP) = p["in"] != null ? (p["in"], p["out"]) : (req["inParam"], req["outParam"]);
                if (inP is not JsonObject) throw J.E("no trade to log");
                return new JsonObject { ["ID"] = long.Parse(db.Scalar("INSERT INTO MedInsu_Tables.TradeLog(InfNo, MsgID, InParam, OutParam, LogTime) " +
                    "VALUES(@p0, @p1, @p2, @p3, @p4) RETURNING ID", J.S(inP["infno"]), J.S(inP["msgid"]), J.S(inP), outP == null ? null : J.S(outP), J.Now())) };
            case "09010039":
                return db.Rows("SELECT DISTINCT HospitalDr, HospitalNO, HospitalName FROM MedInsu_Tables.Interface " +
                    "WHERE @p0 <= 0 OR HospitalDr = @p0 ORDER BY HospitalDr", J.L(p["hospID"]));
            case "09010050":
                var reg = db.Rows("SELECT * FROM MedInsu_Tables.Register WHERE HospitalDr = @p0 AND InterfaceDr = @p1 AND MdtrtID = @p2 " +
                    "AND (@p3 = '' OR Type = @p3) AND (@p4 = '' OR AdmID = @p4) ORDER BY ID DESC LIMIT 1",
                    J.L(p["HospitalDr"]), J.L(p["InterfaceDr"]), J.S(p["MdtrtID"]), J.S(p["Type"]), J.S(p["AdmID"]));
                if (reg.Count == 0) throw J.E("no registration record for MdtrtID " + J.S(p["MdtrtID"]));
                reply["data"] = reg[0]!.DeepClone();
                return reg[0]!.DeepClone();
            case "09010054":
            case "09010055":
                var dict = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
                foreach (var r in db.Rows("SELECT Type, Code, Name FROM MedInsu_Tables.Dictionary WHERE InterfaceDr = @p0", J.L(p["interfaceDr"])))
                {
                    if (!dict.TryGetValue(J.S(r!["Type"]), out var codes)) dict[J.S(r["Type"])] = codes = [];
                    codes[J.S(r["Code"])] = J.S(r["Name"]);
                }
                return Named(p["output"], dict);
            case "09010059":
            case "09010061":
            case "09010068":
            case "09010069":
                return new JsonObject { ["data"] = db.Rows(J.S(p["sqlStr"])) };
            case "09010067": // set ValidFlag of the record with that ApplyID, else insert the record
                int n = 0;
                foreach (var item in all.OfType<JsonObject>())
                {
                    string apply = J.S(item["ApplyID"]);
                    object? user = J.V(req["updateUserID"] ?? item["updateUserID"]);
                    if (apply != "" && db.Scalar("SELECT COUNT(*) FROM MedInsu_Tables.ClearingRecord WHERE ApplyID = @p0", apply) != "0")
                        n += db.Exec("UPDATE MedInsu_Tables.ClearingRecord SET ValidFlag = @p0, UpdateUserID = @p1 WHERE ApplyID = @p2",
                            J.V(item["ValidFlag"]), user, apply);
                    else
                    {
                        var v = ClearingColumns.Select(k => J.V(item[k])).Append(J.V(item["HospitalDr"] ?? req["HospitalDr"]))
                            .Append(J.V(item["InterfaceDr"] ?? req["InterfaceDr"])).Append(user).ToArray();
                        n += db.Exec($"INSERT INTO MedInsu_Tables.ClearingRecord({string.Join(", ", ClearingColumns)}, Hosp_Dr, Interface_Dr, UpdateUserID) " +
                            $"VALUES({string.Join(", ", v.Select((_, i) => "@p" + i))})", v);
                    }
                }
                return new JsonObject { ["count"] = n };
            case "09010080":
                return db.Rows("SELECT ID, InterfaceID, HospitalDr, HospitalNO, HospitalName, HospitalLevel, CenterURL, AreaCode, DLLName " +
                    "FROM MedInsu_Tables.Interface WHERE HospitalDr = @p0 AND (@p1 <= 0 OR ID = @p1) ORDER BY ID", J.L(p["HospitalDr"]), J.L(p["InterfaceDr"]));
            case "09010081":
                return db.Rows("SELECT Code, Name FROM MedInsu_Tables.Dictionary WHERE InterfaceDr = @p0 AND Type = @p1 ORDER BY Code",
                    J.L(p["InterfaceDr"]), J.S(p["Type"]));
            case "09010082":
                return new JsonObject { ["MaxVersionNO"] = db.Scalar("SELECT IFNULL(MAX(VersionNO), '0') FROM MedInsu_Tables.Directory " +
                    "WHERE InterfaceDr = @p0 AND DirectoryType = @p1", J.L(p["InterfaceDr"]), J.S(p["DirectoryType"])) };
            case "09010083": // rows [col0, col1, ..., version] -> Code, Name, VersionNO, Content (tab-joined)
                int count = 0;
                db.Exec("BEGIN");
                try
                {
                    foreach (var cols in (p["data"] as JsonArray ?? []).Select(row => (row as JsonArray ?? []).Select(J.S).ToArray()).Where(c => c.Length > 0))
                        count += db.Exec("INSERT INTO MedInsu_Tables.Directory(InterfaceDr, DirectoryType, Code, Name, VersionNO, Content) " +
                            "VALUES(@p0, @p1, @p2, @p3, @p4, @p5)", J.L(p["InterfaceDr"]), J.S(p["DirectoryType"]),
                            cols[0], cols.Length > 1 ? cols[1] : "", cols[^1], string.Join("\t", cols));
                    db.Exec("COMMIT");
                }
                catch { db.Exec("ROLLBACK"); throw; }
                return new JsonObject { ["count"] = count };
            default:
                throw J.E("unknown code: " + code);
        }
    }

    /// <summary>Copy of n with "field_name" beside each field whose name is a dictionary Type and whose value is a Code of it.</summary>
    static JsonNode? Named(JsonNode? n, Dictionary<string, Dictionary<string, string>> dict)
    {
        if (n is JsonArray a) return new JsonArray(a.Select(x => Named(x, dict)).ToArray());
        if (n is not JsonObject o) return n?.DeepClone();
        var r = new JsonObject();
        foreach (var (k, v) in o)
        {
            r[k] = Named(v, dict);
            if (v is JsonValue && dict.TryGetValue(k, out var codes) && codes.TryGetValue(J.S(v), out var name)) r[k + "_name"] = name;
        }
        return r;
    }
}
