/*
 * Launches a server process on a free loopback port with its own database file, waits until it
 * accepts connections and writes the ini the program reads so that both services point at it;
 * xUnit shares one instance across the "server" collection and kills the process on dispose.
 * FixedReplyServer answers every HTTP request with one fixed body. Ui drives forms through
 * reflection and a timer that closes whatever a click opens, collecting message box texts.
 * Parallel runs are off because tests share static globals and one ini file.
 */
using MedicalInsurance.Common;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MedicalInsurance.Tests
{
    /// <summary>
    /// Starts stubs/InsuServer on a free loopback port with a fresh database and points the
    /// INSUConfigure.ini of the test output at it.
    /// </summary>
    public sealed class InsuServerFixture : IDisposable
    {
        private readonly Process server;
        public readonly string Url;

        public InsuServerFixture()
        {
            Url = "http://127.0.0.1:" + FreePort();
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the output folder until it reaches the folder holding the solution
            // file.
            while (!File.Exists(Path.Combine(root, "MedicalInsurance.sln")))
                root = Path.GetDirectoryName(root);
            string dll = Path.Combine(root, "stubs", "InsuServer", "bin", "Debug", "net10.0", "InsuServer.dll");
            // The "N" format gives a GUID without hyphens, so each fixture gets its own temp
            // folder and database.
            string db = Path.Combine(Path.GetTempPath(), "insu-" + Guid.NewGuid().ToString("N"), "insu.db");
            server = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --urls " + Url + " --Database=" + db) { UseShellExecute = false });
            // Polls up to 150 times at 200 ms, about 30 seconds, then carries on whether or not
            // the server answered.
            for (int i = 0; i < 150 && !Listening(Url); i++)
                System.Threading.Thread.Sleep(200);
            WriteConfig(Url);
        }

        public static void WriteConfig(string url)
        {
            // Overwrites the ini in the program's directory: HIS and INSU share the url as ip,
            // differ by the his and insu paths, and have empty authorization.
            File.WriteAllText(Path.Combine(GlobalVariables.currentDirectory, "INSUConfigure.ini"),
                "[HIS]\nip=" + url + "\nurl=his\nauthorization=\n[INSU]\nip=" + url + "\nurl=insu\nauthorization=\n" +
                "[INTERFACEINFO]\nbusinessDllNameSpace=ChengDuMedInsu2\n[SM4]\nkey=6A3B9F1C2D4E5F60718293A4B5C6D7E8\n");
        }

        /// <summary>Runs SQL on the stand-in (the centre's tables, and MedInsu_Tables.*) and returns the rows.</summary>
        public JArray Sql(string sql)
        {
            // Sends the SQL as sqlStr in the single params entry, under a fixed code.
            JObject request = new JObject { { "code", "09010059" }, { "params", new JArray(new JObject { { "sqlStr", sql } }) } };
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                JObject reply = JObject.Parse(client.UploadString(Url + "/insu", request.ToString()));
                // Fails the calling test with the full reply text when errorCode is not 0;
                // otherwise the rows are under result.data.
                Assert.True((int)reply["errorCode"] == 0, reply.ToString());
                return (JArray)reply["result"]["data"];
            }
        }

        public static int FreePort()
        {
            // Port 0 lets the OS choose; stopping the listener frees the port so the caller can
            // bind it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// True once a TCP connect succeeds; a SocketException means nothing listens yet, and any
        /// other exception propagates.
        /// </summary>
        private static bool Listening(string url)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    Uri uri = new Uri(url);
                    client.Connect(uri.Host, uri.Port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Dispose()
        {
            if (!server.HasExited)
                server.Kill();
        }
    }

    /// <summary>A server on a free loopback port that gives every request the same reply, until disposed.</summary>
    public sealed class FixedReplyServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// The trailing slash is required for an HttpListener prefix.
        /// </summary>
        public readonly string Url = "http://127.0.0.1:" + InsuServerFixture.FreePort() + "/";

        public FixedReplyServer(string reply)
        {
            listener.Prefixes.Add(Url);
            listener.Start();
            byte[] body = Encoding.UTF8.GetBytes(reply);
            // A background thread does not keep the test process alive.
            new System.Threading.Thread(() => Serve(body)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Each request gets the same bytes and is closed at once, whatever its method or path.
        /// </summary>
        private void Serve(byte[] body)
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }
            catch (Exception)
            {
                // GetContext throws once the listener is closed.
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<InsuServerFixture> { }

    /// <summary>Drives forms as a user does: fills boxes, clicks buttons and menu items, answers what they open.</summary>
    public static class Ui
    {
        /// <summary>The program's start: Form1 shown on fresh globals, so it loads hospital 55's first interface.</summary>
        public static InsuInvokeDemo.Form1 StartProgram()
        {
            GlobalVariables.interfaceDr = 0;
            InsuInvokeDemo.Form1 form = new InsuInvokeDemo.Form1();
            form.Show();
            return form;
        }

        /// <summary>
        /// Reads an instance field of any visibility by name; an unknown name leaves field null and
        /// throws NullReferenceException, and a wrong T throws InvalidCastException.
        /// </summary>
        public static T Get<T>(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return (T)field.GetValue(owner);
        }

        /// <summary>
        /// Clicks the button or menu item called name. Every form it opens meanwhile is handed to onDialog
        /// (which may read it and set its DialogResult), then closed; the texts of message boxes are returned.
        /// </summary>
        public static List<string> Click(Form form, string name, Action<Form> onDialog = null)
        {
            object item = Get<object>(form, name);
            List<string> shown = new List<string>();
            // Forms already open are excluded so only those the click opens are handled.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            // PerformClick can block in a modal dialog whose message loop keeps firing Tick; busy
            // stops a tick from re-entering while an earlier one is still in onDialog or Close.
            bool busy = false;
            // A Windows Forms timer ticks on the UI thread through the message loop, so it runs
            // during a modal dialog opened by the click.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (busy)
                    return;
                busy = true;
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Except(before).Where(f => f.Visible).ToList())
                {
                    // Message boxes are told apart by a private msgbox_text field; their text is
                    // recorded and onDialog is not called for them.
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                        shown.Add((string)text.GetValue(dialog));
                    else if (onDialog != null)
                        onDialog(dialog);
                    // Skips forms that onDialog already closed or hid.
                    if (dialog.Visible)
                        dialog.Close();
                }
                busy = false;
            };
            timer.Start();
            try
            {
                // Selects every tab page that contains the control, outermost included, so it sits
                // on visible tabs; a ToolStripItem is not a Control, so menu items skip this loop.
                for (Control c = item as Control; c != null; c = c.Parent)
                {
                    if (c is TabPage page)
                        ((TabControl)page.Parent).SelectedTab = page;
                }
                // Anything other than a Button is cast to ToolStripItem, and an
                // InvalidCastException results if it is neither.
                if (item is Button button)
                    button.PerformClick();
                else
                    ((ToolStripItem)item).PerformClick();
            }
            finally
            {
                // The timer is stopped and disposed even if the click throws.
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }
    }
}
