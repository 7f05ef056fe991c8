/*
 * Serves as the startup window. On load it starts an update check and closes if the machine check
 * reports a virtual machine. On login it stores a token and profile in GlobalConfigs, then opens
 * VideosForm.
 */
using System;
using VideoSecurityWindows.API;
using VideoSecurityWindows.API.Models;
using VideoSecurityWindows.Utils;

namespace VideoSecurityWindows.Forms
{
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private async void LoginButton_Click(object sender, EventArgs e)
        {
            // The button is disabled during the awaits to stop repeat submits, and it is
            // re-enabled only after a failed login.
            LoginButton.Enabled = false;

            string? AccessToken = await AuthAPI.Login(new LoginModel(EmailTextBox.Text, PasswordTextBox.Text));

            if(AccessToken != null)
            {
                GlobalConfigs.AccessToken = AccessToken;

                UserModel? userModel = await AuthAPI.Profile();

                if(userModel != null)
                {
                    GlobalConfigs.User = userModel;
                }
                else
                {
                    MessageBox.Show("Хэрэглэгчийн мэдээлэл татахад алдаа гарлаа!");
                    // Program runs this form, so closing it here ends the whole application.
                    Close();
                    return;
                }



                VideosForm videosForm = new VideosForm();
                videosForm.Show();
                // Hide rather than Close, because closing the run form would exit the application
                // while VideosForm is open.
                Hide();

            }
            else
            {
                MessageBox.Show("Нэвтрэх мэдээлэл буруу байна!");
                LoginButton.Enabled = true;
            }


        }
        private void LoginForm_Load(object sender, EventArgs e)
        {
            // The check is not awaited, so the machine check and the version label run while it is
            // still pending.
            _ = UpdateManager.CheckUpdate();
            if(SecurityHelper.CheckIsVirtualMachine())
            {
                MessageBox.Show("Та Virtual Machine ашиглаж байна", "Анхааруулга", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
            string version = Helpers.GetApplicationVersion();
            VersionLabel.Text = "Хувилбар: " + version;
        }
    }
}
