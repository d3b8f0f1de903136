using System;
using System.Windows.Forms;

namespace Win32GPSYieldMapper {
    static class Program {
        [STAThread]
        static void Main() {
            var mapper = new YieldMapper();
            // The mapper closes itself when BRADALIN's window isn't there.
            if (!mapper.IsDisposed)
                Application.Run(mapper);
        }
    }
}
