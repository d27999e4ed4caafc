using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Ixberia.Tests
{
    /// <summary>
    /// Reaching into the windows as a user's clicks would, and waiting for what they show.
    /// </summary>
    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        public static System.Collections.Generic.List<Tuple<int, Button, Ixberia.Core.ITabView>> Tabs(Ixberia.Core.IxberiaForm form) =>
            Field<System.Collections.Generic.List<Tuple<int, Button, Ixberia.Core.ITabView>>>(form, "tabviews");

        public static void Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any).Invoke(o, args);

        /// <summary>
        /// Runs the window messages until done() holds; false after ten seconds.
        /// </summary>
        public static bool Pump(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > 10000) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// What went wrong in the last WhenShown action (which then closed its form).
        /// </summary>
        public static Exception Failure;

        /// <summary>
        /// Acts on the next open form that fits, once it shows (also inside a modal loop).
        /// </summary>
        public static void WhenShown<T>(Action<T> act, Func<T, bool> fits = null) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (fits == null || fits(f)));
                if (form == null) return;
                timer.Stop();
                try { act(form); }
                catch (Exception error)
                {
                    Failure = error;
                    form.Close();
                }
            };
            timer.Start();
        }
    }

    /// <summary>
    /// The update server: a static HTTP folder on 127.0.0.1 (python3's http.server).
    /// </summary>
    public sealed class HttpFolder : IDisposable
    {
        readonly Process server;
        public string Root { get; } = Path.Combine(Path.GetTempPath(), "ixberia-http-" + Guid.NewGuid());
        public string Url { get; }

        public HttpFolder()
        {
            Directory.CreateDirectory(Root);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = $"http://127.0.0.1:{port}/";
            server = Process.Start(new ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory {Root}") { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
            Ui.Pump(() => { try { using (new TcpClient("127.0.0.1", port)) return true; } catch (SocketException) { return false; } });
        }

        public void Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Root, path)));
            File.WriteAllText(Path.Combine(Root, path), text);
        }

        public void Dispose()
        {
            server.Kill();
        }
    }
}
