#pragma warning disable 1591

namespace IQToolkitContrib.CodeGen {
    
    
    /// <summary>
    /// App
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class App : System.Windows.Application {
        
        private bool _contentLoaded;
        
        /// <summary>
        /// Current File
        /// </summary>
        public string CurrentFile {
            get;
            set;
        }
        
        private void Application_Startup(object sender, System.Windows.StartupEventArgs e) {
            this.StartupUri = new System.Uri("Main.xaml", System.UriKind.Relative);
            
            if ((e.Args.Length > 0) && System.IO.File.Exists(e.Args[0])) {
                this.CurrentFile = e.Args[0];
            }
        }
        
        private void Dispatcher_UnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e) {
            System.Windows.MessageBox.Show(e.Exception.Message, "Application Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            e.Handled = true;
        }
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            this.Startup += new System.Windows.StartupEventHandler(this.Application_Startup);
            this.DispatcherUnhandledException += new System.Windows.Threading.DispatcherUnhandledExceptionEventHandler(this.Dispatcher_UnhandledException);
            System.Uri resourceLocater = new System.Uri("/IQToolkitCodeGen;component/app.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\App.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.STAThreadAttribute()]
        public static void Main() {
            IQToolkitContrib.CodeGen.App app = new IQToolkitContrib.CodeGen.App();
            app.InitializeComponent();
            app.Run();
        }
    }
}

#pragma warning restore 1591
