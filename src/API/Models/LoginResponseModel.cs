/*
 * Plain data holder carrying a single access token string.
 */
namespace VideoSecurityWindows.API.Models
{
    class LoginResponseModel
    {
        public string access_token { get; set; }
    }
}
