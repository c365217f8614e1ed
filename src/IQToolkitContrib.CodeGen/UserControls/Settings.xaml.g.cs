#pragma warning disable 1591

namespace IQToolkitContrib.CodeGen.UserControls {
    
    
    /// <summary>
    /// Settings
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class Settings : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        #line 9 "..\..\..\UserControls\Settings.xaml"
        internal System.Windows.Controls.ComboBox ProviderName;
        
        #line default
        #line hidden
        
        #line 11 "..\..\..\UserControls\Settings.xaml"
        internal System.Windows.Controls.TextBox ConnectionString;
        
        #line default
        #line hidden
        
        #line 28 "..\..\..\UserControls\Settings.xaml"
        internal System.Windows.Controls.ComboBox DataContextTemplates;
        
        #line default
        #line hidden
        
        #line 29 "..\..\..\UserControls\Settings.xaml"
        internal System.Windows.Controls.ComboBox EntityTemplates;
        
        #line default
        #line hidden
        
        #line 30 "..\..\..\UserControls\Settings.xaml"
        internal System.Windows.Controls.ComboBox MappingTemplates;
        
        #line default
        #line hidden
        
        #line 31 "..\..\..\UserControls\Settings.xaml"
        internal System.Windows.Controls.ComboBox WcfDataServiceTemplates;
        
        #line default
        #line hidden
        
        #line 32 "..\..\..\UserControls\Settings.xaml"
        internal System.Windows.Controls.ComboBox WcfDataServiceClientTemplates;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        private IQToolkitContrib.CodeGen.Core.Schema.ISchemaProvider lastUsedProvider;
        
        private string lastUsedConnectionString;
        
        public Settings() {
            this.InitializeComponent();
        }
        
        private void LoadData_Click(object sender, System.Windows.RoutedEventArgs e) {
            var mainWin = System.Windows.Application.Current.MainWindow as Main;
            var settings = mainWin.Resources["CodeGenSettings"] as IQToolkitContrib.CodeGen.Core.CodeGenSettings;
            
            var schema = IQToolkitContrib.CodeGen.Core.Schema.SchemaManager.Create();
            var provider = this.ProviderName.SelectedItem as IQToolkitContrib.CodeGen.Core.Schema.ISchemaProvider;
            provider.SetConnectionString(this.ConnectionString.Text);
            
            // initial load or data source has changed
            if (this.IsFirstDataLoad(settings, provider, this.ConnectionString.Text)) {
                settings.Tables = schema.GetTables(provider);
                this.SelectAll(settings.Tables);
            } else {
                settings.Tables = IQToolkitContrib.CodeGen.Core.Mapping.TableHelper.SyncTables(settings.Tables, schema.GetTables(provider));
            }
            
            this.lastUsedProvider = provider;
            this.lastUsedConnectionString = this.ConnectionString.Text;
        }
        
        private bool IsFirstDataLoad(IQToolkitContrib.CodeGen.Core.CodeGenSettings setting, IQToolkitContrib.CodeGen.Core.Schema.ISchemaProvider provider, string connectionString) {
            return ((((((setting.Tables == null) 
                        || (setting.Tables.Count == 0)) 
                        || (this.lastUsedProvider == null)) 
                        || string.IsNullOrEmpty(this.lastUsedConnectionString)) 
                        || (this.lastUsedProvider != provider)) 
                        || (this.lastUsedConnectionString != connectionString));
        }
        
        private void SelectAll(System.Collections.Generic.List<IQToolkitContrib.CodeGen.Core.Mapping.Table> tables) {
            if (tables != null) {
                foreach (var table in tables) {
                    table.Selected = true;
                    foreach (var column in table.Columns) {
                        column.Selected = true;
                    }
                }
            }
        }
        
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            var schema = IQToolkitContrib.CodeGen.Core.Schema.SchemaManager.Create();
            this.ProviderName.ItemsSource = schema.Providers;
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
            System.Uri resourceLocater = new System.Uri("/IQToolkitCodeGen;component/usercontrols/settings.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\UserControls\Settings.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            
            #line 5 "..\..\..\UserControls\Settings.xaml"
            ((IQToolkitContrib.CodeGen.UserControls.Settings)(target)).Loaded += new System.Windows.RoutedEventHandler(this.UserControl_Loaded);
            
            #line default
            #line hidden
            return;
            case 2:
            this.ProviderName = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 3:
            this.ConnectionString = ((System.Windows.Controls.TextBox)(target));
            return;
            case 4:
            
            #line 23 "..\..\..\UserControls\Settings.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.LoadData_Click);
            
            #line default
            #line hidden
            return;
            case 5:
            this.DataContextTemplates = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 6:
            this.EntityTemplates = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 7:
            this.MappingTemplates = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 8:
            this.WcfDataServiceTemplates = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 9:
            this.WcfDataServiceClientTemplates = ((System.Windows.Controls.ComboBox)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
