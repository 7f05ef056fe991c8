namespace VideoSecurityWindows.API.Models
{
    /// <summary>
    /// Reply shape for a paid invoice; the customer may be missing.
    /// </summary>
    class InvoiceModel
    {
        public CustomerModel? customer { get; set; }
        public string? price_name { get; set; }
        public double? price { get; set; }
        public DateTime? created_at { get; set; }
    }
}
