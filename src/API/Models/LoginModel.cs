namespace VideoSecurityWindows.API.Models
{
    /// <summary>
    /// Request body for login: the e-mail and password as typed.
    /// </summary>
    class LoginModel
    {
        public string email { get; set; }
        public string password { get; set; }

        public LoginModel(string email, string password)
        {
            this.email = email;
            this.password = password;
        }
    }
}
