namespace TelnoVio.My
{
    // The module that Visual Basic's WPF template gives, with the members that the program calls.
    [Microsoft.VisualBasic.HideModuleNameAttribute()]
    internal static class MyWpfExtension
    {
        private static readonly MyProject.ThreadSafeObjectProvider<Microsoft.VisualBasic.Devices.Computer> s_Computer = new MyProject.ThreadSafeObjectProvider<Microsoft.VisualBasic.Devices.Computer>();

        // The running TelnoVio.Application.
        internal static TelnoVio.Application Application
        {
            get
            {
                return System.Windows.Application.Current as TelnoVio.Application;
            }
        }

        // One Computer per thread.
        internal static Microsoft.VisualBasic.Devices.Computer Computer
        {
            get
            {
                return s_Computer.GetInstance;
            }
        }
    }
}
