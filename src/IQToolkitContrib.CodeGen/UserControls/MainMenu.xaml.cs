/*
 * Menu control for starting, opening and saving code-generation settings, which live in the main
 * window's "CodeGenSettings" resource, and for keeping a recent-files list. Opening a file loads
 * the settings, updates their table associations, publishes them to the resource and then saves
 * them straight back, which also records the file as recent. Saving writes the settings, merges
 * the file into an XML list stored beside the entry assembly, keeps the ten newest entries and
 * rebuilds the Recent Files submenu. currentFileName decides whether Save writes directly or falls
 * back to Save As.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using IQToolkitContrib.CodeGen.Core;
using IQToolkitContrib.CodeGen.Core.Mapping;
using Microsoft.Win32;

namespace IQToolkitContrib.CodeGen.UserControls {

    public partial class MainMenu : UserControl {

        /// <summary>
        /// Null or empty means the settings have no file yet, so Save goes through Save As; New
        /// clears it, and OpenFile and SaveFileName set it.
        /// </summary>
        private string currentFileName = string.Empty;
        private string mostRecentlyUsedFilePath;

        public MainMenu() {
            InitializeComponent();

            // One list file sits next to the running executable and is shared by every settings
            // file opened from it.
            mostRecentlyUsedFilePath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "MostRecentlyUsed.xml");

            // Passing null makes RefreshRecentFiles read the list from disk.
            RefreshRecentFiles(null);
        }

        #region Helpers
        private string PathShortener(string path, int length) {
            return path;
        }
        #endregion

        #region Event Handlers
        private void ExitMenuItem_Click(object sender, RoutedEventArgs e) {
            Application.Current.Shutdown();
        }

        private void NewMenuItem_Click(object sender, RoutedEventArgs e) {
            // Replacing the resource swaps the settings object wholesale; clearing the name makes
            // the next Save ask for a path.
            Application.Current.MainWindow.Resources["CodeGenSettings"] = CodeGenSettings.New();
            this.currentFileName = null;
        }

        private void OpenMenuItem_Click(object sender, RoutedEventArgs e) {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = ".iqcg";
            dlg.Filter = "IQToolkit CodeGen File (.iqcg)|*.iqcg";
            bool? result = dlg.ShowDialog();

            if (result == true) {
                OpenFile(dlg.FileName);
            }
        }

        private void SaveMenuItem_Click(object sender, RoutedEventArgs e) {
            if (string.IsNullOrEmpty(this.currentFileName)) {
                this.SaveAsMenuItem_Click(sender, e);
            } else {
                this.SaveFileName(this.currentFileName);
            }
        }

        private void SaveAsMenuItem_Click(object sender, RoutedEventArgs e) {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = ".iqcg";
            dlg.Filter = "IQToolkit CodeGen File (.iqcg)|*.iqcg";

            bool? result = dlg.ShowDialog();
            if (result == true) {
                this.SaveFileName(dlg.FileName);
            }
        }

        private void SaveFileName(string fileName) {
            // The existing list is read before anything is written, so the new entry is merged
            // with the stored history.
            var list = this.GetMostRecentlyUsedList();

            CodeGenSettings.WriteToFile(fileName, App.Current.MainWindow.Resources["CodeGenSettings"] as CodeGenSettings);

            list.Add(new MostRecentlyUsed() { FileName = fileName, LastUsed = DateTime.Now });

            // Entries are grouped by lower-cased name, keeping the latest time, so "C:\A.iqcg" at
            // 9:00 and "c:\a.iqcg" at 10:00 become one entry "c:\a.iqcg" at 10:00; the stored name
            // is the lower-cased key.
            list = list.GroupBy(d => d.FileName.ToLower()).Select(g => new MostRecentlyUsed() { FileName = g.Key, LastUsed = g.Max(item => item.LastUsed) }).OrderByDescending(m => m.LastUsed).Take(10).ToList();

            File.WriteAllText(this.mostRecentlyUsedFilePath, XmlSerializerHelper.ToXml(list), UnicodeEncoding.Unicode);

            this.RefreshRecentFiles(list);

            this.currentFileName = fileName;
        }

        private void RefreshRecentFiles(List<MostRecentlyUsed> list) {
            if (list == null) {
                list = GetMostRecentlyUsedList();
            }

            // On an empty list the submenu is only disabled; its old items are not cleared.
            if (list.Count == 0) {
                this.RecentFiles.IsEnabled = false;
            } else {
                this.RecentFiles.IsEnabled = true;

                this.RecentFiles.Items.Clear();

                for (int i = 0, n = list.Count; i < n; i++) {
                    // Tag holds the full path for the click handler, while Header passes through
                    // PathShortener.
                    var item = new MenuItem() { Header = PathShortener(list[i].FileName, 50), Tag = list[i].FileName };
                    item.Click += MostRecentlyUsedFileMenuItem_Click;
                    this.RecentFiles.Items.Add(item);
                }
            }
        }

        private void MostRecentlyUsedFileMenuItem_Click(object sender, RoutedEventArgs e) {
            var item = sender as MenuItem;
            if (item != null) {
                this.OpenFile(item.Tag.ToString());
            }
        }

        #endregion

        #region Methods

        public void OpenFile(string fileName) {
            CodeGenSettings codeGenSettings = CodeGenSettings.LoadFromFile(fileName);

            // Associations are updated before the settings are published to the window resource.
            TableHelper.UpdateAssociations(codeGenSettings.Tables);

            Application.Current.MainWindow.Resources["CodeGenSettings"] = codeGenSettings;

            // Set before the write-back, so that if it throws, Save still targets the opened file.
            this.currentFileName = fileName;

            // Writes the loaded settings back to the same file and moves it to the top of the
            // recent list.
            SaveFileName(fileName);
        }

        private List<MostRecentlyUsed> GetMostRecentlyUsedList() {
            if (File.Exists(this.mostRecentlyUsedFilePath)) {
                // Sorted newest first so the menu order matches the most recent use.
                return XmlSerializerHelper.DeserializeFile<List<MostRecentlyUsed>>(this.mostRecentlyUsedFilePath).OrderByDescending(d => d.LastUsed).ToList();
            }

            return new List<MostRecentlyUsed>();
        }
        #endregion

        public class MostRecentlyUsed {
            public string FileName { get; set; }
            public DateTime LastUsed { get; set; }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            // Get the command file name that was passed at StartUp
            string fileName = ((App)Application.Current).CurrentFile;

            // Load up the file, if there is one
            if (!string.IsNullOrEmpty(fileName)) {
                // A start-up file takes the same path as opening one from the menu.
                this.OpenFile(fileName);
            }
        }
    }
}
