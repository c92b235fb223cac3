/*
 * Exercises CGTAppCommon2's registration and member-licence checks, its output-folder setting and
 * its vendor URLs, and drives the cut-range manager and the custom sample-rate dialog through the
 * real forms. Settings are written through the object from CGTAppCommon2.GetInstance(), and the
 * output-folder test deletes the user config file. Each test sets the values its asserts depend on
 * before reading them. The window tests set up the callback for a dialog before pressing the
 * control that opens it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RendaVik;
using Xunit;

namespace V2AConverter.Tests
{
    public class AppTests
    {
        readonly CGTAppCommon2 _app = CGTAppCommon2.GetInstance();

        public AppTests()
        {
            Media.Install();
        }

        [Fact]
        public void NothingUnsignedRegistersTheProgram()
        {
            // A name with a made-up code must still leave the program unregistered, by code and
            // overall, and report the free version.
            _app.WriteRegName("Alice");
            _app.WriteRegCode("made-up-code");
            _app.WriteMemberIsLicense(false);
            Assert.False(_app.IsRegisterByRegistrationCode());
            Assert.False(_app.IsRegister());
            Assert.Equal(CGTAppCommon2.GT_VERSION_FREE, _app.GetGTVersion());
            // IsNewServiceTypeUser is expected to be true for an e-mail-shaped name and false for
            // a plain one such as Alice.
            Assert.True(_app.IsNewServiceTypeUser("alice@example.com"));
            Assert.False(_app.IsNewServiceTypeUser("Alice"));
            // The empty name and code are written back here; if an assert above fails, the test
            // stops before this line and Alice stays saved.
            _app.WriteRegName("");
            _app.WriteRegCode("");
        }

        [Fact]
        public void AnExpiredMemberLicenceIsDropped()
        {
            // A member licence whose tick is a plain string must read as expired, so the member
            // path gives no registration and the version stays free even with product 11 active.
            _app.WriteMemberIsLicense(true);
            _app.WriteMemberLicenseEncodedTick("unsigned-tick");
            _app.WriteMemberActiveProductID(11);
            Assert.True(_app.IsMemberLicenseExpired());
            Assert.False(_app.IsRegisterByMemberLicense());
            Assert.Equal(CGTAppCommon2.GT_VERSION_FREE, _app.GetGTVersion());

            // UpdateLocalLicense is expected to reset an expired licence to defaults: flag false,
            // empty tick and product 0.
            _app.UpdateLocalLicense();
            Assert.False(_app.GetMemberIsLicense());
            Assert.Equal("", _app.GetMemberLicenseEncodedTick());
            Assert.Equal(0, _app.GetMemberActiveProductID());
        }

        [Fact]
        public void OutputFolderSettingRoundTrips()
        {
            _app.SaveConfigOutputFolder("");
            // The config file name comes back with backslashes, which are turned into slashes so
            // the path is found where / separates folders. File.Delete does nothing if the file is
            // already gone. With both the empty folder and the file gone, the default must be the
            // V2AConverter folder under MyDocuments.
            File.Delete(_app.GetUserConfigFileName().Replace('\\', '/'));
            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "V2AConverter"), _app.GetOutputFolder());
            _app.SaveConfigOutputFolder("/tmp/v2a-output");
            Assert.Equal("/tmp/v2a-output", _app.GetOutputFolder());
        }

        [Fact]
        public void UrlsCarryTheTrackingParameters()
        {
            // The tracking query expected on all three pages: the machine code from the config, an
            // empty user id and install guid, and version 1.0.0 with code 100. Only the help page
            // adds product_id=11.
            string tracking = string.Format("?from_app=1&source=0&machine_code={0}&gt_user_id=&install_guid=&version_name=1.0.0&version_code=100", _app.GetConfigMachineCode());
            Assert.Equal("https://www.vendor-site.example/order/video2audio-converter.html" + tracking, _app.GetBuyNowFullUrl());
            Assert.Equal("https://www.vendor-site.example/renew/video2audio-converter.html" + tracking, _app.GetRenewFullUrl());
            Assert.Equal("https://www.vendor-site.example/help/video2audio-converter.html" + tracking + "&product_id=11", _app.GetHelpFullUrl_Video2AudioConverter());
        }

        [Fact]
        public void ARangeAddedInTheCutManagerEndsInTheTask()
        {
            var task = new CGTV2VTask { _strFullFilename = Media.Path("one.mp4") };
            Ui.Run(() =>
            {
                var manager = new FormCutTaskManager { _task = task };
                manager.Show();
                // The FormModifyNewCutTask callback types 1 and 3 and presses buttonModify. It is
                // set up before buttonNew is pressed, and one row must then be in
                // listViewCutTasks.
                Ui.WhenOpen<FormModifyNewCutTask>(cut =>
                {
                    Ui.Field<TNumEditBox>(cut, "tNumEditBoxBeginTime").Text = "1";
                    Ui.Field<TNumEditBox>(cut, "tNumEditBoxEndTime").Text = "3";
                    Ui.Field<Button>(cut, "buttonModify").PerformClick();
                });
                Ui.Field<Button>(manager, "buttonNew").PerformClick();
                Assert.Single(Ui.Field<ListView>(manager, "listViewCutTasks").Items);

                manager.Close();
            });
            Assert.Single(task._listCutTask);
            // The typed texts 1 and 3 must reach the task as the doubles 1.0 and 3.0, and only
            // once the manager has closed.
            Assert.Equal((1.0, 3.0), (task._listCutTask[0]._doubleBeginTime, task._listCutTask[0]._doubleEndTime));
        }

        [Fact]
        public void ACustomSampleRateComesBackOnOkOnly()
        {
            Ui.Run(() =>
            {
                var main = new FormMain();
                main.Show();
                var combo = Ui.Field<ComboBox>(main, "comboBoxAudioSampleRate");
                // The last entry of the sample-rate list is the custom one. Setting SelectedIndex
                // in code does not raise SelectionChangeCommitted in WinForms, so the handler is
                // called directly below.
                combo.SelectedIndex = combo.Items.Count - 1;

                Ui.WhenOpen<FormCustomAudioSampleRate>(dialog =>
                {
                    Ui.Field<NumericUpDown>(dialog, "numericUpDownValue").Value = 32000;
                    Ui.Field<Button>(dialog, "buttonOK").PerformClick();
                });
                Ui.Call(main, "comboBoxAudioSampleRate_SelectionChangeCommitted", combo, EventArgs.Empty);
                Assert.Equal(32000, Ui.Field<int>(main, "_iCustomAudioSampleRate"));
                Assert.Equal("32000HZ", Ui.Field<Label>(main, "labelCustomAudioSampleRate").Text);

                Ui.WhenOpen<FormCustomAudioSampleRate>(dialog =>
                {
                    Ui.Field<NumericUpDown>(dialog, "numericUpDownValue").Value = 16000;
                    Ui.Field<Button>(dialog, "buttonCancel").PerformClick();
                });
                Ui.Call(main, "comboBoxAudioSampleRate_SelectionChangeCommitted", combo, EventArgs.Empty);
                // Cancel must leave the earlier 32000, not the 16000 typed into the dialog.
                Assert.Equal(32000, Ui.Field<int>(main, "_iCustomAudioSampleRate"));
                Ui.CloseAll();
            });
        }
    }
}
