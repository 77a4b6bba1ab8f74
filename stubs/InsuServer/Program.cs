// Stand-in for the hospital's HIS Iris service, the insurance Iris service and the settlement centre: one loopback
// HTTP server on SQLite. POST /his and /insu take Iris JSON, POST /center the centre's envelope.
// Settings: Database (the centre's file; the MedInsu tables live in "<Database>.tables", attached AS MedInsu_Tables), Sm4Key.
using System.Globalization;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.Data.Sqlite;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
var app = builder.Build();
var db = Db.Open(app.Configuration["Database"] ?? "insu.db");
Sm4.Key = Convert.FromHexString(app.Configuration["Sm4Key"] ?? "6A3B9F1C2D4E5F60718293A4B5C6D7E8");
var iris = new Iris(db);
var center = new Center(db);
app.MapPost("/his", async (HttpRequest r) => J.Result(iris.Handle(await J.Body(r))));
app.MapPost("/insu", async (HttpRequest r) => J.Result(iris.Handle(await J.Body(r))));
app.MapPost("/center", async (HttpRequest r) => center.Handle(await J.Body(r)));
app.Run();

/// <summary>One SQLite connection: main holds the centre's tables, MedInsu_Tables is attached. Callers lock it.</summary>
sealed class Db(SqliteConnection c)
{
    public static Db Open(string path)
    {
        path = Path.GetFullPath(path);
        string tables = path + ".tables";
        bool fresh = !File.Exists(path);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        if (fresh) File.Delete(tables);
        var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
        c.Open();
        var db = new Db(c);
        db.Exec("ATTACH DATABASE @p0 AS MedInsu_Tables", tables);
        if (!fresh) return db;
        try { db.Exec(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"))); }
        catch { c.Dispose(); File.Delete(path); File.Delete(tables); throw; }
        return db;
    }

    SqliteCommand Cmd(string sql, object?[] a)
    {
        var cmd = c.CreateCommand();
        cmd.CommandText = sql;
        for (int i = 0; i < a.Length; i++) cmd.Parameters.AddWithValue("@p" + i, a[i] ?? DBNull.Value);
        return cmd;
    }
    public int Exec(string sql, params object?[] a) { using var cmd = Cmd(sql, a); return cmd.ExecuteNonQuery(); }
    public string Scalar(string sql, params object?[] a) { using var cmd = Cmd(sql, a); return Convert.ToString(cmd.ExecuteScalar(), J.Inv) ?? ""; }

    /// <summary>Rows as JSON objects; a statement without columns (INSERT/UPDATE/DELETE) gives [].</summary>
    public JsonArray Rows(string sql, params object?[] a)
    {
        using var cmd = Cmd(sql, a);
        using var r = cmd.ExecuteReader();
        var rows = new JsonArray();
        while (r.Read())
        {
            var o = new JsonObject();
            for (int i = 0; i < r.FieldCount; i++) o[r.GetName(i)] = J.Node(r.GetValue(i));
            rows.Add(o);
        }
        return rows;
    }
}

static class J
{
    public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public static readonly JsonSerializerOptions Opt = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    public static Exception E(string message) => new InvalidOperationException(message);
    public static async Task<string> Body(HttpRequest r) { using var sr = new StreamReader(r.Body, Encoding.UTF8); return await sr.ReadToEndAsync(); }
    public static JsonNode Parse(string s) => JsonNode.Parse(s, new() { PropertyNameCaseInsensitive = true },
        new() { AllowTrailingCommas = true }) ?? throw E("empty JSON");
    public static IResult Result(JsonNode o) => Results.Content(o.ToJsonString(Opt), "application/json", Encoding.UTF8);
    public static string Now(string f = "yyyy-MM-dd HH:mm:ss") => DateTime.Now.ToString(f, Inv);

    /// <summary>Text of a node: a string as is, anything else as JSON, absent as "".</summary>
    public static string S(JsonNode? n) => n == null ? "" : n is JsonValue v && v.GetValueKind() == JsonValueKind.String ? v.GetValue<string>() : n.ToJsonString(Opt);
    public static decimal D(JsonNode? n) => D(S(n));
    public static decimal D(string s) => s.Trim() == "" ? 0 : decimal.Parse(s.Trim(), NumberStyles.Float, Inv);
    public static long L(JsonNode? n) => (long)D(n);
    public static string Amt(decimal d) => d.ToString("0.00", Inv);
    public static bool Cent(decimal a, decimal b) => Math.Round(a, 2, MidpointRounding.AwayFromZero) == Math.Round(b, 2, MidpointRounding.AwayFromZero);

    /// <summary>A JSON value as an SQLite parameter.</summary>
    public static object? V(JsonNode? n) => n is not JsonValue v ? n?.ToJsonString(Opt) : v.GetValueKind() switch
    {
        JsonValueKind.String => v.GetValue<string>(),
        JsonValueKind.Number => v.TryGetValue<long>(out var l) ? l : v.GetValue<double>(),
        JsonValueKind.True => 1L,
        JsonValueKind.False => 0L,
        _ => null,
    };

    /// <summary>An SQLite value as JSON; REAL keeps its decimal point so readers type the column as a float.</summary>
    public static JsonNode? Node(object v) => v switch
    {
        DBNull => null,
        long l => JsonValue.Create(l),
        double d => JsonNode.Parse(d.ToString("0.0#####", Inv)),
        byte[] b => JsonValue.Create(Convert.ToBase64String(b)),
        _ => JsonValue.Create(Convert.ToString(v, Inv)),
    };
}

/// <summary>SM4/ECB/PKCS7 over UTF-8 text, ciphertext as upper-case hex.</summary>
static class Sm4
{
    public static byte[] Key = [];
    static byte[] Run(bool enc, byte[] data)
    {
        var c = CipherUtilities.GetCipher("SM4/ECB/PKCS7PADDING");
        c.Init(enc, new KeyParameter(Key));
        return c.DoFinal(data);
    }
    public static string Encrypt(string text) => Convert.ToHexString(Run(true, Encoding.UTF8.GetBytes(text)));
    public static string Decrypt(string hex) => Encoding.UTF8.GetString(Run(false, Convert.FromHexString(hex.Trim())));
}
