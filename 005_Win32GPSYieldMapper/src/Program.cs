using System;
using System.Windows.Forms;

namespace Win32GPSYieldMapper {
    static class Program {
        [STAThread]
        static void Main() {
            Application.Run(new YieldMapper());
        }
    }
}
