using VideoSecurityWindows.API.Models;

namespace VideoSecurityWindows.API
{
    internal static class QRCountDistrictsAPI
    {
        public static async Task<QRCountDistrictModel?> FindByVideoAndUser(string videoId, string userId)
        {
            return await Request.Get<QRCountDistrictModel>("/api/v1/qr-count-districts/video/" + videoId + "/user/" + userId);
        }

        /// <summary>
        /// The paid invoices of one QR record; some may have no customer.
        /// </summary>
        public static async Task<List<InvoiceModel>?> PaidInvoices(string id)
        {
            return await Request.Get<List<InvoiceModel>>("/api/v1/qr-count-districts/" + id + "/paid-invoices");
        }
    }
}
