// The host's part: creates the library, prints its events and run-once callbacks, opens the
// settings window and runs the message loop until that window closes.
using System;
using System.Windows.Forms;
using ObvoRo;

static class Program
{
    [STAThread]
    static void Main()
    {
        WelreLix lix = new WelreLix();
        lix.SecsCommonEvent += (id, data) => Console.WriteLine("SecsCommonEvent " + id + ": " + data);
        lix.OnRunOnce = id => Console.WriteLine("RunOnce " + id);
        lix.On3dDetectorRunOnce = id => Console.WriteLine("3dDetectorRunOnce " + id);
        lix.ShowSettingForm();
        Application.OpenForms[0].FormClosed += (s, e) => Application.ExitThread();
        Application.Run();
    }
}
