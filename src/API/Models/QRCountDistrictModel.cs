/*
 * Record of a district with a QR count, an identifier and timestamps, all held as strings.
 */
namespace VideoSecurityWindows.API.Models
{
    class QRCountDistrictModel
    {
        public string _id { get; set; }
        public string qr_count { get; set; }
        public string district { get; set; }
        public string created_at { get; set; }
        public string updated_at { get; set; }
    }
}
