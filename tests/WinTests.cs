/*
 * These tests drive the real entry point of the program and check two outcomes: the message boxes
 * it shows and the programs it starts. Lay resets res/soft and may copy StandIn.exe into it under
 * a program's name. Run then invokes Program.Main on one shared STA thread, hands the window to a
 * test action, and collects the text of each box. Started reads started.txt, which each StandIn
 * copy appends its file name and arguments to. Tests must call Lay before Run so that started.txt
 * holds only their own launches.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WinWiz.Tests
{
    public class WinTests
    {
        /// <summary>
        /// Record sits inside Soft because StandIn writes started.txt next to its own copy.
        /// </summary>
        static readonly string Soft = Path.Combine(Application.StartupPath, "res/soft");
        static readonly string Record = Path.Combine(Soft, "started.txt");
        static readonly string StandIn = Path.Combine(Application.StartupPath, "StandIn.exe");

        // Mono's Windows Forms posts async completions to the first thread that ran a window, so every
        // window of the tests runs on this one thread, as the program's only window runs on its own.
        static readonly BlockingCollection<Action> Jobs = new BlockingCollection<Action>();

        /// <summary>
        /// Windows Forms needs an STA thread, and the thread is marked as background so that it
        /// cannot keep the test process alive.
        /// </summary>
        static WinTests()
        {
            var thread = new Thread(() => { foreach (var job in Jobs.GetConsumingEnumerable()) job(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        // Runs Program.Main on that thread, hands the window to act once it is up, closes each message box
        // it shows, and closes the window once it has shown `boxes` of them and none is open; returns their texts.
        static List<string> Run(Action<Win> act, int boxes)
        {
            // The action runs on the UI thread, so any exception it throws is kept in failed and
            // rethrown on the test thread after done is set.
            var said = new List<string>();
            Exception failed = null;
            var done = new ManualResetEventSlim();
            Jobs.Add(() =>
            {
                Win win = null;
                var seen = new HashSet<Form>();
                // This Windows Forms timer ticks on the message loop that Main starts, every 50
                // ms, for as long as that loop runs.
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var forms = Application.OpenForms.Cast<Form>().ToArray();
                    // a box under another one can't close yet, so each tick asks again
                    foreach (var box in forms.Where(f => !(f is Win)))
                    {
                        // seen stops a box that stays open over several ticks from being recorded
                        // twice, and the text is read from a non-public msgbox_text field.
                        if (seen.Add(box))
                            said.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                    // The window is stored on the first tick that finds it, and act is posted so
                    // it runs after the tick. The window closes only once enough boxes were seen
                    // and it is the last open form, so with boxes 2 and one box open, it waits.
                    if (win == null && (win = forms.OfType<Win>().FirstOrDefault()) != null)
                        win.BeginInvoke((Action)(() => { try { act(win); } catch (Exception ex) { failed = ex; } }));
                    else if (win != null && said.Count >= boxes && forms.Length == 1)
                        win.Close();
                };
                timer.Start();
                // Main blocks this thread inside Application.Run until the window closes, and only
                // then is the timer disposed.
                typeof(Win).Assembly.EntryPoint.Invoke(null, null);
                timer.Dispose();
                done.Set();
            });
            // After 30 seconds the test fails, listing the texts seen and any exception from act.
            Assert.True(done.Wait(30000), "the window did not close; it said: " + string.Join(" | ", said) + "; " + failed);
            if (failed != null) throw failed;
            return said;
        }

        static void Lay(string name)
        {
            // The recursive delete also removes an old started.txt, while a null name leaves the
            // folder empty.
            if (Directory.Exists(Soft)) Directory.Delete(Soft, true);
            Directory.CreateDirectory(Soft);
            if (name != null) File.Copy(StandIn, Path.Combine(Soft, name), true);
        }

        // What the stand-ins started since Lay wrote, once they have had time to write it.
        static string[] Started(int count)
        {
            // This polls at most 200 times at 50 ms, which is 10 seconds, and then returns
            // whatever lines exist, even if there are fewer than count.
            for (int i = 0; i < 200 && (!File.Exists(Record) || File.ReadAllLines(Record).Length < count); i++)
                Thread.Sleep(50);
            return File.Exists(Record) ? File.ReadAllLines(Record) : new string[0];
        }

        /// <summary>
        /// Find searches nested controls too, such as buttons inside group boxes, and [0] throws if
        /// no control has that name.
        /// </summary>
        static void Click(Win win, string button) => ((Button)win.Controls.Find(button, true)[0]).PerformClick();

        /// <summary>
        /// run_app is non-public, so it is called by reflection with a program path, an argument
        /// string and a link.
        /// </summary>
        static void RunApp(Win win, string programm, string arguments, string link) =>
            typeof(Win).GetMethod("run_app", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(win, new object[] { programm, arguments, link });

        [Fact]
        public void Program_opens_the_window_with_its_groups_buttons_and_checkbox()
        {
            // Each name is paired by position with the expected type name below.
            var names = new[] { "groupBox1", "groupBox2", "sup", "button1", "yad", "ch_d", "ff_d", "quiet_check" };
            string[] kinds = null;
            System.Drawing.Size icon = default;
            Run(win =>
            {
                icon = win.Icon.Size;
                kinds = names.Select(n => win.Controls.Find(n, true).Single().GetType().Name).ToArray();
            }, 0);
            Assert.Equal(new System.Drawing.Size(16, 16), icon);
            Assert.Equal(new[] { "GroupBox", "GroupBox", "Button", "Button", "Button", "Button", "Button", "CheckBox" }, kinds);
        }

        [Fact]
        public void Sup_starts_SUP()
        {
            Lay("SUP.exe");
            Assert.Empty(Run(win => Click(win, "sup"), 0));
            // The recorded line is the name, a space and the empty argument list.
            Assert.Equal(new[] { "SUP.exe " }, Started(1));
        }

        [Fact]
        public void Virus_check_starts_KVRT_and_says_success()
        {
            Lay("KVRT.exe");
            Assert.Equal(new[] { "Успешно!" }, Run(win => Click(win, "button1"), 1));
            Assert.Equal(new[] { "KVRT.exe " }, Started(1));
        }

        [Theory]
        [InlineData("yad", "yandex.exe")]
        [InlineData("ch_d", "chrome.exe")]
        [InlineData("ff_d", "firefox.exe")]
        public void Browser_starts_its_installer_quiet_only_when_ticked(string button, string installer)
        {
            // The first click is unticked and records no arguments, while the second is made after
            // ticking quiet_check.
            Lay(installer);
            Run(win =>
            {
                Click(win, button);
                ((CheckBox)win.Controls.Find("quiet_check", true)[0]).Checked = true;
                Click(win, button);
            }, 2);
            Assert.Equal(new[] { installer + " ", installer + " /S /s /q /silent" }, Started(2));
        }

        [Fact]
        public void Missing_program_is_downloaded_then_started_with_its_arguments()
        {
            Lay(null);
            // A file URI to StandIn.exe serves as the link, so it is fetched as got.exe and
            // started, and the texts are compared sorted, leaving their order unasserted.
            var said = Run(win => RunApp(win, "res/soft/got.exe", "-a b", new Uri(StandIn).AbsoluteUri), 2);
            Assert.Equal(new[] { "Загрузка начата...", "Успешно!" }, said.OrderBy(s => s));
            Assert.Equal(new[] { "got.exe -a b" }, Started(1));
        }

        [Fact]
        public void Failed_download_says_error_and_starts_nothing()
        {
            Lay(null);
            // The link points to a file that does not exist.
            var said = Run(win => RunApp(win, "res/soft/none.exe", "", new Uri(StandIn + ".missing").AbsoluteUri), 2);
            Assert.Contains("Загрузка начата...", said);
            Assert.Contains(said, s => s.StartsWith("Ошибка: "));
            // This gives any launch time to write before checking that started.txt is absent.
            Thread.Sleep(1000);
            Assert.False(File.Exists(Record));
        }

        [Fact]
        public void Program_that_will_not_start_says_error_and_the_window_stays()
        {
            Lay(null);
            // Empty files exist under these names but cannot run, so both clicks and the
            // downloaded copy should each fail.
            foreach (var name in new[] { "KVRT.exe", "SUP.exe" }) File.WriteAllBytes(Path.Combine(Soft, name), new byte[0]);
            var said = Run(win =>
            {
                Click(win, "button1");
                Click(win, "sup");
                RunApp(win, "res/soft/copy.exe", "", new Uri(Path.Combine(Soft, "KVRT.exe")).AbsoluteUri);
            }, 4);
            Assert.Contains("Загрузка начата...", said);
            Assert.Equal(3, said.Count(s => s.StartsWith("Ошибка: ")));
        }

        /// <summary>
        /// This counts each request the test framework would create and fails it, and the count is
        /// static, so it is shared across tests.
        /// </summary>
        class NoRequests : IWebRequestCreate
        {
            public static int Asked;
            public WebRequest Create(Uri uri) { Asked++; throw new WebException("no requests leave the tests"); }
        }

        [Fact]
        public void Sup_without_res_folder_says_so_and_sends_no_request()
        {
            // Requests to URIs beginning with this prefix go to NoRequests.
            WebRequest.RegisterPrefix("https://downloads.example/", new NoRequests());
            Lay(null);
            // Soft is empty here, so the non-recursive delete succeeds.
            Directory.Delete(Soft);
            Assert.Equal(new[] { "Проверьте папку res, файл невозможно скачать" }, Run(win => Click(win, "sup"), 1));
            Assert.Equal(0, NoRequests.Asked);
        }
    }
}
