using System.Windows.Forms;

namespace DataLink.Pages
{
    ///<summary>
    ///This is the second step in the import 2D Map process - asking for name and description of the map.
    ///</summary>
    public partial class Import2DMap : UserControl
    {
        public bool isActive;

        public Import2DMap()        
        {
            InitializeComponent();
        }

        //Makes the form visible.
        public void ActivateScreen()
        {
            this.Visible = true;
            // Each activation clears the delete option and the description. The map name keeps
            // whatever was entered before.
            this.isActive = true;

            this.checkBox_Delete.Checked = false;
            this.textBox_MapDesc.Text = string.Empty;
        }

        //Makes the form invisible.
        public void DeActivateScreen()
        {
            this.Visible = false;
            this.isActive = false;
        }

    }
}
