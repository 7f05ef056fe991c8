namespace VideoSecurityWindows.API.Models
{
    /// <summary>
    /// Reply shape for the signed-in user's profile; only the id is read.
    /// </summary>
    class UserModel
    {
        public string? _id { get; set; }
    }
}
