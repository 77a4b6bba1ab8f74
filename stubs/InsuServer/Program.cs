// 替身：医院 HIS Iris 服务、医保 Iris 服务与医保结算中心，合为一个监听本机回环地址、数据存于 SQLite 的 HTTP 服务。
// POST /his 与 /insu 接收 Iris 报文，POST /center 接收中心报文。
// 配置：Database（中心的库文件；MedInsu 各表在 "<Database>.tables" 中，以 MedInsu_Tables 附加），Sm4Key。
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace InsuServer;

/// <summary>程序入口：打开数据库，登记三个地址后启动服务</summary>
class Program
{
    private static IrisService irisService;
    private static CenterService centerService;

    static void Main(string[] args)
    {
        WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
        builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
        WebApplication app = builder.Build();
        string databasePath = app.Configuration["Database"] ?? "insu.db";
        SqliteDatabase database = SqliteDatabase.Open(databasePath, getCenterURL(app.Configuration["urls"]));
        Sm4Helper.Key = Convert.FromHexString(app.Configuration["Sm4Key"] ?? "6A3B9F1C2D4E5F60718293A4B5C6D7E8");
        irisService = new IrisService(database);
        centerService = new CenterService(database);
        app.MapPost("/his", handleIrisRequest);
        app.MapPost("/insu", handleIrisRequest);
        app.MapPost("/center", handleCenterRequest);
        app.Run();
    }

    /// <summary>中心地址：urls 的第一个地址去掉末尾的 "/" 再加 "/center"；没有 urls 时为空串</summary>
    private static string getCenterURL(string urls)
    {
        if (urls == null)
            return "";
        string[] addresses = urls.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        if (addresses.Length == 0)
            return "";
        return addresses[0].TrimEnd('/') + "/center";
    }

    private static async Task<IResult> handleIrisRequest(HttpRequest request)
    {
        string body = await ServerHelper.readBody(request);
        return ServerHelper.jsonResult(irisService.Handle(body));
    }

    private static async Task<IResult> handleCenterRequest(HttpRequest request)
    {
        string body = await ServerHelper.readBody(request);
        return centerService.Handle(body);
    }
}

/// <summary>唯一的 SQLite 连接：主库存放中心的表，MedInsu_Tables 为附加库；调用方负责加锁</summary>
class SqliteDatabase
{
    private readonly SqliteConnection connection;

    public SqliteDatabase(SqliteConnection connection)
    {
        this.connection = connection;
    }

    /// <summary>打开数据库；新建时执行 schema.sql，centerURL 非空时接口记录的 CenterURL 改为它</summary>
    public static SqliteDatabase Open(string path, string centerURL)
    {
        path = Path.GetFullPath(path);
        string tablesPath = path + ".tables";
        bool isNew = !File.Exists(path);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        if (isNew)
            File.Delete(tablesPath);
        SqliteConnectionStringBuilder settings = new SqliteConnectionStringBuilder();
        settings.DataSource = path;
        settings.Pooling = false;
        SqliteConnection connection = new SqliteConnection(settings.ToString());
        connection.Open();
        SqliteDatabase database = new SqliteDatabase(connection);
        database.Execute("ATTACH DATABASE @p0 AS MedInsu_Tables", tablesPath);
        if (!isNew)
            return database;
        try
        {
            database.Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
            if (centerURL != "")
                database.Execute("UPDATE MedInsu_Tables.Interface SET CenterURL = @p0", centerURL);
        }
        catch
        {
            connection.Dispose();
            File.Delete(path);
            File.Delete(tablesPath);
            throw;
        }
        return database;
    }

    private SqliteCommand createCommand(string sql, object[] values)
    {
        SqliteCommand command = connection.CreateCommand();
        command.CommandText = sql;
        for (int index = 0; index < values.Length; index++)
            command.Parameters.AddWithValue("@p" + index, values[index] ?? DBNull.Value);
        return command;
    }

    /// <summary>执行语句，返回影响的行数</summary>
    public int Execute(string sql, params object[] values)
    {
        using (SqliteCommand command = createCommand(sql, values))
        {
            return command.ExecuteNonQuery();
        }
    }

    /// <summary>第一行第一列的文本，没有时为空串</summary>
    public string Scalar(string sql, params object[] values)
    {
        using (SqliteCommand command = createCommand(sql, values))
        {
            return Convert.ToString(command.ExecuteScalar(), ServerHelper.invariantCulture) ?? "";
        }
    }

    /// <summary>每行一个 JSON 对象；没有列的语句（INSERT/UPDATE/DELETE）返回 []</summary>
    public JArray Rows(string sql, params object[] values)
    {
        using (SqliteCommand command = createCommand(sql, values))
        using (SqliteDataReader reader = command.ExecuteReader())
        {
            JArray rows = new JArray();
            while (reader.Read())
            {
                JObject row = new JObject();
                for (int index = 0; index < reader.FieldCount; index++)
                    row[reader.GetName(index)] = ServerHelper.toJsonToken(reader.GetValue(index));
                rows.Add(row);
            }
            return rows;
        }
    }
}

/// <summary>报文读写与取值</summary>
static class ServerHelper
{
    public static readonly CultureInfo invariantCulture = CultureInfo.InvariantCulture;

    public static async Task<string> readBody(HttpRequest request)
    {
        using (StreamReader reader = new StreamReader(request.Body, Encoding.UTF8))
        {
            return await reader.ReadToEndAsync();
        }
    }

    /// <summary>解析报文：日期字符串保持原文，小数读为 decimal</summary>
    public static JToken parseJson(string text)
    {
        JsonSerializerSettings settings = new JsonSerializerSettings
        {
            DateParseHandling = DateParseHandling.None,
            FloatParseHandling = FloatParseHandling.Decimal
        };
        JToken token = JsonConvert.DeserializeObject<JToken>(text, settings);
        if (token == null || token.Type == JTokenType.Null)
            throw new InvalidOperationException("报文为空");
        return token;
    }

    /// <summary>紧凑的 JSON 文本，中文不转义</summary>
    public static IResult jsonResult(JToken token)
    {
        return Results.Content(token.ToString(Formatting.None), "application/json", Encoding.UTF8);
    }

    public static string now()
    {
        return now("yyyy-MM-dd HH:mm:ss");
    }

    public static string now(string format)
    {
        return DateTime.Now.ToString(format, invariantCulture);
    }

    /// <summary>对象的属性（名称不区分大小写）；对象或属性不存在、值为 null 时返回 null</summary>
    public static JToken getToken(JToken parent, string name)
    {
        if (parent == null || parent.Type == JTokenType.Null)
            return null;
        JObject parentObject = parent as JObject;
        if (parentObject == null)
            throw new InvalidOperationException("取" + name + "失败：上级节点不是 JSON 对象");
        JToken token = parentObject.GetValue(name, StringComparison.OrdinalIgnoreCase);
        if (token == null || token.Type == JTokenType.Null)
            return null;
        return token;
    }

    /// <summary>字符串取原值，其他节点取其 JSON 文本，不存在或为 null 时为空串</summary>
    public static string getText(JToken token)
    {
        if (token == null || token.Type == JTokenType.Null)
            return "";
        if (token.Type == JTokenType.String)
            return (string)token;
        return token.ToString(Formatting.None);
    }

    public static string getText(JToken parent, string name)
    {
        return getText(getToken(parent, name));
    }

    /// <summary>文本转为数值，空串为 0</summary>
    public static decimal toDecimal(string text)
    {
        if (text.Trim() == "")
            return 0;
        return decimal.Parse(text.Trim(), NumberStyles.Float, invariantCulture);
    }

    public static decimal toDecimal(JToken parent, string name)
    {
        return toDecimal(getText(parent, name));
    }

    public static long toLong(JToken token)
    {
        return (long)toDecimal(getText(token));
    }

    public static long toLong(JToken parent, string name)
    {
        return toLong(getToken(parent, name));
    }

    public static string formatAmount(decimal amount)
    {
        return amount.ToString("0.00", invariantCulture);
    }

    /// <summary>两个金额四舍五入到分后是否相等</summary>
    public static bool sameInCents(decimal first, decimal second)
    {
        decimal firstInCents = Math.Round(first, 2, MidpointRounding.AwayFromZero);
        return firstInCents == Math.Round(second, 2, MidpointRounding.AwayFromZero);
    }

    /// <summary>JSON 值转为 SQLite 参数：整数为 long，其他数为 double，布尔为 1/0，对象与数组为 JSON 文本</summary>
    public static object toParameter(JToken token)
    {
        if (token == null)
            return null;
        switch (token.Type)
        {
            case JTokenType.String:
                return (string)token;
            case JTokenType.Integer:
                if (((JValue)token).Value is long)
                    return ((JValue)token).Value;
                return double.Parse(getText(token), NumberStyles.Float, invariantCulture);
            case JTokenType.Float:
                return double.Parse(getText(token), NumberStyles.Float, invariantCulture);
            case JTokenType.Boolean:
                if ((bool)token)
                    return 1L;
                return 0L;
            case JTokenType.Object:
            case JTokenType.Array:
                return token.ToString(Formatting.None);
            default:
                return null;
        }
    }

    /// <summary>SQLite 值转为 JSON：REAL 保留小数点（100 写作 100.0），读取方才把该列当作小数；BLOB 为 base64</summary>
    public static JToken toJsonToken(object value)
    {
        if (value is DBNull)
            return JValue.CreateNull();
        if (value is long)
            return new JValue((long)value);
        if (value is double)
            return new JRaw(((double)value).ToString("0.0#####", invariantCulture));
        if (value is byte[])
            return new JValue(Convert.ToBase64String((byte[])value));
        return new JValue(Convert.ToString(value, invariantCulture));
    }
}

/// <summary>SM4/ECB/PKCS7 加解密 UTF-8 文本，密文为大写十六进制</summary>
static class Sm4Helper
{
    public static byte[] Key = Array.Empty<byte>();

    private static byte[] run(bool encrypt, byte[] data)
    {
        IBufferedCipher cipher = CipherUtilities.GetCipher("SM4/ECB/PKCS7PADDING");
        cipher.Init(encrypt, new KeyParameter(Key));
        return cipher.DoFinal(data);
    }

    public static string Encrypt(string text)
    {
        return Convert.ToHexString(run(true, Encoding.UTF8.GetBytes(text)));
    }

    public static string Decrypt(string hex)
    {
        return Encoding.UTF8.GetString(run(false, Convert.FromHexString(hex.Trim())));
    }
}
