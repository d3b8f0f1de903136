/*
 * Shows a wait page with a marquee progress bar and runs a template, trait or map export through
 * the database manager. Each export method calls the manager synchronously and raises
 * ExportFinished when that call returns without throwing. It shows a message box when the call
 * throws or, for templates, returns a nonzero code. ActivateScreen should run first so the methods
 * use the manager passed to it.
 */
using System;
using System.Windows.Forms;
using Database;

namespace DataLink.Pages
{
    public partial class Exporting : UserControl
    {
        public bool isActive;
        
        public event EventHandler ExportFinished;
        public DBManager dbManager = new DBManager();

        public Exporting()
        {
            InitializeComponent();
            isActive = false;
        }

        public void ActivateScreen(DBManager dbmanager)
        {
            dbManager = dbmanager;
            this.Visible = true;
            isActive = true;
            // The label and progress bar are reset on every activation, so text from an earlier
            // run does not carry over.
            label_instructions.Text = "Exporting data now. Please Wait...";
            progressBar_export.Visible = true;
        }

        public void DeActivateScreen()
        {
            this.Visible = false;
            isActive = false;
        }

        public void ExportTemplates(string path, string[] Templates2Export, Database.ExpFileType format)
        {
            Int32 RetCode = 0;
            string StrMsg = string.Empty;
		    try
            {
			    RetCode = dbManager.ExportTemplates(Templates2Export, path, format);
                // Subscribers run synchronously here, before any error box. If no handler is
                // attached, the event is skipped.
                if (ExportFinished != null)
                {
                    ExportFinished(this, new System.EventArgs());
                }
                // A nonzero code is reported only after ExportFinished has already been raised.
                if (RetCode != 0)
                {
                    StrMsg = "ExportTemplates failed with error code " + RetCode;
                    System.Windows.Forms.MessageBox.Show(StrMsg, "Export Failed!");
                }
            }
            catch (Exception ex)
            {
                // An exception from the manager skips ExportFinished, and its message is shown
                // instead.
                StrMsg = "ExportTemplates failed!\n\n" + ex.Message;
                System.Windows.Forms.MessageBox.Show(StrMsg, "Export Failed!");
            }
        }

        public void ExportTraits(string path, string[] Traits2Export, Database.ExpFileType format)
        {
            Int32 RetCode = 0;
            string StrMsg = string.Empty;
            try
            {
                dbManager.ExportTraits(Traits2Export, path, format);
                if (ExportFinished != null)
                {
                    ExportFinished(this, new System.EventArgs());
                }
                if (RetCode != 0)
                {
                    StrMsg = "ExportTraits failed with error code " + RetCode;
                    System.Windows.Forms.MessageBox.Show(StrMsg, "Export Failed!");
                }
            }
            catch (Exception ex)
            {
                StrMsg = "ExportTraits failed!\n\n" + ex.Message;
                System.Windows.Forms.MessageBox.Show(StrMsg, "Export Failed!");
            }
        }

        public void ExportMaps(string[] MapsToExport, bool[] IsFourRow, bool ExportAll, string path, string[] IDsToExport, int[] IDsPerMap, Database.ExpFileType format)
        {
            Int32 RetCode = 0;
            string StrMsg = string.Empty;
            try
            {
                    // Arguments are passed in the manager's order, which differs from this
                    // method's parameter order: maps, IDs, IDs per map, four-row flags, export-all
                    // flag, format, path.
                    dbManager.ExportMultipleMaps(MapsToExport, IDsToExport, IDsPerMap, IsFourRow, ExportAll, format, path);
                    if (ExportFinished != null)
                    {
                        ExportFinished(this, new System.EventArgs());
                    }
                    if (RetCode != 0)
                    {
                        StrMsg = "ExportMultipleMaps failed with error code " + RetCode;
                        System.Windows.Forms.MessageBox.Show(StrMsg, "Export Failed!");
                    }
                }
            catch (Exception ex)
            {
                StrMsg = "ExportMultipleMaps failed!\n\n" + ex.Message;
                System.Windows.Forms.MessageBox.Show(StrMsg, "Export Failed!");
            }
        }
    }
}
