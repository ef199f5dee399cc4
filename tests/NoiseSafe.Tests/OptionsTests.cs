using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lanrotia.NoiseSafe.Application_Helper;
using Lanrotia.NoiseSafe.Configuration;
using Lanrotia.NoiseSafe.String_Resources;
using Lanrotia.NoiseSafe.View_Configuration;
using Telerik.WinControls.UI;
using Xunit;

namespace NoiseSafe.Tests
{
    /// <summary>
    /// The Options dialog opened from the menu of a running program.
    /// </summary>
    [Collection(ProgramStartsFirst.Name)]
    public class OptionsTests
    {
        // Each start computes these again in its own domain, so they depend on HOME alone.
        private static readonly string Folder = Path.Combine(ApplicationHelper.DefaultDataFolder, "Options");
        private static readonly string CancelledFolder = Path.Combine(ApplicationHelper.DefaultDataFolder, "Cancelled");

        [Fact]
        public void OK_stores_the_archive_folder_and_result_selection_in_the_configuration()
        {
            Directory.CreateDirectory(Folder);
            string[] run = ProgramStart.Run(ChangeFolderAndResultThenOK);

            Assert.Equal(new[] { Folder, Other(run[1]) }, run.Skip(2));
        }

        [Fact]
        public void Cancel_changes_nothing()
        {
            string[] run = ProgramStart.Run(ChangeFolderAndResultThenCancel);

            Assert.Equal(run.Take(2), run.Skip(2));
            Assert.NotEqual(CancelledFolder, run[0]);
        }

        [Fact]
        public void Save_As_writes_a_view_configuration_that_reads_back()
        {
            Directory.CreateDirectory(Folder);

            string[] run = ProgramStart.Run(SelectColumnThenSaveAs);

            ViewConfig saved = ViewConfig.Read(Path.Combine(Folder, "Saved.vcf"));
            Assert.True(saved.ArchiveViewList.Single(item => item.ParameterName == run[0]).Selected);
        }

        [Fact]
        public void A_new_view_is_saved_under_its_new_name()
        {
            string path = Path.Combine(ApplicationHelper.DefaultViewConfigFolder, SRGeneral.New + ".vcf");
            File.Delete(path);

            string[] messages = ProgramStart.Run(NewViewThenSave);

            Assert.DoesNotContain(SRGeneral.ViewConfigFileIsReadOnly, messages);
            Assert.True(File.Exists(path));
        }

        [Fact]
        public void After_opening_a_file_that_is_no_view_OK_keeps_the_view_and_its_octave_order()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "Empty.vcf"), "");

            string[] run = ProgramStart.Run(TickLzeqThenOpenNoViewAndOK);

            Assert.Equal("True", run[0]);
            Assert.Equal(run.Skip(1).Take(9), run.Skip(10));
        }

        private static void ChangeFolderAndResultThenOK()
        {
            ChangeFolderAndResultThen(Folder, "okButton");
        }

        private static void ChangeFolderAndResultThenCancel()
        {
            ChangeFolderAndResultThen(CancelledFolder, "cancelButton");
        }

        /// <summary>
        /// Types the folder, picks the other default result and leaves with the given button.
        /// Hands back the archive folder and result selection before and after.
        /// </summary>
        private static void ChangeFolderAndResultThen(string folder, string button)
        {
            ProgramStart.OnDialog = dialog =>
            {
                ((RadTextBox)ProgramStart.Field(dialog, "archiveFolderPath")).Text = folder;
                string other = "defaultResult" + Other(Lanrotia.NoiseSafe.MainForm.Instance.Config.ResultSelection.ToString());
                ((RadioButton)ProgramStart.Field(dialog, other)).PerformClick();
                ((Button)ProgramStart.Field(dialog, button)).PerformClick();
            };
            ProgramStart.Main(form =>
            {
                var before = new[] { form.Config.ArchiveFolder ?? "", form.Config.ResultSelection.ToString() };
                ProgramStart.Click(form, "optionsButton");
                ProgramStart.Return(before.Concat(new[] { form.Config.ArchiveFolder ?? "", form.Config.ResultSelection.ToString() }));
                ProgramStart.Click(form, "exitButton");
            });
        }

        private static string Other(string resultSelection)
        {
            return resultSelection == "OneSecond" ? "OneMinute" : "OneSecond";
        }

        /// <summary>
        /// Moves the first available archive column to the selected list, saves the view as
        /// Saved.vcf through the Save As dialog, and cancels. Hands back the column's name.
        /// </summary>
        private static void SelectColumnThenSaveAs()
        {
            ProgramStart.OnDialog = dialog =>
            {
                ProgramStart.OnDialog = Choose("Saved.vcf");
                // The buttons act only while their page is shown.
                ((RadPageView)ProgramStart.Field(dialog, "pages")).SelectedPage = (RadPageViewPage)ProgramStart.Field(dialog, "viewPage");
                var available = (RadListControl)ProgramStart.Field(dialog, "archiveAvailableListControl");
                var selected = (RadListControl)ProgramStart.Field(dialog, "archiveSelectedListControl");
                RadListDataItem item = available.Items.First();
                available.Items.Remove(item);
                selected.Items.Add(item);
                ProgramStart.Return(new[] { (string)item.Value });
                // Posted, so the file dialog runs its loop outside this timer tick.
                dialog.BeginInvoke(new Action(() =>
                {
                    ((Button)ProgramStart.Field(dialog, "saveAsViewConfigButton")).PerformClick();
                    ((Button)ProgramStart.Field(dialog, "cancelButton")).PerformClick();
                }));
            };
            ProgramStart.Main(form =>
            {
                ProgramStart.Click(form, "optionsButton");
                ProgramStart.Click(form, "exitButton");
            });
        }

        /// <summary>
        /// Makes a new view on the View page, saves it and cancels. Hands back the messages shown.
        /// </summary>
        private static void NewViewThenSave()
        {
            ProgramStart.OnDialog = dialog =>
            {
                ProgramStart.OnDialog = null;
                ((RadPageView)ProgramStart.Field(dialog, "pages")).SelectedPage = (RadPageViewPage)ProgramStart.Field(dialog, "viewPage");
                // Posted, so the question runs its loop outside this timer tick.
                dialog.BeginInvoke(new Action(() =>
                {
                    ((Button)ProgramStart.Field(dialog, "newViewConfigButton")).PerformClick();
                    ((Button)ProgramStart.Field(dialog, "saveViewConfigButton")).PerformClick();
                    ((Button)ProgramStart.Field(dialog, "cancelButton")).PerformClick();
                }));
            };
            ProgramStart.Main(form =>
            {
                ProgramStart.Click(form, "optionsButton");
                ProgramStart.Click(form, "exitButton");
            });
            ProgramStart.Return(ProgramStart.Messages);
        }

        /// <summary>
        /// Ticks LZeq in the view's octave list, opens Empty.vcf on the View page and presses OK.
        /// Hands back whether OK flagged the view modified, and the octave names before and after.
        /// </summary>
        private static void TickLzeqThenOpenNoViewAndOK()
        {
            ProgramStart.OnDialog = dialog =>
            {
                ProgramStart.OnDialog = Choose("Empty.vcf");
                ((RadPageView)ProgramStart.Field(dialog, "pages")).SelectedPage = (RadPageViewPage)ProgramStart.Field(dialog, "viewPage");
                dialog.BeginInvoke(new Action(() =>
                {
                    // Should Open throw, Cancel closes the dialog and the view stays unflagged.
                    try
                    {
                        ((Button)ProgramStart.Field(dialog, "openViewConfigButton")).PerformClick();
                        ((Button)ProgramStart.Field(dialog, "okButton")).PerformClick();
                    }
                    catch (NullReferenceException)
                    {
                        ((Button)ProgramStart.Field(dialog, "cancelButton")).PerformClick();
                    }
                }));
            };
            ProgramStart.Main(form =>
            {
                form.ViewConfig.OctaveViewList.Single(item => item.ParameterName == "Lzeq").Selected = true;
                var before = form.ViewConfig.OctaveViewList.Select(item => item.ParameterName).ToList();
                ProgramStart.Click(form, "optionsButton");
                ProgramStart.Return(new[] { form.ViewConfig.GetIsModified().ToString() }.Concat(before).Concat(form.ViewConfig.OctaveViewList.Select(item => item.ParameterName)));
                form.ViewConfig.OctaveViewList.Single(item => item.ParameterName == "Lzeq").Selected = false;
                ProgramStart.Click(form, "exitButton");
            });
        }

        /// <summary>
        /// Mono's file dialog keeps its controls on the dialog object that owns the form.
        /// </summary>
        private static Action<Form> Choose(string file)
        {
            return form =>
            {
                var fileDialog = ProgramStart.Field(form, "owner") as FileDialog;
                if (fileDialog != null)
                {
                    ProgramStart.OnDialog = null;
                    ((ComboBox)ProgramStart.Field(fileDialog, "fileNameComboBox")).Text = Path.Combine(Folder, file);
                    ((Button)ProgramStart.Field(fileDialog, "openSaveButton")).PerformClick();
                }
            };
        }
    }
}
