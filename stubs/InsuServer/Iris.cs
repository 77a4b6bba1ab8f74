// 替身：医院 HIS Iris 服务与医保 Iris 服务（两者接收同样的服务代码）。入参 {"code","params":[{...}]}，
// 返回 {"errorCode":0,"errorMessage":"","result":...}，失败时 errorCode 为 -1，errorMessage 为原因。
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using static InsuServer.ServerHelper;

namespace InsuServer;

/// <summary>Iris 服务：按服务代码查询或写入 MedInsu_Tables 的表</summary>
class IrisService
{
    private static readonly string[] clearingColumns = { "ApplyID", "OccurTime", "ClrWay", "ClrType", "ClearYearMonth",
        "PersonTime", "Sumamt", "MedAcceptSumamt", "FundPay", "CashPay", "AccountPay", "Begndate", "Enddate",
        "OthPlcFlag", "ValidFlag", "Operator" };

    private readonly SqliteDatabase database;

    public IrisService(SqliteDatabase database)
    {
        this.database = database;
    }

    public JObject Handle(string body)
    {
        try
        {
            JToken request = parseJson(body);
            JArray allParams = getToken(request, "params") as JArray ?? new JArray();
            JToken firstParam = new JObject();
            if (allParams.Count > 0 && allParams[0].Type != JTokenType.Null)
                firstParam = allParams[0];
            JObject reply = new JObject(new JProperty("errorCode", 0), new JProperty("errorMessage", ""));
            lock (database)
            {
                string code = getText(request, "code");
                reply["result"] = dispatch(code, request, firstParam, allParams, reply);
            }
            return reply;
        }
        catch (Exception ex)
        {
            return new JObject(new JProperty("errorCode", -1), new JProperty("errorMessage", ex.Message));
        }
    }

    private JToken dispatch(string code, JToken request, JToken param, JArray allParams, JObject reply)
    {
        switch (code)
        {
            case "09010021":
                return saveTradeLog(request, param);
            case "09010039":
                return database.Rows("SELECT DISTINCT HospitalDr, HospitalNO, HospitalName " +
                    "FROM MedInsu_Tables.Interface WHERE @p0 <= 0 OR HospitalDr = @p0 ORDER BY HospitalDr",
                    toLong(param, "hospID"));
            case "09010050":
                return getRegister(param, reply);
            case "09010054":
            case "09010055":
                return getDictionaryNames(param);
            case "09010059":
            case "09010061":
            case "09010068":
            case "09010069":
                return new JObject(new JProperty("data", database.Rows(getText(param, "sqlStr"))));
            case "09010067":
                return saveClearingRecords(request, allParams);
            case "09010080":
                return database.Rows("SELECT ID, InterfaceID, HospitalDr, HospitalNO, HospitalName, HospitalLevel, " +
                    "CenterURL, AreaCode, DLLName FROM MedInsu_Tables.Interface WHERE HospitalDr = @p0 " +
                    "AND (@p1 <= 0 OR ID = @p1) ORDER BY ID", toLong(param, "HospitalDr"),
                    toLong(param, "InterfaceDr"));
            case "09010081":
                return database.Rows("SELECT Code, Name FROM MedInsu_Tables.Dictionary WHERE InterfaceDr = @p0 " +
                    "AND Type = @p1 ORDER BY Code", toLong(param, "InterfaceDr"), getText(param, "Type"));
            case "09010082":
                string maxVersionNO = database.Scalar("SELECT IFNULL(MAX(VersionNO), '0') FROM " +
                    "MedInsu_Tables.Directory WHERE InterfaceDr = @p0 AND DirectoryType = @p1",
                    toLong(param, "InterfaceDr"), getText(param, "DirectoryType"));
                return new JObject(new JProperty("MaxVersionNO", maxVersionNO));
            case "09010083":
                return importDirectory(param);
            default:
                throw new InvalidOperationException("未知的服务代码：" + code);
        }
    }

    /// <summary>09010021 交易日志：交易取自 params[0] 的 in/out，没有 in 时取顶层的 inParam/outParam</summary>
    private JObject saveTradeLog(JToken request, JToken param)
    {
        JToken inParam = getToken(param, "in");
        JToken outParam = getToken(param, "out");
        if (inParam == null)
        {
            inParam = getToken(request, "inParam");
            outParam = getToken(request, "outParam");
        }
        if (!(inParam is JObject))
            throw new InvalidOperationException("没有要记录的交易");
        string outText = null;
        if (outParam != null)
            outText = getText(outParam);
        string id = database.Scalar("INSERT INTO MedInsu_Tables.TradeLog(InfNo, MsgID, InParam, OutParam, LogTime) " +
            "VALUES(@p0, @p1, @p2, @p3, @p4) RETURNING ID", getText(inParam, "infno"), getText(inParam, "msgid"),
            getText(inParam), outText, now());
        return new JObject(new JProperty("ID", long.Parse(id)));
    }

    /// <summary>09010050 最新的登记记录，同时放在返回报文的 data 中</summary>
    private JToken getRegister(JToken param, JObject reply)
    {
        JArray registers = database.Rows("SELECT * FROM MedInsu_Tables.Register WHERE HospitalDr = @p0 " +
            "AND InterfaceDr = @p1 AND MdtrtID = @p2 AND (@p3 = '' OR Type = @p3) AND (@p4 = '' OR AdmID = @p4) " +
            "ORDER BY ID DESC LIMIT 1", toLong(param, "HospitalDr"), toLong(param, "InterfaceDr"),
            getText(param, "MdtrtID"), getText(param, "Type"), getText(param, "AdmID"));
        if (registers.Count == 0)
            throw new InvalidOperationException("未找到就诊ID为" + getText(param, "MdtrtID") + "的登记记录");
        reply["data"] = registers[0].DeepClone();
        return registers[0].DeepClone();
    }

    /// <summary>09010054/09010055 按接口的字典给 output 中的代码加上名称</summary>
    private JToken getDictionaryNames(JToken param)
    {
        Dictionary<string, Dictionary<string, string>> dictionary =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        JArray rows = database.Rows("SELECT Type, Code, Name FROM MedInsu_Tables.Dictionary WHERE InterfaceDr = @p0",
            toLong(param, "interfaceDr"));
        foreach (JToken row in rows)
        {
            string type = getText(row, "Type");
            Dictionary<string, string> codes;
            if (!dictionary.TryGetValue(type, out codes))
            {
                codes = new Dictionary<string, string>();
                dictionary[type] = codes;
            }
            codes[getText(row, "Code")] = getText(row, "Name");
        }
        return addNames(getToken(param, "output"), dictionary);
    }

    /// <summary>节点的副本：字段名是字典类别、值是其代码时，其后加上 "字段名_name" 为代码的名称</summary>
    private static JToken addNames(JToken token, Dictionary<string, Dictionary<string, string>> dictionary)
    {
        if (token == null)
            return JValue.CreateNull();
        if (token is JArray)
        {
            JArray namedArray = new JArray();
            foreach (JToken item in token)
                namedArray.Add(addNames(item, dictionary));
            return namedArray;
        }
        if (!(token is JObject))
            return token.DeepClone();
        JObject named = new JObject();
        foreach (JProperty property in ((JObject)token).Properties())
        {
            named[property.Name] = addNames(property.Value, dictionary);
            if (!(property.Value is JValue) || property.Value.Type == JTokenType.Null)
                continue;
            Dictionary<string, string> codes;
            string name;
            if (dictionary.TryGetValue(property.Name, out codes)
                && codes.TryGetValue(getText(property.Value), out name))
                named[property.Name + "_name"] = name;
        }
        return named;
    }

    /// <summary>09010067 清算记录：已有该 ApplyID 的记录时改其 ValidFlag，否则插入记录</summary>
    private JObject saveClearingRecords(JToken request, JArray allParams)
    {
        int count = 0;
        foreach (JToken param in allParams)
        {
            JObject item = param as JObject;
            if (item == null)
                continue;
            string applyID = getText(item, "ApplyID");
            JToken user = getToken(request, "updateUserID") ?? getToken(item, "updateUserID");
            object updateUserID = toParameter(user);
            string sql = "SELECT COUNT(*) FROM MedInsu_Tables.ClearingRecord WHERE ApplyID = @p0";
            if (applyID != "" && database.Scalar(sql, applyID) != "0")
            {
                count += database.Execute("UPDATE MedInsu_Tables.ClearingRecord SET ValidFlag = @p0, " +
                    "UpdateUserID = @p1 WHERE ApplyID = @p2", toParameter(getToken(item, "ValidFlag")), updateUserID,
                    applyID);
            }
            else
            {
                count += insertClearingRecord(request, item, updateUserID);
            }
        }
        return new JObject(new JProperty("count", count));
    }

    private int insertClearingRecord(JToken request, JObject item, object updateUserID)
    {
        List<object> values = new List<object>();
        foreach (string column in clearingColumns)
            values.Add(toParameter(getToken(item, column)));
        JToken hospitalDr = getToken(item, "HospitalDr") ?? getToken(request, "HospitalDr");
        JToken interfaceDr = getToken(item, "InterfaceDr") ?? getToken(request, "InterfaceDr");
        values.Add(toParameter(hospitalDr));
        values.Add(toParameter(interfaceDr));
        values.Add(updateUserID);
        string[] placeholders = new string[values.Count];
        for (int index = 0; index < values.Count; index++)
            placeholders[index] = "@p" + index;
        string sql = "INSERT INTO MedInsu_Tables.ClearingRecord(" + string.Join(", ", clearingColumns) +
            ", Hosp_Dr, Interface_Dr, UpdateUserID) VALUES(" + string.Join(", ", placeholders) + ")";
        return database.Execute(sql, values.ToArray());
    }

    /// <summary>09010083 导入目录：每行 [列0, 列1, ..., 版本号] 存为 Code、Name、VersionNO，Content 为 Tab 连接的整行</summary>
    private JObject importDirectory(JToken param)
    {
        int count = 0;
        database.Execute("BEGIN");
        try
        {
            JArray rows = getToken(param, "data") as JArray ?? new JArray();
            foreach (JToken row in rows)
            {
                JArray columns = row as JArray;
                if (columns == null || columns.Count == 0)
                    continue;
                string[] texts = new string[columns.Count];
                for (int index = 0; index < columns.Count; index++)
                    texts[index] = getText(columns[index]);
                string name = texts.Length > 1 ? texts[1] : "";
                count += database.Execute("INSERT INTO MedInsu_Tables.Directory(InterfaceDr, DirectoryType, Code, " +
                    "Name, VersionNO, Content) VALUES(@p0, @p1, @p2, @p3, @p4, @p5)", toLong(param, "InterfaceDr"),
                    getText(param, "DirectoryType"), texts[0], name, texts[texts.Length - 1], string.Join("\t", texts));
            }
            database.Execute("COMMIT");
        }
        catch
        {
            database.Execute("ROLLBACK");
            throw;
        }
        return new JObject(new JProperty("count", count));
    }
}
