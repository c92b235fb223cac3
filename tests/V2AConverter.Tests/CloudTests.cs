using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GTCommonLib2;
using RendaVik;
using Xunit;

namespace V2AConverter.Tests
{
    /// <summary>
    /// CGTParseDB2 against the stand-in cloud that scripts/test.sh starts.
    /// </summary>
    public class CloudTests
    {
        const string Member = "member@vendor-site.example";
        const string Password = "member-password";
        readonly CGTParseDB2 _db;

        public CloudTests()
        {
            Media.Install();
            _db = CGTParseDB2.GetInstance();
        }

        [Fact]
        public async Task AProductWithNoVersionHasNoUpdate()
        {
            // Product 999 has no version entry. The call is expected to return a result whose
            // version_code is 0.
            Assert.Equal(0, (await _db.GetLastVersionAsync(999)).version_code);
        }

        [Fact]
        public async Task WalksTheCatalogues()
        {
            // Null asks for the top-level catalogues, expected as Nature then City in that order.
            // Nature has one child, Rain, whose parent field holds Nature's objectId.
            var roots = await _db.GetSoundEffectCatelogAsync(null);
            Assert.Equal(new[] { "Nature", "City" }, roots.Select(c => c.name_en));
            var children = await _db.GetSoundEffectCatelogAsync(roots[0].objectId);
            Assert.Equal(new[] { "Rain" }, children.Select(c => c.name_en));
            Assert.Equal(roots[0].objectId, children[0].parent);
            var effects = await _db.GetSoundEffectAsync(children[0].objectId);
            Assert.Equal(new[] { "Light rain", "Heavy rain" }, effects.Select(e => e.name_en));
            // The first effect under Rain is expected to have file_length 8.25, is_display_gb 0
            // and path effects/nature/rain/.
            Assert.Equal((8.25, 0, "effects/nature/rain/"), (effects[0].file_length, effects[0].is_display_gb, effects[0].path));
            // A catalogue with no children and an id that matches nothing both give empty lists,
            // not errors.
            Assert.Empty(await _db.GetSoundEffectCatelogAsync(roots[1].objectId));
            Assert.Empty(await _db.GetSoundEffectAsync("unknown"));

            // Sound tracks have the same two-level shape: one root, one child, and one track named
            // Morning under it.
            var trackRoots = await _db.GetSoundTrackCatelogAsync(null);
            var trackChildren = await _db.GetSoundTrackCatelogAsync(trackRoots.Single().objectId);
            Assert.Equal(new[] { "Morning" }, (await _db.GetSoundTrackAsync(trackChildren.Single().objectId)).Select(t => t.name_en));
            Assert.Empty(await _db.GetSoundTrackCatelogAsync("unknown"));
        }

        [Fact]
        public async Task LogsInAndOut()
        {
            await _db.UserLogoutAsync();
            // A wrong password is reported as false, not as an exception, and leaves no one logged
            // in.
            Assert.False(await _db.UserLoginAsync(Member, "wrong password"));
            Assert.False(_db.IsLogin());

            Assert.True(await _db.UserLoginAsync(Member, Password));
            Assert.True(_db.IsLogin());
            Assert.Equal(Member, _db.GetLoginUserUsername());
            // The user info (real name and mobile number) is expected to be filled in by the login
            // itself, with no further call.
            CGTParseUserInfo info = _db.GetLoginUserUserInfo();
            Assert.Equal(("Test Member", "13800000000"), (info.real_name, info.user_mobilephone));
            string token = _db.GetLoginUserSessionToken();
            Assert.StartsWith("r:", token);

            await _db.UserLogoutAsync();
            Assert.False(_db.IsLogin());
            // Once logged out, the token reads as an empty string, not null. The old token is then
            // refused, so the logout ended that session on the cloud as well.
            Assert.Equal("", _db.GetLoginUserSessionToken());
            Assert.False(await _db.LoginUserUseSessionTokenAsync(token));

            Assert.True(await _db.UserLoginAsync(Member, Password));
            token = _db.GetLoginUserSessionToken();
            // The _parse.cache file under the config path is deleted before the token login. The
            // success that follows therefore depends on the token alone, not on a user read back
            // from that file.
            await Task.Run(() => CGTCommon3.DeleteLocalFile(CGTAppCommon2.GetInstance().GetConfigPath().Replace('\\', '/') + "V2AConverter_parse.cache"));
            Assert.True(await _db.LoginUserUseSessionTokenAsync(token));
            Assert.Equal(Member, _db.GetLoginUserUsername());
            await _db.UserLogoutAsync();
        }

        [Fact]
        public async Task KeepsRunLogs()
        {
            // A run is opened and closed under the same id, run-1, with the end carrying 42. Both
            // calls are expected to report true.
            Assert.True(await _db.AddRunLogBeginAsync("run-1"));
            Assert.True(await _db.AddRunLogEndAsync("run-1", 42));
        }

        [Fact]
        public async Task ListsThePricesOfAGroup()
        {
            // Group 4 lists products 11 and 42 in that order. Product 11 has prices for 1 and 3
            // years, and the first has revenue 29.9, compared as a float.
            var products = await _db.GetProductGroupPriceInfo(4);
            Assert.Equal(new[] { 11, 42 }, products.Select(p => p.product_id));
            Assert.Equal(new[] { 1, 3 }, products[0].product_prices.Select(p => p.services_years));
            Assert.Equal(29.9f, products[0].product_prices[0].product_price_revenue);
        }

        [Fact]
        public async Task LicenceServerRefusesAndNoOrderIsPaid()
        {
            // Validate, unregister and last-licence calls all come back with a non-zero ResultCode
            // and a message rather than an exception. The last two give code 1 with a message
            // naming the cloud function.
            var validate = await _db.OnlineValidateAsync(new CGTOnlineValidateRequest { reg_user = "Alice", reg_code = "code" }, true);
            Assert.NotEqual(0, validate.ResultCode);
            Assert.Contains("refused", validate.message);
            var unreg = await _db.OnlineUnRegAsync(new CGTUnRegRequest { reg_user = "Alice" });
            Assert.Equal((1, "soft_unreg refused: there is no licence server here."), (unreg.ResultCode, unreg.message));
            var last = await _db.GetLastLicensePCAsync(new CGTOnlineRefreshLicenseRequest(), false);
            Assert.Equal((1, "soft_getlastlicense_pc refused: there is no licence server here."), (last.ResultCode, last.message));
            // No licence is found for group 4, and a freshly made request token matches no paid
            // order.
            Assert.Null(await _db.GetUserLastOneValidLicense(4));
            Assert.False(await _db.IsOrderPaidByRequestToken(CGTCommon3.GetRandomRequestToken()));
        }

        [Fact]
        public async Task QueuesATextToVoiceJobForTheMember()
        {
            Assert.Equal(new int?[] { 1, 2 }, (await _db.GetVoiceChangerVoiceSpeakersAsync()).Select(s => s.speaker_id));
            await _db.UserLogoutAsync();
            var job = new CGTVoiceChangerTextToVoiceJob { speaker_id = 1, priority = 0, input_text = "Hello", format = 1, sample_rate = 16000 };
            // Queuing while signed out must give a non-zero result_code. The same job then gets 0
            // once the member is logged in.
            Assert.NotEqual(0, (await _db.AddTextToVoiceJobToQueueAsync(job)).result_code);

            Assert.True(await _db.UserLoginAsync(Member, Password));
            var added = await _db.AddTextToVoiceJobToQueueAsync(job);
            Assert.Equal(0, added.result_code);

            var status = await _db.GetJobStatusAsync(added.job_object_id);
            // A new job starts at result_code 0 and status 0. After
            // SetVoiceCloneJobStatusToReadyAsync, RefreshUserJobAsync must show status 1 with the
            // input text kept.
            Assert.Equal((0, 0), (status.result_code, status.status));
            Assert.Contains(added.job_object_id, (await _db.GetUserJobsAsync()).Select(j => j.object_id));
            Assert.Equal(0, (await _db.SetVoiceCloneJobStatusToReadyAsync(added.job_object_id)).result_code);
            var refreshed = await _db.RefreshUserJobAsync(added.job_object_id);
            Assert.Equal((1, "Hello"), (refreshed.status, refreshed.input_text));
            // Even at status 1, asking for the job's output download URL gives a non-zero
            // result_code.
            Assert.NotEqual(0, (await _db.GetJobOutputFileDownloadUrlAsync(added.job_object_id)).result_code);
            // A voice-clone job must keep its input_audio_duration of 3.7 through the round trip
            // to the cloud.
            var clone = await _db.AddVoiceCloneJobToQueueAsync(new CGTVoiceChangerVoiceCloneJob { speaker_id = 2, local_filename = "voice.wav", input_audio_duration = 3.7 });
            Assert.Equal(3.7, (await _db.RefreshUserJobAsync(clone.job_object_id)).input_audio_duration);
            await _db.UserLogoutAsync();
        }

        [Fact]
        public async Task SignInServicesAreNotHere()
        {
            // Each of the three sign-in services gives result_code 1 and a message naming its
            // cloud function, in place of an exception.
            var sms = await _db.SendPhoneValidateCodeSMSLoginAsync("13800000000");
            Assert.Equal((1, "send_phone_validate_code_sms_login: no such service here."), (sms.result_code, sms.result_message));
            var login = await _db.SMSLoginAsync("13800000000", "1234");
            Assert.Equal((1, "sms_login: no such service here."), (login.result_code, login.result_message));
            var wechat = await _db.GetWechatUserLoginSessionTokenAsync("token");
            Assert.Equal((1, "get_wechat_user_login_session_code: no such service here."), (wechat.result_code, wechat.result_message));
        }

        [Fact]
        public void MemberLogsInFromTheRegistrationWindow()
        {
            Ui.Run(() =>
            {
                var form = new FormRegisterGB();
                form.Show();
                // The login button must read Log In before anything is typed. The member tab is
                // then selected and filled in.
                Assert.True(Ui.PumpUntil(() => Ui.Field<Button>(form, "buttonMemberLogin").Text == "Log In"));
                var tabs = Ui.Field<TabControl>(form, "tabControlRegistration");
                tabs.SelectedTab = Ui.Field<TabPage>(form, "tabPageRegistrationMember");
                Ui.Field<TextBox>(form, "textBoxMemberUserName").Text = Member;
                Ui.Field<TextBox>(form, "textBoxMemberPassword").Text = Password;
                string result = null;
                // The refresh dialog's text is expected to contain Error: and refused, yet the
                // member login itself stands, as the asserts after the click check.
                Ui.WhenOpen<FormOnlineRefreshLicenseDialog>(dialog =>
                {
                    var text = Ui.Field<RichTextBox>(dialog, "richTextBoxResult");
                    Ui.PumpUntil(() => text.Text.Contains("Error:"));
                    result = text.Text;
                    Ui.Field<Button>(dialog, "buttonClose").PerformClick();
                });
                Ui.Field<Button>(form, "buttonMemberLogin").PerformClick();
                Assert.True(Ui.PumpUntil(() => result != null));
                Assert.Contains("refused", result);
                // The member stays logged in and the username is saved in the settings. The same
                // button now reads Log Out, and pressing it again must end the login.
                Assert.True(_db.IsLogin());
                Assert.Equal(Member, CGTAppCommon2.GetInstance().GetSavedMemberUsername());
                Assert.Equal("Log Out", Ui.Field<Button>(form, "buttonMemberLogin").Text);

                Ui.Field<Button>(form, "buttonMemberLogin").PerformClick();
                Assert.True(Ui.PumpUntil(() => !_db.IsLogin()));
                Ui.CloseAll();
            });
        }

        [Fact]
        public void UpdateCheckOffersTheNewerVersion()
        {
            Ui.Run(() =>
            {
                var main = new FormMain();
                main.Show();
                // The update menu item must open FormUpdateDialog offering version_code 101, one
                // above the 100 the program reports in its URLs.
                Ui.Field<ToolStripMenuItem>(main, "mainMenuItemUpdate").PerformClick();
                Assert.True(Ui.PumpUntil(() => Application.OpenForms.OfType<FormUpdateDialog>().Any()));
                var dialog = Application.OpenForms.OfType<FormUpdateDialog>().Single();
                Assert.Equal(101, dialog._gtVersion.version_code);
                // Ignore must store 101 as the version to ignore.
                Ui.Field<Button>(dialog, "buttonIgnore").PerformClick();
                Assert.Equal(101, CGTAppCommon2.GetInstance().GetIgnoreVersionCode());
                Ui.CloseAll();
            });
        }
    }
}
