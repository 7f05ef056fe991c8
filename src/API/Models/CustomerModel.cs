namespace VideoSecurityWindows.API.Models
{
    /// <summary>
    /// Reply shape for the customer who paid an invoice.
    /// </summary>
    class CustomerModel
    {
        public string? name { get; set; }
        public string? phone { get; set; }
    }
}
