/*
 * Checks LoginForm against the server started by StandIn: the version label with an update check
 * that finds nothing, signing in with good, wrong and empty details, and an update from a second
 * server whose data names version 1.0.1. Each body runs through Ui.Run, where Dialogs answers Yes
 * and records each message. Parallel runs are off because the tests share GlobalConfigs, the one
 * UI thread and the recorded messages.
 */
using VideoSecurityWindows.Forms;
using VideoSecurityWindows.Utils;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VideoSecurityWindows.Tests
{
    public class StartTests
    {
        [Fact]
        public Task Start_ShowsTheVersion_AndCloseEndsIt() => Ui.Run(async () =>
        {
            var login = new LoginForm();
            login.Show();
            var version = Ui.Get<Label>(login, "VersionLabel");
            Assert.Equal("Хувилбар: 1.0.0", version.Text);
            // The label must lie wholly inside the client area, so a label placed off the window
            // fails even when its text is right.
            Assert.True(login.ClientRectangle.Contains(version.Bounds), "the version lies outside the window");
            // The pause leaves the update check time to answer and, had it found another version,
            // to ask its question.
            await Task.Delay(1000);
            // The server's version is the program's own: the update check says nothing.
            Assert.Empty(Dialogs.Messages);

            Ui.Get<Button>(login, "CloseButton").PerformClick();
            await Ui.Until(() => login.IsDisposed);
        });

        [Fact]
        public Task SignIn_OpensTheCatalogue() => Ui.Run(async () =>
        {
            // The token is emptied so that the user checked below can only come from this sign-in.
            GlobalConfigs.AccessToken = "";
            var login = new LoginForm();
            login.Show();
            Ui.Get<TextBox>(login, "EmailTextBox").Text = "saraa@example.mn";
            Ui.Get<TextBox>(login, "PasswordTextBox").Text = "nuuts456";
            Ui.Get<Button>(login, "LoginButton").PerformClick();

            await Ui.Until(() => Ui.Windows<VideosForm>().Any());
            Assert.Equal("u2", GlobalConfigs.User._id);
            // The login window is hidden, not closed; Ui.Run closes it after the body.
            Assert.False(login.Visible);
        });

        [Fact]
        public Task SignIn_WrongOrEmpty_IsRefused() => Ui.Run(async () =>
        {
            var login = new LoginForm();
            login.Show();
            var button = Ui.Get<Button>(login, "LoginButton");
            foreach (var (email, password) in new[] { ("bat@example.mn", "buruu"), ("", "") })
            {
                Ui.Get<TextBox>(login, "EmailTextBox").Text = email;
                Ui.Get<TextBox>(login, "PasswordTextBox").Text = password;
                button.PerformClick();
                // The button being enabled again marks the end of each attempt, so the second
                // starts only after the first one's message.
                await Ui.Until(() => button.Enabled);
            }

            // Both the wrong password and the empty fields must give the same message, once each.
            Assert.Equal(new[] { "Нэвтрэх мэдээлэл буруу байна!", "Нэвтрэх мэдээлэл буруу байна!" }, Dialogs.Messages);
            Assert.False(Ui.Windows<VideosForm>().Any());
        });

        [Fact]
        public Task Update_WhenTheServerHasAnotherVersion_DownloadsTheInstaller() => Ui.Run(async () =>
        {
            // The replacement only matches this exact spacing; it makes this server's version
            // differ from the program's 1.0.0.
            string dataPath = StandIn.NewDataFolder(File.ReadAllText(Path.Combine(StandIn.Root, "stubs", "Server", "data.json"))
                .Replace("\"version\": \"1.0.0\"", "\"version\": \"1.0.1\""));
            string installerStep = Path.Combine(Path.GetTempPath(), "tinstaller.bat");
            // Deleting it first makes the wait below see only the file written in this run.
            File.Delete(installerStep);
            GlobalConfigs.Host = StandIn.Serve(dataPath);
            try
            {
                new LoginForm().Show();
                await Ui.Until(() => File.Exists(installerStep));
            }
            finally
            {
                // The shared host is restored even when the wait times out.
                GlobalConfigs.Host = StandIn.Host;
            }

            Assert.Equal("Шинэ хувилбар гарсан байна. Татаж авах уу?", Dialogs.Messages[0]);
            // The installer step starts the file that was downloaded into the temp folder.
            string installer = File.ReadAllText(installerStep).Split('"')[3];
            // GetTempPath ends with a separator, so one is added to the folder name before
            // comparing.
            Assert.Equal(Path.GetTempPath(), Path.GetDirectoryName(installer) + Path.DirectorySeparatorChar);
            // Equal bytes show that the file came from this test's server.
            Assert.Equal(File.ReadAllBytes(Path.Combine(dataPath, "files", "setup.exe")), File.ReadAllBytes(installer));
        });
    }
}
