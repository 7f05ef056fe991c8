namespace VideoSecurityWindows.Forms.Models
{
    /// <summary>
    /// One row of the paying customers grid and of its Excel export.
    /// </summary>
    public class InvoiceDataGridItemModel
    {
        public string? CustomerName { get; set; }
        public string? Phone { get; set; }
        public string? PriceName { get; set; }
        public double Price { get; set; }
        public DateTime? CreatedAt { get; set; }

        public string CreatedAtFormatted => CreatedAt?.ToString("yyyy-MM-dd HH:mm") ?? "";
    }
}
