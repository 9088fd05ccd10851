/*
 * Runs the mobile-number form until it closes, then prints the stored number if one was set; the
 * constants hold the form's messages and title.
 */
namespace QRCodeScannerValidate {
    using System;
    using System.Windows.Forms;

    public static class Program
    {
        public const string INVALIDMOBILE = "Please enter a valid 10 digit mobile number.";
        public const string ENTEREMOBILE = "Please enter the mobile number.";
        public const string MOBILEFORMTITLE = "Mobile No";

        [STAThread]
        public static void Main()
        {
            // Run blocks until the form closes, so the check below sees whatever the form stored.
            Application.Run(new validatemobile());
            // Hands the accepted number to whoever started the program.
            if (qrclient.strMobile != null)
            {
                Console.WriteLine(qrclient.strMobile);
            }
        }
    }
}
