/*
 * Starts the WPF program: Main builds the application, loads its XAML resources once, and runs the
 * dispatcher loop, which opens MainWindow.xaml as the startup window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.VisualBasic;


namespace TelnoVio
{
    public class Application : System.Windows.Application
    {
        /// <summary>
        /// Set on the first InitializeComponent call so later calls return without loading the XAML
        /// again.
        /// </summary>
        private bool _contentLoaded;

        internal Microsoft.VisualBasic.ApplicationServices.AssemblyInfo Info
        {
            [System.Diagnostics.DebuggerHidden()]
            get
            {
                return new Microsoft.VisualBasic.ApplicationServices.AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly());
            }
        }

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
            System.Uri resourceLocater = new System.Uri("/RENNEVO Russian Text Writer;component/application.xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCode()]
        public static void Main()
        {
            Application app = new Application();
            // Must run before Run so StartupUri is already set when the loop starts.
            app.InitializeComponent();
            app.Run();
        }
    }
}
