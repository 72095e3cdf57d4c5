using System.Drawing;
using System.Windows.Forms;

namespace TelreRo.Common.Forms
{
    /// <summary>
    /// Represents a search box that allows users to input search queries (text). 
    /// This search box can be used as a standalone control outside of a table/list.
    /// </summary>
    /// <doc-id>100007</doc-id>
    public class ToolStripTextSearchBox : ToolStripTextBox
    {
        private System.ComponentModel.IContainer components;
        private string searchBoxDefaultText;

        #region Events

        /// <summary>
        /// Represents a delegate event that occurs when the search is clicked.
        /// </summary>
        /// <doc-id>100007.1</doc-id>
        public event System.EventHandler SearchClicked;

        #endregion
        
        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        /// <doc-id>100007.2</doc-id>
        public ToolStripTextSearchBox()
        {
        }

        /// <summary>
        /// The text you would like to appear inside the search box control when it is not in focus.
        /// </summary>
        /// <doc-id>100007.3</doc-id>
        public string DefaultText
        {
            get
            {
                // A null or empty stored value yields " Search", with a leading space, so the
                // placeholder is never blank.
                if (string.IsNullOrEmpty(this.searchBoxDefaultText))
                    return " Search";
                return this.searchBoxDefaultText;
            }
            set
            {
                // Writing Text here makes a newly set placeholder visible immediately.
                this.searchBoxDefaultText = value;
                this.Text = value;
            }
        }

        /// <summary>
        /// Shows default text in the box (through " updateSearchBox") if there is nothing in the box and if it is not in focus.
        /// </summary>
        /// <doc-id>100007.4</doc-id>
        protected override void OnLeave(System.EventArgs e)
        {
            // Runs before base.OnLeave, so Leave subscribers see the restored placeholder. It
            // applies only to an empty box.
            updateSearchBox(Color.DarkGray, DefaultText, string.Empty);
            base.OnLeave(e);
        }

        /// <summary>
        /// Clears the box (through " updateSearchBox") when the box is in focus and contains default text.
        /// </summary>
        /// <doc-id>100007.5</doc-id>
        protected override void OnEnter(System.EventArgs e)
        {
            // Clears only text exactly matching DefaultText. A typed value equal to the
            // placeholder is cleared too.
            updateSearchBox(Color.Black, string.Empty, DefaultText);
            base.OnEnter(e);
        }

        /// <summary>
        /// Determines whether the Enter key was pressed (Keys.Enter).
        /// If it is indeed Enter, it will attempt to invoke the SearchClicked delegate.
        /// </summary>
        /// <doc-id>100007.6</doc-id>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Handlers get the query as sender and null EventArgs, so they read the text from
            // sender.
            if ((e.KeyCode == Keys.Enter) && (this.SearchClicked != null))
                this.SearchClicked(this.Text, null);
            base.OnKeyUp(e);
        }

        /// <summary>
        /// If the text in the box is equal to the text of "compareText", it changes the forecolor to "foreColor" ("Black" for the foreground is set).
        /// After determining if the text is equal, the text is replaced with what is in the parameter of "searchText" (Default Text for when the focus is lost, String.Empty for when the box is in focus).
        /// </summary>
        /// <doc-id>100007.7</doc-id>
        private void updateSearchBox(Color foreColor, string searchText, string compareText)
        {
            // The colour and the text change together, only on an exact match.
            if (this.Text == compareText)
            {
                this.ForeColor = foreColor;
                this.Text = searchText;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not on the finalizer path, and
            // only if it was created.
            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent() => this.components = new System.ComponentModel.Container();
    }
}
