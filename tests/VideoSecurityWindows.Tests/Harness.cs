using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using VideoSecurityWindows.API;
using VideoSecurityWindows.API.Models;
using VideoSecurityWindows.Utils;

namespace VideoSecurityWindows.Tests
{
    /// <summary>
    /// The stand-in server of stubs/Server, started once for all tests on a free loopback port,
    /// over a copy of its data and files that the tests make; the program's settings point at it.
    /// </summary>
    static class StandIn
    {
        public static readonly string Root = FindRoot();
        public static readonly string FilesPath;
        public static readonly string Host;

        static StandIn()
        {
            string dataPath = NewDataFolder(File.ReadAllText(Path.Combine(Root, "stubs", "Server", "data.json")));
            FilesPath = Path.Combine(dataPath, "files");
            // Only the first film is longer than a preview.
            Ffmpeg("-f lavfi -i testsrc=size=160x120:rate=10 -t 480 -pix_fmt yuv420p khukh-tenger.mp4");
            Ffmpeg("-f lavfi -i testsrc=size=160x120:rate=10 -t 10 -pix_fmt yuv420p talyn-salkhi.mp4");
            Ffmpeg("-f lavfi -i testsrc=size=160x120:rate=10 -t 10 -pix_fmt yuv420p uulyn-zam.mp4");
            Ffmpeg("-f lavfi -i testsrc=size=320x240 -frames:v 1 poster.png");
            Host = Serve(dataPath);

            GlobalConfigs.Host = Host;
            GlobalConfigs.PurchaseHost = "http://127.0.0.1:5173";
            GlobalConfigs.FilesHostBaseURL = Host + "/files";
        }

        /// <summary>
        /// A new folder with this data and a files folder holding the installer that it names.
        /// </summary>
        public static string NewDataFolder(string data)
        {
            string dataPath = Path.Combine(Path.GetTempPath(), "videosecurity-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dataPath, "files"));
            File.WriteAllText(Path.Combine(dataPath, "data.json"), data);
            File.WriteAllBytes(Path.Combine(dataPath, "files", "setup.exe"), Guid.NewGuid().ToByteArray().SelectMany(b => Enumerable.Repeat(b, 20000)).ToArray());
            return dataPath;
        }

        /// <summary>
        /// Starts a stand-in server over the data of this folder and returns its address.
        /// </summary>
        public static string Serve(string dataPath)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string host = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string configuration = Path.GetFileName(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\')));
            var server = Process.Start(new ProcessStartInfo("dotnet",
                $"\"{Path.Combine(Root, "stubs", "Server", "bin", configuration, "net10.0", "Server.dll")}\" --urls {host} --data \"{Path.Combine(dataPath, "data.json")}\"")
            { UseShellExecute = false, RedirectStandardOutput = true })!;
            server.OutputDataReceived += (sender, e) => { };
            server.BeginOutputReadLine();
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => server.Kill();
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => server.Kill();

            using var client = new HttpClient();
            for (int i = 0; client.GetAsync(host + "/files/setup.exe").ContinueWith(t => t.Status).Result != TaskStatus.RanToCompletion; i++)
            {
                Assert.True(i < 100, "the stand-in server did not start");
                Thread.Sleep(200);
            }
            return host;
        }

        /// <summary>
        /// Signs in as LoginForm does, through the API layer.
        /// </summary>
        public static async Task SignIn(string email = "bat@example.mn", string password = "nuuts123")
        {
            GlobalConfigs.AccessToken = (await AuthAPI.Login(new LoginModel(email, password)))!;
            GlobalConfigs.User = (await AuthAPI.Profile())!;
        }

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "VideoSecurityWindows.sln")))
            {
                dir = dir.Parent!;
            }
            return dir.FullName;
        }

        private static void Ffmpeg(string arguments)
        {
            using var ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", "-loglevel error -y " + arguments) { WorkingDirectory = FilesPath, UseShellExecute = false })!;
            ffmpeg.WaitForExit();
            Assert.Equal(0, ffmpeg.ExitCode);
        }
    }

    /// <summary>
    /// One thread pumps the program's messages for all tests, as Application.Run does; each test
    /// body runs on it, so the forms' async handlers resume there.
    /// </summary>
    static class Ui
    {
        private static readonly Control Invoker = Start();

        private static Control Start()
        {
            Control? invoker = null;
            using var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                invoker = new Control();
                invoker.CreateControl();
                ready.Set();
                // The update job and closing the catalogue end the loop with Application.Exit,
                // which also stops the loop's timers: the loop starts again.
                while (true)
                {
                    Application.Run();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            return invoker!;
        }

        public static Task Run(Func<Task> body)
        {
            _ = StandIn.Host;
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Invoker.BeginInvoke(new Action(async () =>
            {
                Exception? failure = null;
                using (Dialogs.Start())
                {
                    try
                    {
                        await body();
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    // What the test left open is closed as a person would close it, players
                    // included; pumped here, not awaited, as closing the catalogue ends the loop.
                    foreach (Form form in Windows<Form>())
                    {
                        form.Close();
                    }
                    for (var watch = Stopwatch.StartNew(); Windows<Form>().Any() && watch.Elapsed.TotalSeconds < 10;)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    // Mono's Application.Exit raises FormClosed but leaves the windows it ends
                    // undisposed, and they no longer close: they are disposed here.
                    foreach (Form form in Windows<Form>())
                    {
                        form.Dispose();
                    }
                }
                if (failure == null)
                {
                    done.SetResult(true);
                }
                else
                {
                    done.SetException(failure);
                }
            }));
            return done.Task;
        }

        /// <summary>
        /// Waits, pumping messages, until the condition holds; fails after the time given.
        /// </summary>
        public static async Task Until(Func<bool> condition, int seconds = 20)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out waiting");
                await Task.Delay(50);
            }
        }

        /// <summary>
        /// The open windows of this kind (Mono keeps a window closed while it loads in OpenForms).
        /// </summary>
        public static IEnumerable<T> Windows<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Where(f => !f.IsDisposed).ToList();
        }

        public static T Get<T>(object owner, string name)
        {
            var type = owner.GetType();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            return (T)(type.GetField(name, flags)?.GetValue(owner) ?? type.GetProperty(name, flags)!.GetValue(owner));
        }

        public static object? Call(object owner, string name, params object?[] arguments)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(owner, arguments);
        }
    }

    /// <summary>
    /// Answers the program's message boxes (Yes where it asks) and save dialogs (into SaveFolder)
    /// as a person would, from a timer on the UI thread: under Mono both are forms with buttons.
    /// It keeps the messages shown during the test.
    /// </summary>
    static class Dialogs
    {
        private static readonly HashSet<Form> Shown = new();

        public static List<string> Messages { get; } = new();
        public static string SaveFolder { get; private set; } = "";

        public static IDisposable Start()
        {
            Messages.Clear();
            SaveFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            // A box under another one cannot be answered yet: each tick tries every open one again.
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        if (Shown.Add(form))
                        {
                            Messages.Add(Ui.Get<string>(form, "msgbox_text"));
                        }
                        var buttons = Ui.Get<Button[]>(form, "buttons").Where(b => b != null).ToList();
                        (buttons.FirstOrDefault(b => b.DialogResult == DialogResult.Yes) ?? buttons[0]).PerformClick();
                    }
                    else if (form.AcceptButton is Button save && Shown.Add(form)
                        && Controls(form).OfType<ComboBox>().FirstOrDefault(c => c.Text.Contains('.')) is ComboBox fileName)
                    {
                        fileName.Text = Path.Combine(SaveFolder, fileName.Text);
                        save.PerformClick();
                    }
                }
            };
            timer.Start();
            return timer;
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }
    }
}
