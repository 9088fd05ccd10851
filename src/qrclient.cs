/*
 * Static slot for the accepted mobile number, read after the form closes.
 */
namespace QRCodeScannerValidate {
    public static class qrclient
    {
        public static string strMobile;
    }
}
