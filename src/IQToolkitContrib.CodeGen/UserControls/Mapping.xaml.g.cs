#pragma warning disable 1591

namespace IQToolkitContrib.CodeGen.UserControls {
    
    
    /// <summary>
    /// Mapping
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class Mapping : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        
        #line 20 "..\..\..\UserControls\Mapping.xaml"
        internal System.Windows.Controls.DataGrid TableDataGrid;
        
        #line default
        #line hidden
        
        #line 63 "..\..\..\UserControls\Mapping.xaml"
        internal System.Windows.Controls.DataGrid ColumnDataGrid;
        
        #line default
        #line hidden
        
        #line 106 "..\..\..\UserControls\Mapping.xaml"
        internal System.Windows.Controls.DataGrid AssociationDataGrid;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        public Mapping() {
            this.InitializeComponent();
        }
        
        private void GenerateFiles_Click(object sender, System.Windows.RoutedEventArgs e) {
            var mainWin = System.Windows.Application.Current.MainWindow as Main;
            var settings = mainWin.Resources["CodeGenSettings"] as IQToolkitContrib.CodeGen.Core.CodeGenSettings;
            
            string exePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            exePath = System.IO.Path.Combine(exePath, "Templates");
            var writer = new IQToolkitContrib.CodeGen.Core.Template.TemplateWriter(exePath);
            writer.CreateAllFiles(settings);
        }
        
        private void TableGridCheckBox_Click(object sender, System.Windows.RoutedEventArgs e) {
            SetSelected<IQToolkitContrib.CodeGen.Core.Mapping.Table>(this.TableDataGrid, sender as System.Windows.Controls.CheckBox);
        }
        
        private void ColumnGridCheckBox_Click(object sender, System.Windows.RoutedEventArgs e) {
            SetSelected<IQToolkitContrib.CodeGen.Core.Mapping.Column>(this.ColumnDataGrid, sender as System.Windows.Controls.CheckBox);
        }
        
        private void AssociationGridCheckBox_Click(object sender, System.Windows.RoutedEventArgs e) {
            SetSelected<IQToolkitContrib.CodeGen.Core.Mapping.Association>(this.AssociationDataGrid, sender as System.Windows.Controls.CheckBox);
        }
        
        private void SetSelected<T>(System.Windows.Controls.DataGrid dataGrid, System.Windows.Controls.CheckBox checkbox)
             where T : IQToolkitContrib.CodeGen.Core.Mapping.ISelected {
            if (dataGrid.ItemsSource != null) {
                bool isChecked = checkbox.IsChecked.HasValue && checkbox.IsChecked.Value;
                var items = dataGrid.ItemsSource as System.Collections.Generic.List<T>;
                items.ForEach(item => item.Selected = isChecked);
            }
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
            System.Uri resourceLocater = new System.Uri("/IQToolkitCodeGen;component/usercontrols/mapping.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\UserControls\Mapping.xaml"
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
            this.TableDataGrid = ((System.Windows.Controls.DataGrid)(target));
            return;
            case 3:
            this.ColumnDataGrid = ((System.Windows.Controls.DataGrid)(target));
            return;
            case 5:
            this.AssociationDataGrid = ((System.Windows.Controls.DataGrid)(target));
            return;
            case 7:
            
            #line 107 "..\..\..\UserControls\Mapping.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.GenerateFiles_Click);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 2:
            
            #line 25 "..\..\..\UserControls\Mapping.xaml"
            ((System.Windows.Controls.CheckBox)(target)).Click += new System.Windows.RoutedEventHandler(this.TableGridCheckBox_Click);
            
            #line default
            #line hidden
            break;
            case 4:
            
            #line 68 "..\..\..\UserControls\Mapping.xaml"
            ((System.Windows.Controls.CheckBox)(target)).Click += new System.Windows.RoutedEventHandler(this.ColumnGridCheckBox_Click);
            
            #line default
            #line hidden
            break;
            case 6:
            
            #line 111 "..\..\..\UserControls\Mapping.xaml"
            ((System.Windows.Controls.CheckBox)(target)).Click += new System.Windows.RoutedEventHandler(this.AssociationGridCheckBox_Click);
            
            #line default
            #line hidden
            break;
            }
        }
    }
}

#pragma warning restore 1591
