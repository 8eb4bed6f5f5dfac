using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace AroundStation.Tests
{
    /// <summary>
    /// The replacement server (ServerFixture, in-process, on a free loopback port) and the device
    /// running the app on a fresh phone: a fresh ANDROID_DATA folder. The device runs as its own
    /// process (AroundStation.Device.dll beside the tests), as the phone's app has one process of
    /// its own: the app's statics, its crashes and the "network off" switch stay there.
    /// <code>
    /// using var d = DeviceSession.Start();
    /// string screen = d.Run("screen");
    /// d.Run("tap selectStationButton");
    /// </code>
    /// </summary>
    public sealed class DeviceSession : IDisposable
    {
        const int AnswerTimeoutMillis = 60000;

        readonly ServerFixture server = new ServerFixture();
        readonly List<string> log = new List<string>();
        Process device;
        string[] extras;
        bool serverStarted;

        /// <summary>The server's base address (AROUNDSTATION_SERVER).</summary>
        public string ServerUrl => server.Url;

        /// <summary>The phone's data folder (ANDROID_DATA).</summary>
        public string DataFolder { get; private set; }

        /// <summary>What the phone showed while the app started (toasts, notifications...).</summary>
        public string Boot { get; private set; }

        /// <summary>
        /// Starts the server and the device; the app has started (and is idle) on return. Start
        /// arguments "key=value" are extras of the launcher's intent (as a notification's tap gives).
        /// </summary>
        public static DeviceSession Start(params string[] extras)
        {
            var session = new DeviceSession();
            try
            {
                session.Open(extras);
            }
            catch
            {
                session.Dispose();
                throw;
            }
            return session;
        }

        void Open(string[] extras)
        {
            server.InitializeAsync().GetAwaiter().GetResult();
            serverStarted = true;
            DataFolder = Path.Combine(Path.GetTempPath(), "aroundstation-device-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataFolder);
            this.extras = extras;
            StartDevice();
        }

        /// <summary>
        /// Quits the device and starts the app again on the same phone (DataFolder) and server, as a
        /// second start; returns what the phone showed while it started.
        /// </summary>
        public string Restart()
        {
            QuitDevice();
            StartDevice();
            return Boot;
        }

        /// <summary>The replacement server's stored state (users, alerts, devices, messages).</summary>
        public AroundStation.Server.ServerState ServerState => server.State;

        void StartDevice()
        {
            var start = new ProcessStartInfo("dotnet")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                StandardOutputEncoding = Encoding.UTF8,
            };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "AroundStation.Device.dll"));
            foreach (var extra in extras)
                start.ArgumentList.Add(extra);
            start.Environment["AROUNDSTATION_SERVER"] = server.Url;
            start.Environment["ANDROID_DATA"] = DataFolder;
            device = Process.Start(start);
            device.ErrorDataReceived += (sender, e) =>
            {
                lock (log)
                {
                    if (e.Data != null)
                        log.Add(e.Data);
                    if (log.Count > 200)
                        log.RemoveAt(0);
                }
            };
            device.BeginErrorReadLine();
            Boot = ReadAnswer();
        }

        /// <summary>
        /// Sends one command and returns its answer: the answer's lines joined by "\n" (the end mark
        /// left out). Throws when the device process has ended (an app crash ends it).
        /// </summary>
        public string Run(string command)
        {
            device.StandardInput.WriteLine(command);
            device.StandardInput.Flush();
            return ReadAnswer();
        }

        /// <summary>The app's console output so far (its last 200 lines).</summary>
        public string Log
        {
            get { lock (log) return string.Join("\n", log); }
        }

        string ReadAnswer()
        {
            var lines = new List<string>();
            while (true)
            {
                var read = device.StandardOutput.ReadLineAsync();
                if (!read.Wait(AnswerTimeoutMillis))
                    throw new TimeoutException("The device gave no answer in time. Answer so far:\n" + string.Join("\n", lines));
                if (read.Result == null)
                    throw new InvalidOperationException("The device has ended. Answer so far:\n" + string.Join("\n", lines) + "\nLog:\n" + Log);
                if (read.Result == ".")
                    return string.Join("\n", lines);
                lines.Add(read.Result);
            }
        }

        public void Dispose()
        {
            QuitDevice();
            if (serverStarted)
                server.DisposeAsync().GetAwaiter().GetResult();
            if (DataFolder != null && Directory.Exists(DataFolder))
                Directory.Delete(DataFolder, true);
        }

        void QuitDevice()
        {
            if (device != null)
            {
                try
                {
                    if (!device.HasExited)
                    {
                        device.StandardInput.WriteLine("quit");
                        device.StandardInput.Flush();
                        if (!device.WaitForExit(5000))
                            device.Kill(true);
                    }
                }
                catch (IOException)
                {
                }
                device.Dispose();
                device = null;
            }
        }
    }
}
