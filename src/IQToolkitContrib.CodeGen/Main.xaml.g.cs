#pragma warning disable 1591

namespace IQToolkitContrib.CodeGen {
    
    
    /// <summary>
    /// Main
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class Main : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        #line 10 "..\..\Main.xaml"
        internal IQToolkitContrib.CodeGen.UserControls.MainMenu MainMenu;
        
        #line default
        #line hidden
        
        #line 20 "..\..\Main.xaml"
        internal IQToolkitContrib.CodeGen.UserControls.Settings SettingPanel;
        
        #line default
        #line hidden
        
        #line 28 "..\..\Main.xaml"
        internal IQToolkitContrib.CodeGen.UserControls.Mapping Mapping;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        public Main() {
            this.InitializeComponent();
            this.Resources["CodeGenSettings"] = IQToolkitContrib.CodeGen.Core.CodeGenSettings.New();
        }
        
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            PopulateTemplates();
        }
        
        private void PopulateTemplates() {
            string exePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string templatePath = System.IO.Path.Combine(exePath, "Templates");
            this.PopulateTemplates(System.IO.Path.Combine(templatePath, "DataContext"), this.SettingPanel.DataContextTemplates);
            this.PopulateTemplates(System.IO.Path.Combine(templatePath, "Entity"), this.SettingPanel.EntityTemplates);
            this.PopulateTemplates(System.IO.Path.Combine(templatePath, "Mapping"), this.SettingPanel.MappingTemplates);
            this.PopulateTemplates(System.IO.Path.Combine(templatePath, "WcfDataServiceDataContext"), this.SettingPanel.WcfDataServiceTemplates);
            this.PopulateTemplates(System.IO.Path.Combine(templatePath, "WcfDataServiceClient"), this.SettingPanel.WcfDataServiceClientTemplates);
        }
        
        private void PopulateTemplates(string path, System.Windows.Controls.ComboBox comboBox) {
            var files = new System.IO.DirectoryInfo(path).GetFiles("*.cshtml");
            
            foreach (var item in files) {
                comboBox.Items.Add(System.IO.Path.GetFileNameWithoutExtension(item.Name));
            }
        }
        
        private void Window_Drop(object sender, System.Windows.DragEventArgs e) {
            if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop)) {
                var files = e.Data.GetData(System.Windows.DataFormats.FileDrop, true) as string[];
                
                if (((files != null) 
                            && (files.Length > 0))
                            && System.IO.Path.GetExtension(files[0]).Equals(".iqcg", System.StringComparison.InvariantCultureIgnoreCase)) {
                    this.MainMenu.OpenFile(files[0]);
                }
            }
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
            System.Uri resourceLocater = new System.Uri("/IQToolkitCodeGen;component/main.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\Main.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            
            #line 8 "..\..\Main.xaml"
            ((IQToolkitContrib.CodeGen.Main)(target)).Loaded += new System.Windows.RoutedEventHandler(this.Window_Loaded);
            
            #line default
            #line hidden
            
            #line 9 "..\..\Main.xaml"
            ((IQToolkitContrib.CodeGen.Main)(target)).Drop += new System.Windows.DragEventHandler(this.Window_Drop);
            
            #line default
            #line hidden
            return;
            case 2:
            this.MainMenu = ((IQToolkitContrib.CodeGen.UserControls.MainMenu)(target));
            return;
            case 3:
            this.SettingPanel = ((IQToolkitContrib.CodeGen.UserControls.Settings)(target));
            return;
            case 4:
            this.Mapping = ((IQToolkitContrib.CodeGen.UserControls.Mapping)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
