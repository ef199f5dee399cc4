using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Lanrotia.NoiseSafe;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Configuration;
using Lanrotia.NoiseSafe.String_Resources;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("NoiseSafe.Tests.ProgramStartsFirst", "NoiseSafe.Tests")]

namespace NoiseSafe.Tests
{
    /// <summary>
    /// Start-up and exit as the program runs them, each start in an application domain of its own.
    /// </summary>
    [Collection(ProgramStartsFirst.Name)]
    public class StartupTests
    {
        private static readonly string ConfigPath = Path.Combine(ApplicationHelper.DefaultConfigFolder, "configuration.acf");
        private static readonly string ViewPath = Path.Combine(ApplicationHelper.DefaultViewConfigFolder, SRGeneral.View + ".vcf");

        [Fact]
        public void First_start_writes_the_default_view_exit_writes_the_configuration_and_the_next_start_reads_both()
        {
            File.Delete(ConfigPath);
            File.Delete(ViewPath);

            string[] first = ProgramStart.Run(StartAndExit);
            Assert.Equal(new[] { ViewPath, "False", DateTime.Now.Year.ToString() }, first.Take(3));
            Assert.Contains(SRGeneral.NoDataFolderSet, first);
            Assert.Contains(SRGeneral.CloseAppNow, first);
            Assert.Equal(ViewPath, Config.Read(ConfigPath).LastViewConfigPath);

            // The next start reads the view file the configuration names instead of writing a new one.
            File.SetLastWriteTime(ViewPath, new DateTime(2020, 1, 1));
            string[] second = ProgramStart.Run(StartAndExit);
            Assert.Equal(new[] { ViewPath, "True", "2020" }, second.Take(3));
        }

        [Fact]
        public void A_damaged_configuration_file_starts_like_a_first_run()
        {
            Directory.CreateDirectory(ApplicationHelper.DefaultConfigFolder);
            File.WriteAllText(ConfigPath, "{\"ArchiveFolder\": [");

            string[] run = ProgramStart.Run(StartAndExit);

            Assert.Equal(ViewPath, run[0]);
            Assert.Contains(SRGeneral.NoDataFolderSet, run);
            Assert.NotNull(Config.Read(ConfigPath));
        }

        [Fact]
        public void A_normal_window_comes_back_where_it_was_left()
        {
            ApplicationHelper.CreateDefaultFolders();
            var config = new Config();
            config.MainFormProperties = new MainFormProperties { Location = new Point(120, 80), Size = new Size(900, 600), WindowState = FormWindowState.Normal };
            config.Write();

            string[] run = ProgramStart.Run(StartAndNoteTheLocation);

            Assert.Equal(new Point(120, 80).ToString(), run[0]);
        }

        private static void StartAndNoteTheLocation()
        {
            ProgramStart.Main(form =>
            {
                ProgramStart.Return(new[] { form.Location.ToString() });
                ProgramStart.Click(form, "exitButton");
            });
        }

        /// <summary>
        /// Notes, once the window is shown, the remembered view file, whether the configuration
        /// file exists and the year the view file was written, then exits through the menu. The
        /// message box texts follow.
        /// </summary>
        private static void StartAndExit()
        {
            var notes = new List<string>();
            ProgramStart.Main(form =>
            {
                string view = form.Config.LastViewConfigPath;
                notes.AddRange(new[] { view, File.Exists(ConfigPath).ToString(), File.GetLastWriteTime(view).Year.ToString() });
                ProgramStart.Click(form, "exitButton");
            });
            ProgramStart.Return(notes.Concat(ProgramStart.Messages));
        }
    }

    /// <summary>
    /// A start is the program's first instance only while no other MainForm in the process holds
    /// its single-instance mutex, so the tests that start the program run before all others.
    /// </summary>
    public class ProgramStartsFirst : ITestCollectionOrderer
    {
        public const string Name = "Program starts";

        private readonly ITestCollectionOrderer _default = new Xunit.Sdk.DefaultTestCollectionOrderer();

        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return _default.OrderTestCollections(testCollections).OrderBy(collection => collection.DisplayName == Name ? 0 : 1);
        }
    }

    /// <summary>
    /// One start of the program in an application domain of its own, so MainForm.Instance and
    /// every other static begin anew while the files under HOME carry over. The scenario runs
    /// inside the domain and hands back strings.
    /// </summary>
    public static class ProgramStart
    {
        /// <summary>
        /// The texts of the message boxes answered in this domain: the close question and the
        /// new-view question with Yes, every other with No.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Called with any other modal dialog open, on the UI thread, every tenth of a second.
        /// </summary>
        public static Action<Form> OnDialog;

        public static string[] Run(CrossAppDomainDelegate scenario)
        {
            AppDomain domain = AppDomain.CreateDomain("NoiseSafe", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(scenario);
                return (string[])domain.GetData("result") ?? new string[0];
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public static void Return(IEnumerable<string> result)
        {
            AppDomain.CurrentDomain.SetData("result", result.ToArray());
        }

        /// <summary>
        /// Runs MainForm.Instance as Program.Main does and calls whenShown on its thread once its
        /// Shown handler has finished. Returns when the window has closed, or hands back the
        /// exception that would otherwise end the program.
        /// </summary>
        public static void Main(Action<MainForm> whenShown)
        {
            var thread = new Thread(() =>
            {
                Application.ThreadException += (sender, e) =>
                {
                    Return(new[] { e.Exception.ToString() });
                    Application.ExitThread();
                };
                try
                {
                    using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        timer.Tick += (sender, e) => Answer();
                        timer.Start();
                        MainForm form = MainForm.Instance;
                        form.Shown += (sender, e) => form.BeginInvoke(new Action(() => whenShown(form)));
                        Application.Run(form);
                    }
                }
                catch (Exception x)
                {
                    Return(new[] { x.ToString() });
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
        }

        /// <summary>
        /// Clicks a button of the menu bar, as the user would.
        /// </summary>
        public static void Click(MainForm form, string button)
        {
            Control menuBar = Descendants(form).First(c => c is Lanrotia.NoiseSafe.Vertical_Menu_Bar.MenuBar);
            ((Button)Field(menuBar, button)).PerformClick();
        }

        public static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    return field.GetValue(owner);
            }
            return null;
        }

        public static IEnumerable<Control> Descendants(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>
        /// The stand-in's message box is a plain Form whose one Label holds the text.
        /// </summary>
        private static void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType() == typeof(Form))
                {
                    string text = Descendants(form).OfType<Label>().First().Text;
                    Messages.Add(text);
                    form.DialogResult = text == SRGeneral.CloseAppNow || text == SRGeneral.MakeNewViewConfig ? DialogResult.Yes : DialogResult.No;
                }
                else if (form.Modal && OnDialog != null)
                {
                    OnDialog(form);
                }
            }
        }
    }
}
