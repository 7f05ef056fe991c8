using VideoSecurityWindows.API.Models;

namespace VideoSecurityWindows.API
{
    internal static class AuthAPI
    {
        /// <summary>
        /// Returns the access token for this e-mail and password, or null when they are refused.
        /// </summary>
        public static async Task<string?> Login(LoginModel loginModel)
        {
            var response = await Request.Post<LoginResponseModel>("/api/v1/auth/login", loginModel);
            return response?.access_token;
        }

        public static async Task<UserModel?> Profile()
        {
            return await Request.Get<UserModel>("/api/v1/auth/profile");
        }
    }
}
