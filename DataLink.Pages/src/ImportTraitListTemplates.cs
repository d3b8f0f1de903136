using System.Windows.Forms;
using Database;
using System.Diagnostics.CodeAnalysis;

namespace DataLink.Pages
{
    /// <summary>
    /// This class is used to import traits and templates.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class ImportTraitListTemplates : UserControl
    {
        /// <summary>
        /// An instance of the data base manager.
        /// </summary>
        private DBManager dbManager = new DBManager();

        /// <summary>
        /// Flag to indicate whether this screen is active.
        /// </summary>
        public bool isActive;

        /// <summary>
        /// True when importing the master trait list, false for templates. ActivateScreen reads it
        /// to pick the warning, so it must be set first.
        /// </summary>
        public bool isList;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ImportTraitListTemplates()
        {
            this.InitializeComponent();
            this.isActive = false;
            this.isList = true;
        }

        /// <summary>
        /// Activates the screen based on the path and style parameters.
        /// </summary>
        /// <param name="Path">The file path.</param>
        /// <param name="isOnDesktop">Flag to indicate whether the file is on the desktop.</param>
        /// <param name="dbmanager">An instance of the database manager.</param>
        /// <param name="nextButton">The next button control.</param>
        public void ActivateScreen(string Path, bool isOnDesktop, DBManager dbmanager, Button nextButton)
        {
            // Reset on each activation, so deleting the files has to be chosen again.
            this.checkBox_deleteFiles.Checked = false;
            this.label_Warning.Visible = true;
            this.Visible = true;
            this.isActive = true;
            // Replaces the instance from the field initializer; the counts below come from the
            // caller's manager.
            this.dbManager = dbmanager;

            // set the instructions
            string strInstructions = string.Empty;

            // get the number of existing traits and templates.
            int manyTraits = this.dbManager.GetNumberOfExistingTraits();
            // A negative count signals a database error, and either one being negative disables
            // Next.
            int manyTemplates = this.dbManager.GetNumberOfExistingTemplates();

            // if the numbers are valid
            if (manyTraits > -1 && manyTemplates > -1)
            {
                // if this is a list
                if (this.isList)
                {
                    // A trait list import deletes both traits and templates, so any existing trait
                    // or template triggers the warning.
                    if (manyTraits > 0 || manyTemplates > 0)
                    {
                        strInstructions += "There are currently {0} traits and {1} templates in BRADALIN. ";
                        strInstructions += " Importing new traits will cause all existing traits and templates to be deleted!";
                    }
                    else
                    {
                        strInstructions += "Press Next to import traits.";
                        this.label_Warning.Visible = false;
                    }
                    // The placeholders take the trait and template counts. For example, 12 and 3
                    // gives "There are currently 12 traits and 3 templates in BRADALIN." The no-warning
                    // text has no placeholders and passes through unchanged.
                    this.label_instructions.Text = string.Format(strInstructions, manyTraits, manyTemplates);
                }
                // if this is a list of templates
                else
                {
                    // A template import only affects templates, so existing traits alone do not
                    // warn.
                    if (manyTemplates > 0)
                    {
                        strInstructions += "There are currently {0} templates in BRADALIN. ";
                        strInstructions += " Importing new templates will cause all existing templates to be deleted!";
                    }
                    else
                    {
                        strInstructions += "Press Next to import traits.";
                        this.label_Warning.Visible = false;
                    }
                    this.label_instructions.Text = string.Format(strInstructions, manyTemplates);
                }
            }
            // if the numbers are reporting an error.
            else
            {
                this.label_instructions.Text = "There was an error accessing the database.";
                // This method never re-enables Next, so that is left to the caller.
                nextButton.Enabled = false;
                this.label_Warning.Visible = false;
            }
        }

        /// <summary>
        /// Deactivates the screen.
        /// </summary>
        public void DeActivateScreen()
        {
            this.Visible = false;
            this.isActive = false;
        }
	}
}
