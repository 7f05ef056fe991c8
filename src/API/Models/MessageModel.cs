/*
 * Carries one message string, which VideosAPI.Watch returns as its response.
 */
namespace VideoSecurityWindows.API.Models
{
    class MessageModel
    {
        public string message { get; set; }
    }
}
