/*
 * Shows the plot identifiers of one map as a checked list that the user can tick and reorder
 * before export. ActivateScreen stores the database manager and logger, then calls RefreshScreen,
 * which rebuilds the list from the database. DeActivateScreen hides the page and clears its state.
 * GetCheckedIDs maps each checked row position to the number at the same index of IdentifierIDs,
 * so the caller must fill that list in the same order as the rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database;
using JS.Common.Logging;

namespace DataLink.Pages
{
    public partial class ExportMapStepThree : UserControl
    {
        /// <summary>
        /// Identifier strings from the database are compared against RANGE and ROW. RANGE_ROW is
        /// the single list entry that stands for both.
        /// </summary>
        public const string RANGE = "Range";
        public const string ROW = "Row";
        public const string RANGE_ROW = "Range/Row";
        public bool isActive;
        public List<int> IdentifierIDs;

        private DBManager dbManager = new DBManager();
        private ILogger _logger;

        public ExportMapStepThree()
        {
            InitializeComponent();
            isActive = false;
            checkedListBox_IDs.CheckOnClick = true;
        }

        /// <summary>
        /// The logger and manager are stored before RefreshScreen runs, because RefreshScreen reads
        /// both.
        /// </summary>
        public void ActivateScreen(DBManager dbmanager, string MapName, ILogger logger)
        {
            _logger = logger;
            this.Visible = true;
            isActive = true;
            dbManager = dbmanager;
            RefreshScreen(MapName);
        }

        public void RefreshScreen(string MapName)
        {
            label_MapName.Text = "Map Name";
            label_MapName.Text =  label_MapName.Text + ": " + MapName;
            // The list and the 4-row box are reset first, so a closed database or a load error
            // leaves an empty or partial list, never the previous map's rows.
            checkedListBox_IDs.Items.Clear();
            checkBox_4RowHarvest.Checked = false;
            if (dbManager.IsOpen)
            {
                string[] ids = null;
                int ndx;
                string LogMsg;
                try
                {
                    ids = dbManager.GetPlotIdentifiers(MapName);
                    if (ids != null && ids.Length > 0)
                    {
                        foreach (string id in ids)
                        {
                            // Range becomes one checked "Range/Row" entry, Row is dropped, and
                            // every other identifier is added unchecked. Example: Range, Row, Rep
                            // give the rows "Range/Row" (checked) and "Rep".
                            if (RANGE == id)
                            {
                                checkedListBox_IDs.Items.Add(RANGE_ROW);
                                ndx = checkedListBox_IDs.Items.IndexOf(RANGE_ROW);
                                checkedListBox_IDs.SetItemChecked(ndx, true);
                            }
                            else if (id != ROW)
                                checkedListBox_IDs.Items.Add(id);
                        }
                    }
                }
                catch (System.ArgumentException)
                {
                    // An ArgumentException during loading is logged and shown as duplicate
                    // identifiers. Rows added before the exception stay in the list.
                    LogMsg = "Map contains duplicate identifiers.";
                    _logger.Error(LogMsg);
                    System.Windows.Forms.MessageBox.Show("The map you selected to export, contains duplicate identifiers.\n" +
                        "This is a result of importing an already exported map.\n" +
                        "You will not be able to export this map with Datalink.\n Please use BRADALIN to export data."
                        , "Error with map", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
                _logger.Error(string.Format("{0} - Error: {1}", "ExportMapStepThree.RefreshScreen(string)", "NULL database handle"));      // Fallthru if database is not open
        }

        public void DeActivateScreen()
        {
            this.Visible = false;
            isActive = false;
            checkedListBox_IDs.Items.Clear();
            // Once the list has been cleared, GetCheckedIDs never indexes IdentifierIDs, because
            // its loop runs zero times.
            IdentifierIDs = null;
            checkBox_4RowHarvest.Checked = false;
        }

        private void button_Up_Click(object sender, EventArgs e)
        {
            string SaveItem;
            int ndx;
            // Swap the selected item with the item above it
            ndx = checkedListBox_IDs.SelectedIndex;
            if (ndx > 0)
            {
                // The move inserts a copy above the selected row and then removes the original,
                // which after the insert sits at ndx + 1. Example: A, B, C with C selected (ndx 2)
                // becomes A, C, B, C; the copy at 1 is selected, and removing index 3 leaves A, C,
                // B.
                SaveItem = checkedListBox_IDs.SelectedItem.ToString();
                checkedListBox_IDs.Items.Insert(ndx - 1, SaveItem);
                checkedListBox_IDs.SetSelected(ndx - 1, true);
                // An inserted row starts unchecked, so the mark is copied only when the original
                // was checked.
                if (checkedListBox_IDs.GetItemChecked(ndx + 1))
                    checkedListBox_IDs.SetItemChecked(ndx - 1, true);
                checkedListBox_IDs.Items.RemoveAt(ndx + 1);
            }
        }

        private void button_down_Click(object sender, EventArgs e)
        {
            string SaveItem;
            int ndx;
            // Swap the selected item with the item below it
            ndx = checkedListBox_IDs.SelectedIndex;
            // Index -1 (nothing selected) and the last row cannot move down.
            if (ndx >= 0 && ndx < checkedListBox_IDs.Items.Count - 1)
            {
                SaveItem = checkedListBox_IDs.SelectedItem.ToString();
                // The copy goes in after the next row while the original stays at ndx. Example: A,
                // B, C with A selected becomes A, B, A, C, and removing index 0 leaves B, A, C.
                checkedListBox_IDs.Items.Insert(ndx + 2, SaveItem);
                checkedListBox_IDs.SetSelected(ndx + 2, true);
                if (checkedListBox_IDs.GetItemChecked(ndx))
                    checkedListBox_IDs.SetItemChecked(ndx + 2, true);
                checkedListBox_IDs.Items.RemoveAt(ndx);
            }
        }

        public bool isAnyIDsChecked()
        {
            if (checkedListBox_IDs.CheckedItems.Count > 0)
                return true;
            else
                return false;
        }

        public List<int> GetCheckedIDs()
        {
            List<int> IDsToExport = new List<int>();
            // The row position, not the item text, picks the ID: a checked row at index i yields
            // IdentifierIDs[i].
            for (int Loop = 0; Loop < checkedListBox_IDs.Items.Count; ++Loop)
                if (checkedListBox_IDs.GetItemChecked(Loop))
                    IDsToExport.Add(IdentifierIDs[Loop]);
            return IDsToExport;
        }

        private void button_SelectAll_Click(object sender, EventArgs e)
        {
            for (int Loop = 0; Loop < checkedListBox_IDs.Items.Count; ++Loop)
                checkedListBox_IDs.SetItemChecked(Loop, true);
        }

        private void button_DeSelectAll_Click(object sender, EventArgs e)
        {
            for (int Loop = 0; Loop < checkedListBox_IDs.Items.Count; ++Loop)
                checkedListBox_IDs.SetItemChecked(Loop, false);
        }
    }
}
