using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Bradadex.PiXpert {
    /// <summary>
    /// The program's entry point. Its GUID is PiXpert's product ID, under which the licence key
    /// is stored and activated.
    /// </summary>
    [Guid("2101e44a-dc6a-4244-8ee5-780b66522970")]
    static class Program {
        [STAThread]
        static void Main() {
            Preferences.Load();
            License.Validate();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
