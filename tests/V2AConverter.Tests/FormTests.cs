/*
 * Opens the program's windows and checks their layout, the items behind the main window's lists,
 * adding and removing files, settings, track choice, cut-range limits and whole conversion
 * batches. All walks a control tree, so tests can check every control of a window and find
 * controls no field names, as in the file dialog. The conversion tests put CGTV2VTask objects
 * straight into FormMain's _tasks list and press buttonConverter. They wait for the status to read
 * Ready, then check the files written to a fresh folder by name and duration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RendaVik;
using Xunit;

namespace V2AConverter.Tests
{
    public class FormTests
    {
        public FormTests()
        {
            Media.Install();
        }

        /// <summary>
        /// Yields every descendant of parent depth first, each control before its own children, by
        /// recursing once per child.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in All(child)) yield return grandchild;
            }
        }

        [Fact]
        public void EveryWindowOpensLaidOutAndLabelled()
        {
            Ui.Run(() =>
            {
                // Only FormModifyNewCutTask is given a file name; the other five windows are
                // opened as constructed.
                var forms = new Form[]
                {
                    new FormMain(), new FormModifyNewCutTask { _full_filename = Media.Path("one.mp4") }, new FormRegisterGB(),
                    new FormRegister(), new FormOnlineValidateDialog(), new FormOnlineRefreshLicenseDialog()
                };
                foreach (Form form in forms)
                {
                    form.Show();
                    Assert.True(Ui.PumpUntil(() => form.Visible));
                    Assert.NotEqual("", form.Text);
                    // Visible is false for a control whose parent is hidden, so controls on
                    // unselected tab pages are left out of these checks.
                    var buttons = All(form).OfType<Button>().Where(b => b.Visible).ToList();
                    Assert.All(buttons, b => Assert.NotEqual("", b.Text));
                    // No two visible controls may sit at the same spot in the same parent.
                    // TabPages are left out because every page of a TabControl takes the same
                    // location.
                    var places = All(form).Where(c => c.Visible && !(c is TabPage)).Select(c => (c.Parent, c.Location)).ToList();
                    Assert.Equal(places.Count, places.Distinct().Count());
                    // Each visible control must end inside its parent's client area. The failure
                    // message names the control as form name, a dot, then control name.
                    Assert.All(All(form).Where(c => c.Visible), c => Assert.True(c.Right <= c.Parent.ClientSize.Width && c.Bottom <= c.Parent.ClientSize.Height, form.Name + "." + c.Name));
                }
                Ui.CloseAll();
            });
        }

        [Fact]
        public void MainWindowHoldsTheItemsItsTablesName()
        {
            Ui.Run(() =>
            {
                var main = new FormMain();
                main.Show();
                var formats = Ui.Field<ComboBox>(main, "comboBoxOutputFormat");
                // There are nine output formats. Each item, lower-cased, must equal what
                // GetOutputFormatByComboBoxIndex returns for its index, so item text and format
                // code cannot drift apart.
                Assert.Equal(9, formats.Items.Count);
                for (int i = 0; i < formats.Items.Count; i++)
                {
                    Assert.Equal(Ui.Call(main, "GetOutputFormatByComboBoxIndex", i), formats.Items[i].ToString().ToLower());
                }
                var rates = Ui.Field<ComboBox>(main, "comboBoxAudioSampleRate");
                Assert.Equal(13, rates.Items.Count);
                // The first and last of the 13 entries are not checked; the last is the custom
                // entry AppTests uses. Each entry between must read as the rate followed by " Hz".
                for (int i = 1; i < rates.Items.Count - 1; i++)
                {
                    Assert.Equal(Ui.Call(main, "GetAudioSampleRateByComboBoxIndex", i) + " Hz", rates.Items[i]);
                }
                var bitRates = Ui.Field<ComboBox>(main, "comboBoxAudioBitRate");
                Assert.Equal(16, bitRates.Items.Count);
                for (int i = 1; i < bitRates.Items.Count - 1; i++)
                {
                    // The (long) cast unboxes the returned object and throws unless
                    // GetAudioBitRateByComboBoxIndex returns a long. A rate of 128000, for
                    // example, must read 128 kbps.
                    Assert.Equal((long)Ui.Call(main, "GetAudioBitRateByComboBoxIndex", i) / 1000 + " kbps", bitRates.Items[i]);
                }
                Assert.Equal(new object[] { "Default", "2 (Stereo)", "1 (Mono)" }, Ui.Field<ComboBox>(main, "comboBoxAudioChannelCount").Items.Cast<object>());
                Assert.Single(Ui.Field<ComboBox>(main, "comboBoxAudioCodec").Items);

                foreach (string item in new[] { "mainMenuItemAdd", "mainMenuItemSettings", "mainMenuItemUpdate", "menuItemOtherProduct_Video2AudioConverter", "toolStripMenuItemSelectTracks" })
                {
                    // Each of these menu items and the help button must carry an image.
                    Assert.NotNull(Ui.Field<ToolStripMenuItem>(main, item).Image);
                }
                Assert.NotNull(Ui.Field<ToolStripButton>(main, "toolboxButtonHelp").Image);
                Ui.CloseAll();
            });
        }

        /// <summary>Picks a file in Mono's own file dialog: its name goes into the combo box beside "File name:".</summary>
        static void WhenFileDialogOpens(string file)
        {
            Ui.WhenOpen<Form>(dialog =>
            {
                // The file-name box is found as the only ComboBox whose Top equals that of the
                // File name: label. Single throws if the layout gives no match or more than one.
                int row = All(dialog).OfType<Label>().Single(l => l.Text == "File name:").Top;
                All(dialog).OfType<ComboBox>().Single(c => c.Top == row).Text = file;
                All(dialog).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            }, "DialogForm");
        }

        [Fact]
        public void AddsVideosWithAudioAndTellsWhichWereRefused()
        {
            Ui.Run(() =>
            {
                var main = new FormMain();
                main.Show();
                var files = Ui.Field<ListView>(main, "listViewFiles");
                WhenFileDialogOpens(Media.Path("one.mp4"));
                Ui.Field<Button>(main, "buttonAdd").PerformClick();
                Assert.Equal(new[] { "one.mp4" }, files.Items.Cast<ListViewItem>().Select(i => i.Text));
                // The fourth column of the row must show the resolution, 160x120 for one.mp4.
                Assert.Equal("Resolution: 160x120", files.Items[0].SubItems[3].Text);

                string message = null;
                WhenFileDialogOpens(Media.Path("silent.mp4"));
                Ui.WhenOpen<FormAddResultMessageBox>(box =>
                {
                    message = box._message;
                    // Setting DialogResult closes a form shown with ShowDialog. The message is
                    // kept for the assert below.
                    box.DialogResult = DialogResult.OK;
                });
                Ui.Field<Button>(main, "buttonAdd").PerformClick();
                // A file with no audio stream is refused with this message, and the list keeps
                // just one.mp4.
                Assert.Equal("Cannot add silent.mp4: it has no audio stream.", message);
                Assert.Single(files.Items);

                files.Items[0].Selected = true;
                Ui.Field<Button>(main, "buttonRemove").PerformClick();
                Assert.Empty(files.Items);
                Ui.CloseAll();
            });
        }

        [Fact]
        public void SettingsAreSavedOnOk()
        {
            var app = CGTAppCommon2.GetInstance();
            // Both settings start false, so true after OK can only come from the dialog. They are
            // set false again at the end.
            app.SaveConfigIsAutoUpdate(false);
            app.SaveConfigIsAllowSendUsageData(false);
            Ui.Run(() =>
            {
                var main = new FormMain();
                main.Show();
                Ui.WhenOpen<FormSettings>(settings =>
                {
                    Ui.Field<CheckBox>(settings, "checkBoxAutoUpdate").Checked = true;
                    Ui.Field<CheckBox>(settings, "checkBoxAllowSendUsageData").Checked = true;
                    Ui.Field<Button>(settings, "buttonOK").PerformClick();
                });
                Ui.Field<ToolStripMenuItem>(main, "mainMenuItemSettings").PerformClick();
                Ui.CloseAll();
            });
            Assert.True(app.GetConfigIsAutoUpdate());
            Assert.True(app.GetConfigAllowSendUsageData());
            app.SaveConfigIsAutoUpdate(false);
            app.SaveConfigIsAllowSendUsageData(false);
        }

        [Fact]
        public void PickedTracksStayWithTheTask()
        {
            Ui.Run(() =>
            {
                var main = new FormMain();
                main.Show();
                // two.mkv is added straight to _tasks and shown by calling RefreshListItems,
                // without the file dialog. The track dialog must then list two tracks for it.
                var tasks = Ui.Field<List<CGTV2VTask>>(main, "_tasks");
                tasks.Add(new CGTV2VTask { _strFullFilename = Media.Path("two.mkv") });
                Ui.Call(main, "RefreshListItems");
                Ui.Field<ListView>(main, "listViewFiles").Items[0].Selected = true;

                Ui.WhenOpen<FormSelectTracksFFMpeg>(dialog =>
                {
                    var tracks = Ui.Field<CheckedListBox>(dialog, "checkedListBoxTracks");
                    Assert.Equal(2, tracks.Items.Count);
                    tracks.SetItemChecked(1, true);
                    Ui.Field<Button>(dialog, "buttonOK").PerformClick();
                });
                // The handler is called directly with the first row selected. Checking the second
                // item must store track index 1 on the task.
                Ui.Call(main, "toolStripMenuItemSelectTracks_Click", main, EventArgs.Empty);
                Assert.Equal(new[] { 1 }, tasks[0]._arrayUserSelectedTrackIndex);
                Ui.CloseAll();
            });
        }

        /// <summary>
        /// Queues files as ActionAddFile does and runs the batch from the Start button.
        /// </summary>
        static string ConvertThroughMainWindow(FormMain main, string folder, int format, params string[] files)
        {
            var tasks = Ui.Field<List<CGTV2VTask>>(main, "_tasks");
            // Each file is queued with an empty cut list. A caller can put tasks with ranges into
            // _tasks before calling this.
            foreach (string file in files) tasks.Add(new CGTV2VTask { _strFullFilename = file, _listCutTask = new List<CGTCutTask>() });
            Ui.Call(main, "RefreshListItems");
            Ui.Field<TextBox>(main, "textBoxOutputFolder").Text = folder;
            Ui.Field<ComboBox>(main, "comboBoxOutputFormat").SelectedIndex = format;

            string message = null;
            Ui.WhenOpen<FormConverResultMessageBox>(box =>
            {
                message = box._message;
                // No is the answer given to the result box, and its message is returned to the
                // caller.
                box.DialogResult = DialogResult.No;
            });
            Ui.Field<Button>(main, "buttonConverter").PerformClick();
            return message;
        }

        static bool IsReady(FormMain main)
        {
            // _status is read as an object and compared by its text, so only a value whose
            // ToString gives Ready counts.
            return Ui.Field<object>(main, "_status").ToString() == "Ready";
        }

        [Fact]
        public void MainWindowConvertsQueuedFilesAndRanges()
        {
            string folder = Media.NewFolder();
            Ui.Run(() =>
            {
                var main = new FormMain();
                main.Show();
                // one.mp4 is queued with the range 1.0 to 2.5 s before the helper adds noext and
                // two.mkv, so the batch holds three tasks.
                var range = new CGTCutTask { _doubleBeginTime = 1.0, _doubleEndTime = 2.5 };
                Ui.Field<List<CGTV2VTask>>(main, "_tasks").Add(new CGTV2VTask { _strFullFilename = Media.Path("one.mp4"), _listCutTask = new List<CGTCutTask> { range } });
                ConvertThroughMainWindow(main, folder, 1, Media.Path("noext"), Media.Path("two.mkv"));
                Assert.True(Ui.PumpUntil(() => IsReady(main)));
                Ui.CloseAll();
            });
            // Format index 1 writes .wav. A file without an extension keeps its name, and the
            // range goes into the name as 00_00_01_000-00_00_02_500, that is 1.0 s to 2.5 s. Each
            // of two.mkv's two tracks gets its own file, ending -1 and -2.
            Assert.Equal(new[] { "noext.wav", "one-00_00_01_000-00_00_02_500.wav", "two-1.wav", "two-2.wav" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            // The 1.0 to 2.5 s range must give about 1.5 s of audio, within 0.05 s.
            Assert.InRange(CGTVideoInfoDLL_X64.GetVideoFileDuration(Path.Combine(folder, "one-00_00_01_000-00_00_02_500.wav")), 1.45, 1.55);
        }

        [Fact]
        public void AFreeCopyConvertsOnlyTheFirstHalfHourOfALongerFile()
        {
            string folder = Media.NewFolder();
            Ui.Run(() =>
            {
                var main = new FormMain();
                main.Show();
                ConvertThroughMainWindow(main, folder, 1, Media.Path("31min.mkv"));
                Assert.True(Ui.PumpUntil(() => IsReady(main)));
                Ui.CloseAll();
            });
            string output = Directory.GetFiles(folder).Single();
            // Converted in full with the free version, the 31-minute file must stop at 30 minutes.
            // Its name starts with 31min-30 and the local minute unit, and it lasts 1800 s within
            // 0.1 s.
            Assert.StartsWith("31min-30" + CGTAppCommon2.GetInstance().GetLocalLanuageStringCommon("Text_MinuteUnit"), Path.GetFileName(output));
            Assert.InRange(CGTVideoInfoDLL_X64.GetVideoFileDuration(output), 1799.9, 1800.1);
        }

        [Fact]
        public void AFreeCopyRefusesARangeOverHalfAnHour()
        {
            var task = new CGTCutTask { _doubleBeginTime = 1.0, _doubleEndTime = 2.0 };
            Ui.Run(() =>
            {
                var cut = new FormModifyNewCutTask { _full_filename = Media.Path("31min.mkv"), _cut_task = task };
                cut.Show();
                Ui.Field<TNumEditBox>(cut, "tNumEditBoxBeginTime").Text = "10";
                // 10 to 1811 s is 1801 s, one second over 1800 s.
                Ui.Field<TNumEditBox>(cut, "tNumEditBoxEndTime").Text = "1811";
                bool asked = false;
                // The limit's message asks whether to buy, so it has a No button; the others only say OK.
                Ui.WhenOpen<Form>(box =>
                {
                    asked = true;
                    All(box).OfType<Button>().Single(b => b.Text == "No").PerformClick();
                }, "MessageBoxForm");
                Ui.Field<Button>(cut, "buttonModify").PerformClick();
                Assert.True(asked);
                // After No, the cut window stays open with no DialogResult, and the task keeps its
                // old range of 1.0 to 2.0.
                Assert.True(cut.Visible);
                Assert.Equal(DialogResult.None, cut.DialogResult);
                Ui.CloseAll();
            });
            Assert.Equal((1.0, 2.0), (task._doubleBeginTime, task._doubleEndTime));
        }

        [Fact]
        public void StopEndsTheWholeBatch()
        {
            string folder = Media.NewFolder();
            string second = Media.Path("long2.mkv");
            // A second copy of long.mkv makes a two-file batch; true overwrites a copy left by an
            // earlier run.
            File.Copy(Media.Path("long.mkv"), second, true);
            Ui.Run(() =>
            {
                var main = new FormMain();
                main.Show();
                string message = ConvertThroughMainWindow(main, folder, 0, Media.Path("long.mkv"), second);
                // Stop is pressed only once the first file shows progress, so it lands during a
                // conversion. The same buttonConverter both starts and stops the batch.
                Assert.True(Ui.PumpUntil(() => Ui.Field<ProgressBar>(main, "progressBarCurrentProgress").Value > 0));
                Ui.Field<Button>(main, "buttonConverter").PerformClick();
                Assert.True(Ui.PumpUntil(() => IsReady(main)));
                Ui.CloseAll();
            });
            // Format index 0 writes .mp3. No output for the second file shows that Stop ended the
            // whole batch, not just the current file.
            Assert.False(File.Exists(Path.Combine(folder, "long2.mp3")));
        }
    }
}
