/*
 * Lists the field map names returned by DBManager.GetFieldMaps in a checked list box so the user
 * can pick maps to delete from the current database. ActivateScreen takes the DB manager to use,
 * shows the page with the deletion progress bar and status label hidden, and reloads the list.
 * GetCheckedMaps hands the picked names to outside code, which can lock and unlock the selection
 * with DisableControls and EnableControls. Control changes go through Invoke so these members can
 * be called from a non-UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using Database;
using DataLink.Controls;

namespace DataLink.Pages
{
    public class DeleteMapsUtilityPage : System.Windows.Forms.UserControl
    {
        private IContainer components;
        private TopBanner topBanner_DeleteMapsPage;
        public int[] MapIDs;
        public bool isActive;
        private Label label_MapsHeader;
        private Button button_SelectAll;
        private Button button_DeselectAll;
        private DBManager dbManager = new DBManager();
        public ProgressBar progressBar_Deleting;
        public Label label_Status;
        private CheckedListBox checkedListBox_Maps;
        

        public DeleteMapsUtilityPage()
        {

            InitializeComponent();
            isActive = false;
            // With CheckOnClick a single click toggles an item's check box instead of first only
            // selecting it.
            checkedListBox_Maps.CheckOnClick = true;
        }

        public void ActivateScreen(DBManager dbmanager)
        {
            
            isActive = true;
            // Stored before LoadFieldMaps runs, because that method queries this manager.
            dbManager = dbmanager;
            // Invoke runs the delegate on the UI thread and waits for it to finish; it needs the
            // control's window handle to exist already.
            Invoke(new MethodInvoker(() => 
            {
                this.Visible = true;
                progressBar_Deleting.Visible = false;
                label_Status.Visible = false;
            }));

            LoadFieldMaps();
        }

        public void DeActivateScreen()
        {
            isActive = false;
            Invoke(new MethodInvoker(() =>
            {
                this.Visible = false;
                progressBar_Deleting.Visible = false;
                label_Status.Visible = false;
            }));
            
        }

        private void LoadFieldMaps()
        {
            // Cleared first so repeated activations do not duplicate entries; a null or empty
            // result from the query leaves the list empty.
            Invoke(new MethodInvoker(() =>
            {
                checkedListBox_Maps.Items.Clear();
            }));


            // The query runs on the calling thread, outside Invoke, so only the list updates are
            // marshalled to the UI thread.
            string[] mapNames = dbManager.GetFieldMaps();

            if (mapNames != null && mapNames.Length > 0)
            {
                Invoke(new MethodInvoker(() =>
                {
                    foreach (string map in mapNames){
                        checkedListBox_Maps.Items.Add(map);
                    }

                }));
            }
        }

        private void button_SelectAll_Click(object sender, EventArgs e)
        {
            Invoke(new MethodInvoker(() =>
            {
                for (int i = 0; i < checkedListBox_Maps.Items.Count; i++)
                {
                    checkedListBox_Maps.SetItemChecked(i, true);
                }
            }));
        }

        private void button_DeselectAll_Click(object sender, EventArgs e)
        {
            Invoke(new MethodInvoker(() =>
            {
                for (int i = 0; i < checkedListBox_Maps.Items.Count; i++)
                {
                    checkedListBox_Maps.SetItemChecked(i, false);
                }
            }));
        }

        /// <summary>
        /// Returns the checked names in list order, or an empty list when none are checked. Unlike
        /// the other members it reads the list box without Invoke, so call it on the UI thread; the
        /// cast to string holds because LoadFieldMaps adds only strings.
        /// </summary>
        public List<string> GetCheckedMaps()
        {
            List<string> list = new List<string>();

            if (checkedListBox_Maps.CheckedItems.Count > 0)
            {
                foreach(string name in checkedListBox_Maps.CheckedItems)
                {
                    list.Add(name);
                }
            }

            return list;
        }

        public void EnableControls()
        {
            Invoke(new MethodInvoker(() =>
            {
                checkedListBox_Maps.Enabled = true;
                button_DeselectAll.Enabled = true;
                button_SelectAll.Enabled = true;
            }));
        }

        /// <summary>
        /// Disables the list and both buttons so the checked set cannot change until EnableControls
        /// is called.
        /// </summary>
        public void DisableControls()
        {
            Invoke(new MethodInvoker(() =>
            {
                checkedListBox_Maps.Enabled = false;
                button_DeselectAll.Enabled = false;
                button_SelectAll.Enabled = false;
            }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.topBanner_DeleteMapsPage = new DataLink.Controls.TopBanner();
            this.label_MapsHeader = new System.Windows.Forms.Label();
            this.checkedListBox_Maps = new System.Windows.Forms.CheckedListBox();
            this.button_SelectAll = new System.Windows.Forms.Button();
            this.button_DeselectAll = new System.Windows.Forms.Button();
            this.progressBar_Deleting = new System.Windows.Forms.ProgressBar();
            this.label_Status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // topBanner_DeleteMapsPage
            // 
            this.topBanner_DeleteMapsPage.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner_DeleteMapsPage.Location = new System.Drawing.Point(0, 0);
            this.topBanner_DeleteMapsPage.Name = "topBanner_DeleteMapsPage";
            this.topBanner_DeleteMapsPage.Size = new System.Drawing.Size(512, 64);
            this.topBanner_DeleteMapsPage.Subtitle = "Select maps to delete from current database";
            this.topBanner_DeleteMapsPage.TabIndex = 0;
            this.topBanner_DeleteMapsPage.Title = "Delete Maps";
            // 
            // label_MapsHeader
            // 
            this.label_MapsHeader.AutoSize = true;
            this.label_MapsHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MapsHeader.Location = new System.Drawing.Point(171, 76);
            this.label_MapsHeader.Name = "label_MapsHeader";
            this.label_MapsHeader.Size = new System.Drawing.Size(50, 16);
            this.label_MapsHeader.TabIndex = 3;
            this.label_MapsHeader.Text = "Maps:";
            // 
            // checkedListBox_Maps
            // 
            this.checkedListBox_Maps.FormattingEnabled = true;
            this.checkedListBox_Maps.Location = new System.Drawing.Point(174, 98);
            this.checkedListBox_Maps.Name = "checkedListBox_Maps";
            this.checkedListBox_Maps.Size = new System.Drawing.Size(159, 154);
            this.checkedListBox_Maps.TabIndex = 5;
            // 
            // button_SelectAll
            // 
            this.button_SelectAll.Location = new System.Drawing.Point(174, 258);
            this.button_SelectAll.Name = "button_SelectAll";
            this.button_SelectAll.Size = new System.Drawing.Size(75, 23);
            this.button_SelectAll.TabIndex = 6;
            this.button_SelectAll.Text = "&Select All";
            this.button_SelectAll.UseVisualStyleBackColor = true;
            this.button_SelectAll.Click += new System.EventHandler(this.button_SelectAll_Click);
            // 
            // button_DeselectAll
            // 
            this.button_DeselectAll.Location = new System.Drawing.Point(258, 258);
            this.button_DeselectAll.Name = "button_DeselectAll";
            this.button_DeselectAll.Size = new System.Drawing.Size(75, 23);
            this.button_DeselectAll.TabIndex = 7;
            this.button_DeselectAll.Text = "DeSelect &All";
            this.button_DeselectAll.UseVisualStyleBackColor = true;
            this.button_DeselectAll.Click += new System.EventHandler(this.button_DeselectAll_Click);
            // 
            // progressBar_Deleting
            // 
            this.progressBar_Deleting.Location = new System.Drawing.Point(346, 297);
            this.progressBar_Deleting.Name = "progressBar_Deleting";
            this.progressBar_Deleting.Size = new System.Drawing.Size(159, 15);
            this.progressBar_Deleting.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar_Deleting.TabIndex = 8;
            // 
            // label_Status
            // 
            this.label_Status.AutoSize = true;
            this.label_Status.Location = new System.Drawing.Point(343, 281);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(90, 13);
            this.label_Status.TabIndex = 9;
            this.label_Status.Text = "Deleting Map(s)...";
            // 
            // DeleteMapsUtilityPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_Status);
            this.Controls.Add(this.progressBar_Deleting);
            this.Controls.Add(this.button_DeselectAll);
            this.Controls.Add(this.button_SelectAll);
            this.Controls.Add(this.checkedListBox_Maps);
            this.Controls.Add(this.label_MapsHeader);
            this.Controls.Add(this.topBanner_DeleteMapsPage);
            this.Name = "DeleteMapsUtilityPage";
            this.Size = new System.Drawing.Size(508, 315);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
