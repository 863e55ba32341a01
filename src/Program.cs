using System;
using System.Text;
using System.Windows.Forms;

namespace CodePageConverter
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Without this provider, code pages such as 1251 are unavailable on .NET Core. It must
            // run before the form is created.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
