/*
 * Lets the user pick field maps, master traits or trait templates with a radio button, then tick
 * entries from one checked list filled from the database. Changing the radio choice relabels the
 * list and reloads it through the matching loader. Each loader clears the list and acts only while
 * its own button is checked. ActivateScreen and DeActivateScreen change controls through Invoke,
 * so the changes run on the control's UI thread. The three GetChecked methods read the same list,
 * so the result depends on the radio choice at call time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Database;

namespace DataLink.Pages
{
    public partial class ExportStepOne : UserControl
    {
        public bool isActive;
        public int[] MapIDs;
        public int[] TraitIDs;
        public int[] TemplateIds;
        
        private DBManager dbManager = new DBManager();

        public ExportStepOne()
        {
            InitializeComponent();
            isActive = false;
            checkedListBox_exportOne.CheckOnClick = true;
        }

        public void ActivateScreen(DBManager dbmanager)
        {
            isActive = true;
            dbManager = dbmanager;
            // Setting Field Maps raises CheckedChanged only if the button was not already checked.
            // The explicit LoadFieldMaps call below fills the list either way. Because every load
            // clears the list first, loading twice leaves no duplicates.
            this.Invoke((MethodInvoker)delegate()
            {
                this.Visible = true;
                checkBox_ExportAll.Checked = false;
                radioButton_fieldMaps.Checked = true;
            });
            this.Invoke((MethodInvoker)LoadFieldMaps);
        }
        public void DeActivateScreen()
        {
            isActive = false;
            this.Invoke((MethodInvoker)delegate()
            {
                this.Visible = false;
            });
        }

        private void LoadFieldMaps()
        {
            if (radioButton_fieldMaps.Checked)
            {
                // The "Include previously exported data" box is shown only for field maps; the
                // other two loaders hide it.
                checkBox_ExportAll.Visible = true;
                checkedListBox_exportOne.Items.Clear();
                string[] fieldMaps = dbManager.GetFieldMaps();
                if (fieldMaps != null && fieldMaps.Length > 0)
                {
                    foreach (string map in fieldMaps)
                    {
                        checkedListBox_exportOne.Items.Add(map);
                    }
                }
            }
        }

        private void LoadMasterTraitsList()
        {
            if (radioButton_masterTraitList.Checked)
            {
                checkBox_ExportAll.Visible = false;
                checkedListBox_exportOne.Items.Clear();
                string[] traits = dbManager.GetMasterTraitList();
                if (traits != null && traits.Length > 0)
                {
                    foreach (string trait in traits)
                    {
                        checkedListBox_exportOne.Items.Add(trait);
                    }
                }
            }
        }

        private void LoadTemplates()
        {
            if (radioButton_TraitTemplates.Checked)
            {
                checkBox_ExportAll.Visible = false;
                checkedListBox_exportOne.Items.Clear();
                string[] templates = dbManager.GetTraitTemplates();
                if (templates != null && templates.Length > 0)
                {
                    foreach (string template in templates)
                    {
                        checkedListBox_exportOne.Items.Add(template);
                    }
                }
            }
        }

        private void button_selectAll_Click(object sender, EventArgs e)
        {
            for (int Loop = 0; Loop < checkedListBox_exportOne.Items.Count; ++Loop)
                checkedListBox_exportOne.SetItemChecked(Loop, true);
        }

        private void button_deSelectAll_Click(object sender, EventArgs e)
        {
            for (int Loop = 0; Loop < checkedListBox_exportOne.Items.Count; ++Loop)
                checkedListBox_exportOne.SetItemChecked(Loop, false);
        }

        private void radioButton_fieldMaps_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button being cleared and for the one being set,
            // and this test lets only the newly set button reload. Example: moving from Field Maps
            // to Traits fires two handlers, but only the Traits handler reloads.
            if (radioButton_fieldMaps.Checked)
            {
                label_listboxHeader.Text = "Field Maps";
                LoadFieldMaps();
            }
        }
        private void radioButton_masterTraitList_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_masterTraitList.Checked)
            {
                label_listboxHeader.Text = "Traits";
                LoadMasterTraitsList();
            }
        }
        private void radioButton_TraitTemplates_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_TraitTemplates.Checked)
            {
                label_listboxHeader.Text = "Trait Templates";
                LoadTemplates();
            }
        }

        public List<string> GetCheckedMaps()
        {
            List<string> matches = new List<string>();

            // Items come back in list order. The string cast holds because the loaders add only
            // strings.
            foreach (string item in checkedListBox_exportOne.CheckedItems)
                matches.Add(item);

            return matches;
        }
        public List<string> GetCheckedTraits()
        {
            List<string> matches = new List<string>();

            foreach (string item in checkedListBox_exportOne.CheckedItems)
                matches.Add(item);

            return matches;
        }
        public List<string> GetCheckedTemplates()
        {
            List<string> matches = new List<string>();

            foreach (string item in checkedListBox_exportOne.CheckedItems)
                matches.Add(item);

            return matches;
        }
    }
}
