using System;
using System.Windows.Forms;
using Database;
using System.Diagnostics.CodeAnalysis;

namespace DataLink.Pages
{
/// <summary>
    /// This class is used to import a Nursery Map or Field Map.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class ImportMultiMaps : UserControl
    {
        /// <summary>
        /// Flag to indicate whether this screen is active.
        /// </summary>
        public bool isActive;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ImportMultiMaps()
        {
            this.InitializeComponent();
            this.isActive = false;
        }

        /// <summary>
        /// Activates this screen.
        /// </summary>
        /// <param name="mapFile">The path of the file to import.</param>
        public void ActivateScreen(string mapFile)
        {
            // get header names from the import file
            int rc = this.GetHeaderNames(mapFile);

            // if the above method did not return errors, then continue in the import
            if (rc == (int)RC.SUCCESS)
            {
                this.Visible = true;
                this.isActive = true;
                this.checkBox_deleteFiles.Checked = false;
            }
            else
            {
                // The screen stays hidden; the error text was already shown by GetHeaderNames.
                if (this.ImportMultiMapsScreenLoadFailure != null)
                {
                    this.ImportMultiMapsScreenLoadFailure(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Fills both drop-downs with the same headers in file order. Returns RC.SUCCESS or
        /// NURSERY_NOT_ENOUGH_HEADERS, and shows its own message box on failure, so the caller only
        /// raises the failure event.
        /// </summary>
        private int GetHeaderNames(string mapFile)
        {
            int rc = (int)RC.SUCCESS;
            string errMsg = "Unable to load import settings.";

            // clear out the drop down lists
            this.comboBox_simpleRange.Items.Clear();
            // Cleared first so that activating again with another file does not append to the
            // previous file's headers.
            this.comboBox_simpleRow.Items.Clear();
            
            // get the header names from the file
            string[] strNames = DBManager.GetHeaderNames(mapFile);

            // make sure there are at least two header names
            if (strNames.Length < 2)
            {
                rc = (int)RC.NURSERY_NOT_ENOUGH_HEADERS;
                errMsg += " There must be at least 2 columns of data in the map you are trying to import.";
            }

            // make sure there are no empty header names
            if (rc == (int)RC.SUCCESS)
            {
                foreach (string str in strNames)
                {
                    if (str != null && str.Length > 0)
                    {
                        this.comboBox_simpleRange.Items.Add(str);
                        this.comboBox_simpleRow.Items.Add(str);
                    }
                    else
                    {
                        rc = (int)RC.NURSERY_NOT_ENOUGH_HEADERS;
                        errMsg += " You are missing a header (ID) in the map you are trying to import.";
                        // Stops at the first blank header. The lists keep the headers added before
                        // it, but the screen is not shown on failure.
                        break;
                    }
                }
            }

            if (rc == (int)RC.SUCCESS)
            {
                // Set the drop down menus to point to Range and Row.
                this.comboBox_simpleRange.SelectedIndex = 0;
                // Defaults to range in the first column and row in the second. The two-header
                // check above guarantees that index 1 exists.
                this.comboBox_simpleRow.SelectedIndex = 1;
            }
            else
            {
                MessageBox.Show(errMsg, "DataLink for BRADALIN");
            }
            return rc;
        }

        /// <summary>
        /// Deactivates this screen.
        /// </summary>
        public void DeActivateScreen()
        {
            this.Visible = false;
            this.isActive = false;
        }

        /// <summary>
        /// The column used for simple range.
        /// </summary>
        public int RangeCol
        {
            get 
            {
                // SelectedIndex is zero-based, so this returns a one-based column number. For
                // example, picking the third header gives 3, and no selection (-1) gives 0.
                return this.comboBox_simpleRange.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// The column used for simple row.
        /// </summary>
        public int RowCol
        {
            get
            {
                return this.comboBox_simpleRow.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// Fires when the import multi maps screen fails to load.
        /// </summary>
        public event EventHandler ImportMultiMapsScreenLoadFailure = null;
    }
}
