using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace TelreRo.Common.Forms
{
    public partial class AboutForm : TwoPanelFormBase
    {
        public AboutForm(string edition)
        {
            InitializeComponent();

			this.textBoxDescription.Text = AssemblyTitle + " - " + edition;
			this.textBoxDescription.Text += System.Environment.NewLine;
			this.textBoxDescription.Text += System.Environment.NewLine;
			this.textBoxDescription.Text += "Version: " + AssemblyVersion;
			this.textBoxDescription.Text += System.Environment.NewLine;
			this.textBoxDescription.Text += "License Key: " + LicenseManager.CurrentLicense.KeyValue;

			this.textBoxDescription.Text += System.Environment.NewLine;
			this.textBoxDescription.Text += System.Environment.NewLine;
            this.textBoxDescription.Text += "Warning: This computer program is protected by copyright law. Unauthorized reproduction or distribution of this program, or any part of it, may result in severe civil and criminal penalties, and will be prosecuted to the maximum extent possible under the law.";
			this.textBoxDescription.Text += System.Environment.NewLine;
			this.textBoxDescription.Text += System.Environment.NewLine;
			this.textBoxDescription.Text += AssemblyCopyright;
			this.textBoxDescription.Text += " - ";
            this.textBoxDescription.Text += AssemblyCompany;

            // The form gets key events before the focused child control does, so the shortcuts
            // below work whatever has focus.
            KeyPreview = true;
            // Alt+F10 and Alt+T only raise events, and do nothing if no handler is attached.
            // Handlers get a null sender and null args.
            this.KeyDown += (sender, args) =>
            {
                if (args.Alt && args.KeyCode == Keys.F10)
                {
                    if (ValidationReportRequested != null)
                        ValidationReportRequested(null, null);
                }

                if (args.Alt && args.KeyCode == Keys.T)
                {
                    if (IntegrationTestRunnerRequested != null)
                        IntegrationTestRunnerRequested(null, null);
                }
            };


            // Stores the same edition string that is shown in the title line.
            Diagnostics.ApplicationEdition = edition;
		}

		#region Assembly Attribute Accessors
		
		/// <summary>
		/// A non-empty title on the entry assembly wins. Otherwise the executing assembly's file
		/// name is used, so "Tool.exe" gives "Tool".
		/// </summary>
		public static string AssemblyTitle
		{
			get
			{
				// Get all Title attributes on this assembly
				object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				// If there is at least one Title attribute
				if (attributes.Length > 0)
				{
					// Select the first one
					AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
					// If it is not an empty string, return it
					if (!string.IsNullOrEmpty(titleAttribute.Title))
						return titleAttribute.Title;
				}
				// If there was no Title attribute, or if the Title attribute was the empty string, return the .exe name
				return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
			}
		}
        
        public static string AssemblyVersion
        {
			get
            {
				return Assembly.GetEntryAssembly().GetName().Version.ToString();
			}
		}

		public static string AssemblyConfiguration
		{
			get
			{
				// Get all Configuration attributes on this assembly
				object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyConfigurationAttribute), false);
				// If there aren't any Configuration attributes, return an empty string
				if (attributes.Length == 0)
				{
					return "";
				}
				// If there is a Configuration attribute, return its value (we'll only use one)
				return ((AssemblyConfigurationAttribute)attributes[0]).Configuration;
			}
		}

		public static string AssemblyDescription
		{
			get
			{
				// Get all Description attributes on this assembly
				object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
				// If there aren't any Description attributes, return an empty string
				if (attributes.Length == 0)
				{
					return "";
				}
				// If there is a Description attribute, return its value
				return ((AssemblyDescriptionAttribute)attributes[0]).Description;
			}
		}

		public static string AssemblyProduct
		{
			get
			{
				// Get all Product attributes on this assembly
				object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				// If there aren't any Product attributes, return an empty string
				if (attributes.Length == 0)
				{
					return "";
				}
				// If there is a Product attribute, return its value
				return ((AssemblyProductAttribute)attributes[0]).Product;
			}
		}

		public static string AssemblyCopyright
		{
			get
			{
				// Get all Copyright attributes on this assembly
				object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
				// If there aren't any Copyright attributes, return an empty string
				if (attributes.Length == 0)
				{
					return "";
				}
				// If there is a Copyright attribute, return its value
				return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
			}
		}

		public static string AssemblyCompany
		{
			get
			{
				// Get all Company attributes on this assembly
				object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
				// If there aren't any Company attributes, return an empty string
				if (attributes.Length == 0)
				{
					return "";
				}
				// If there is a Company attribute, return its value
				return ((AssemblyCompanyAttribute)attributes[0]).Company;
			}
		}
		#endregion

        /// <summary>
        /// Set this to a file path before the local data link can be clicked, since FileInfo throws
        /// on null. "C:\Data\app.db" opens "C:\Data".
        /// </summary>
        public string LocalDatabase { get; set; }

        public event EventHandler ExportClicked;

        public event EventHandler ValidationReportRequested;
        public event EventHandler IntegrationTestRunnerRequested;

        /// <summary>
        /// This is one-way, since nothing here hides the button again.
        /// </summary>
        public void ShowExportButton()
        {
            kryptonButtonExport.Visible = true;
        }
        /// <summary>
        /// Control.Visible reads false while the form is hidden, even after being set to true. The
        /// getter only reflects the set value once the form is shown.
        /// </summary>
        public bool ShowDatabaseLink
        {
            get
            {
                return kryptonLinkLabelLocalDataFolder.Visible;
            }
            set 
            { 
                kryptonLinkLabelLocalDataFolder.Visible = value;
            }
        }

        public bool ShowConfigFileLink
        {
            get
            {
                return kryptonLinkLabelConfigFileFolder.Visible;
            }
            set
            {
                kryptonLinkLabelConfigFileFolder.Visible = value;
            }
        }

        public bool ShowSystemInformationButton
        {
            get
            {
                return kryptonButtonSystemInformation.Visible;
            }
            set
            {
                kryptonButtonSystemInformation.Visible = value;
            }
        }

        private void kryptonLinkLabelLocalDataFolder_LinkClicked(object sender, EventArgs e)
        {
            FileInfo fi = new FileInfo(LocalDatabase);
            DefaultBrowser.Open(fi.DirectoryName);
        }

        private void kryptonLinkLabelConfigFileFolder_LinkClicked(object sender, EventArgs e)
        {
            string localAppData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);

            // Opens the folder that holds the user configuration file, not the file itself.
            DefaultBrowser.Open(Environment.UserConfigurationFile.DirectoryName);
        }

        private void kryptonLinkLabelWebsite_LinkClicked(object sender, EventArgs e)
        {
            DefaultBrowser.Open("https://www.software-vendor.example");
        }

        private void kryptonButtonSystemInformation_Click(object sender, EventArgs e)
        {
            using (var saveFileDialog = new SaveFileDialog())
            {
                // Make sure the last filename used doesn't affect the setting of the
                // default directory to be used in the dialog box.
                try
                {
                    saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
					// If looking up the Documents folder throws, the exception is swallowed and
					// the dialog keeps its default folder and name.
					saveFileDialog.FileName = "SysInfo_Client";
				}
				catch { }

                var extension = ".txt";
                saveFileDialog.DefaultExt = extension;
                saveFileDialog.AddExtension = true;
                // With ".txt" this gives "Text files (*.txt)|*.txt", and AddExtension turns
                // "SysInfo_Client" into "SysInfo_Client.txt".
                saveFileDialog.Filter = "Text files (*" + extension + ")|*" + extension;
                saveFileDialog.Title = "Save system information file to...";
                saveFileDialog.OverwritePrompt = true;
                DialogResult result;

                try
                {
                    // ShowDialog runs at most twice. A second AccessViolationException is not
                    // caught and goes to the caller.
                    result = saveFileDialog.ShowDialog();
                }
                catch (System.AccessViolationException)
                {
                    // There's known issue in .NET 7.0 of a crash with Windows 11 so try this workaround
                    // https://github.com/dotnet/winforms/issues/8065
                    saveFileDialog.AutoUpgradeEnabled = false;

                    result = saveFileDialog.ShowDialog();
                }

                // If the dialog is cancelled, no file is written.
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        // The finally block resets the cursor even if writing the file throws, and
                        // the exception still goes up to the caller.
                        Cursor.Current = Cursors.WaitCursor;
                        Diagnostics.CreateSystemInformationFile(saveFileDialog.FileName);
                    }
                    finally
                    {
						Cursor.Current = Cursors.Default;
					}
                }
			}
        }

        /// <summary>
        /// Handlers receive a null sender and null args.
        /// </summary>
        private void kryptonButtonExport_Click(object sender, EventArgs e)
        {
            if (ExportClicked != null)
                ExportClicked(null, null);
        }
    }
}
