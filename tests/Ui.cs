// Test helpers: one WinForms thread for all tests, the site stand-in in-process, and the program's
// own setup for opening the channel window.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public static class Ui
    {
        /// <summary>
        /// The static initializer runs once, on first use of Ui, so every test shares one UI thread
        /// and one Site process.
        /// </summary>
        private static readonly SynchronizationContext Context = StartUiThread();

        private static SynchronizationContext StartUiThread()
        {
            new Thread(() =>
            {
                try
                {
                    // Starts the Site assembly's entry point on a background thread with port 5080
                    // and account arguments. Reflection wraps any exception it throws in
                    // TargetInvocationException.
                    Assembly.Load("Site").EntryPoint.Invoke(null, new object[] { new[] { "5080", "seller@example.com", "secret", "42" } });
                }
                catch (TargetInvocationException)
                {
                    // The port is taken: a site stand-in is already running there.
                }
            }) { IsBackground = true }.Start();
            SynchronizationContext context = null;
            // The event makes StartUiThread wait until the context has been created on the UI
            // thread before returning it.
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                context = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(context);
                ready.Set();
                // Application.Run with no form keeps the message loop going. The thread is a
                // background STA thread, so it does not keep the process alive.
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return context;
        }

        /// <summary>
        /// Posts the test onto the UI thread. Its awaits resume there through the WinForms context,
        /// and its outcome is passed to xUnit through the TaskCompletionSource.
        /// </summary>
        public static Task Run(Func<Task> test)
        {
            var done = new TaskCompletionSource<bool>();
            Context.Post(async _ =>
            {
                try
                {
                    await test();
                    done.SetResult(true);
                }
                catch (Exception ex)
                {
                    done.SetException(ex);
                }
            }, null);
            return done.Task;
        }

        // Runs a test on the window, opened as the program does (and signed in when asked), and closes it.
        public static Task Run(bool signedIn, Func<FrmTokopediaCom, Task> test) => Run(async () =>
        {
            var form = signedIn ? await SignedInForm() : OpenForm();
            try
            {
                await test(form);
            }
            finally
            {
                form.Close();
            }
        });

        public static async Task Until(Func<bool> condition, int seconds = 20)
        {
            // The condition is checked first, so an already true condition returns at once.
            // Otherwise it is polled every 50 ms and a TimeoutException is thrown after the given
            // seconds.
            for (var end = DateTime.Now.AddSeconds(seconds); !condition(); await Task.Delay(50))
            {
                if (DateTime.Now > end)
                    throw new TimeoutException();
            }
        }

        // Opens the window as the program does, on a copy of the shipped settings file and with no
        // queued session left from another test.
        public static FrmTokopediaCom OpenForm(Action<string> editSettings = null)
        {
            // Each call works on its own temp copy, so edits never touch the shipped file.
            var settings = Path.GetTempFileName();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.json"), settings, true);
            editSettings?.Invoke(settings);
            File.Delete(Path.Combine(Application.StartupPath, "Sessions", "TokopediaCom-42.json"));
            var form = Program.Open(settings);
            form.Show();
            return form;
        }

        public static async Task<FrmTokopediaCom> SignedInForm()
        {
            var form = OpenForm();
            form.Start();
            // Start begins sign-in, and the form is handed back only once its ready flag is set.
            await Until(() => form.IsTokopediaComReady);
            return form;
        }

        // Answers the next modal dialog that the program shows, and hands back its text.
        public static Task<string> Answer(Action<Form> answer)
        {
            var shown = new TaskCompletionSource<string>();
            // A WinForms timer ticks on the UI thread even inside a modal loop, so it can find the
            // dialog while the click that showed it is still blocked.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            var end = DateTime.Now.AddSeconds(20);
            timer.Tick += (s, e) =>
            {
                if (DateTime.Now > end)
                {
                    timer.Dispose();
                    shown.SetException(new TimeoutException("no dialog"));
                }
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                timer.Dispose();
                // The label text is collected before answer runs, because answer may close the
                // dialog.
                var text = string.Join(" ", dialog.Controls.OfType<Label>().Select(l => l.Text));
                answer(dialog);
                shown.SetResult(text);
            };
            timer.Start();
            return shown.Task;
        }

        public static void ClickMenu(FrmTokopediaCom form, string text)
        {
            // The text must match exactly one second-level menu item by prefix, or Single throws.
            var node = form.Aside.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text.StartsWith(text));
            // Raises the tree's node click by reflection, as a single left-button click on that
            // node.
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Aside, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
        }

        // A designer field or private member, as the program's own code sees it.
        public static T Get<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(owner);

        public static bool Logged(FrmTokopediaCom form, string text) => form.DataLog.Any(l => l.Message.Contains(text));

        /// <summary>
        /// Fetches the chats the Site has recorded as a raw string, which tests search for JSON
        /// fragments.
        /// </summary>
        public static Task<string> SentChats() => new HttpClient().GetStringAsync(App.UrlUtama + "/chat/sent");
    }
}
