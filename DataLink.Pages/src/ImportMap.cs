/*
 * Second import screen for a field map. Given a map file, it loads the file's column headers into
 * two drop-down lists, lets the user pick which column holds range and which holds row, and shows
 * the map definition that DBManager.GetMapInfo returns for that pick. ActivateScreen must run
 * first: it records the path, fills the lists through GetHeaderNames, attaches the list handlers,
 * calls UpdateFields, and only then sets the activation flag. After that, picking a list entry or
 * typing a numeric column on the Advanced tab calls UpdateFields again, which writes every
 * definition value back into both tabs. The name and description boxes on the two tabs mirror each
 * other through paired TextChanged handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DataLink;
using DataLink.Controls;

namespace DataLink.Pages
{
	/// <summary>
	/// Import Screen 2 that Collects information on how to import the Map file
	/// </summary>
	public class ImportMap : System.Windows.Forms.UserControl
	{
		//controls which screen is being displayed
		public bool isActive;
		//path of the map currently being imported
		public string m_MapPath;
		//Is the file a definition file - this will affect how the field map gets imported
		private bool m_bIsDefFile;
		/// <summary>
		/// Gates the column-box TextChanged handlers: while false, text written into the range or
		/// row column box does not call UpdateFields. It is set only at the end of ActivateScreen
		/// and cleared in DeActivateScreen.
		/// </summary>
		private bool m_bIsActivationSet;	//activation flag
		private System.Windows.Forms.TabControl tabControl_mapImport;
		private System.Windows.Forms.TabPage tabPage_Simple;
		private System.Windows.Forms.TabPage tabPage_Advanced;
		private System.Windows.Forms.ComboBox comboBox_simpleRow;
		private System.Windows.Forms.ComboBox comboBox_simpleRange;
		private System.Windows.Forms.TextBox textBox_simpleMapDescription;
		private System.Windows.Forms.TextBox textBox_simpleMapName;
		private System.Windows.Forms.Label label_simpleRange;
		private System.Windows.Forms.Label label_simpleRow;
		private System.Windows.Forms.Label label_simpleInstructions;
		private System.Windows.Forms.Label label_SimpleMapDescription;
		private System.Windows.Forms.Label label_SimpleMapName;
		private System.Windows.Forms.Label label_RowColumn;
		private System.Windows.Forms.Label label_advRangeColumn;
		private System.Windows.Forms.Label label_advStartingRow;
		private System.Windows.Forms.Label label_advRowIncrement;
		private System.Windows.Forms.Label label_advRowsWide;
		private System.Windows.Forms.Label label_advStartingRange;
		private System.Windows.Forms.Label label_advRangeIncrement;
		private System.Windows.Forms.Label label_advRangesDeep;
		private System.Windows.Forms.Label label_advMapDescription;
		private System.Windows.Forms.Label label_advMapName;
		/// <summary>
		/// Container for components - Note: required for Windows Forms Designer support.
		/// </summary>
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.CheckBox checkBox_deleteFiles;
		public System.Windows.Forms.TextBox textBox_advRowColumn;
		public System.Windows.Forms.TextBox textBox_advRowStarting;
		public System.Windows.Forms.TextBox textBox_advRangeColumn;
		public System.Windows.Forms.TextBox textBox_advRowIncrement;
		public System.Windows.Forms.TextBox textBox_advRowsWide;
		public System.Windows.Forms.TextBox textBox_advRangeStarting;
		public System.Windows.Forms.TextBox textBox_advRangeIncrement;
		public System.Windows.Forms.TextBox textBox_advRangesDeep;
		public System.Windows.Forms.TextBox textBox_advMapDescription;
		public System.Windows.Forms.TextBox textBox_advMapName;

		/// <summary>
		/// Keeps track of the map definition properties
		/// in a data structure
		/// </summary>
		public Database.DBManager.MapDefInfo defInfo;

		private DataLink.Controls.TopBanner topBanner1;

		/// <summary>
		/// Raised when the screen fails to load the map
		/// </summary>
		public event System.EventHandler ImportScreenLoadFailure;

        /// <summary>
        /// Constructor
        /// </summary>
        public ImportMap()
		{
			// InitializeComponent wires the TextChanged and Leave handlers of the text boxes, but
			// not the SelectedIndexChanged handlers of the two lists; ActivateScreen attaches
			// those.
			InitializeComponent();
			//mark this screen as inactive
			isActive=false;
		}
						
		/// <summary>
		/// Loads a map file into the screen; if its headers cannot be read, raises
		/// ImportScreenLoadFailure instead of loading the definition.
		/// </summary>
		public void ActivateScreen(string mapFile)
		{
			// Clearing name and description keeps values from an earlier map out of the GetMapInfo
			// call; each assignment is also copied to the partner box on the other tab by the
			// TextChanged handlers.
			textBox_advMapDescription.Text="";
			textBox_advMapName.Text="";
			textBox_simpleMapName.Text="";
			textBox_simpleMapDescription.Text="";
			checkBox_deleteFiles.Checked=false;
			int retVal=0;

            // Stored before GetHeaderNames and UpdateFields run, because UpdateFields passes
            // m_MapPath to GetMapInfo.
            m_MapPath = mapFile;

            //make this screen visible
            Visible = true;
            isActive = true;
			
			//clear boxes
			comboBox_simpleRange.Items.Clear();
			comboBox_simpleRow.Items.Clear();				
			
			//populate boxes with all of the headers in the imported map
			retVal=GetHeaderNames(mapFile);

			if (retVal==0)
			{                
				Visible=true;
				isActive=true;
				checkBox_deleteFiles.Checked=false;
			}
			else
			{
				//inform the form about a failure
				if (ImportScreenLoadFailure != null)
					ImportScreenLoadFailure(this, new EventArgs());				
			}
			// These are attached after GetHeaderNames has chosen the starting selections, so
			// setting SelectedIndex there does not run UpdateFields before the column boxes hold
			// numbers.
			// Any handlers from an earlier activation are taken off first, so each runs once.
			comboBox_simpleRange.SelectedIndexChanged-=new EventHandler(comboBox_simpleRange_SelectedIndexChanged);
			comboBox_simpleRow.SelectedIndexChanged-=new EventHandler(comboBox_simpleRow_SelectedIndexChanged);
			comboBox_simpleRange.SelectedIndexChanged+=new EventHandler(comboBox_simpleRange_SelectedIndexChanged); //add event
			comboBox_simpleRow.SelectedIndexChanged+=new EventHandler(comboBox_simpleRow_SelectedIndexChanged);  //add event
			//variables must be set first before this is run 
			if (retVal==0) {
				// On failure GetHeaderNames does not write "1" and "2" into the column boxes, so
				// UpdateFields is skipped rather than converting whatever text they hold.
				UpdateFields();
			}
			// Set last, so that the "1" and "2" written by GetHeaderNames did not trigger a reload
			// through the column TextChanged handlers; from here on, column edits reload the
			// definition.
			m_bIsActivationSet=true;
		}

		
		/// <summary>
		/// Sends the current name, description and both 1-based column numbers to GetMapInfo, keeps
		/// the returned MapDefInfo in defInfo, then copies every field into both tabs.
		/// Convert.ToInt32 here expects the column boxes to hold integers.
		/// </summary>
		private void UpdateFields()
		{
			//look up the definition for that file, and fill controls
			string map_name=textBox_advMapName.Text;
			string map_description=textBox_advMapDescription.Text;
			int rangeColNum=System.Convert.ToInt32(textBox_advRangeColumn.Text);
			int rowColNum=System.Convert.ToInt32(textBox_advRowColumn.Text);
			// If the returned RangeColumn or RowColumn differs from the text sent, writing it back
			// below changes that box's text, and its TextChanged handler calls UpdateFields once
			// more with the new number.
			defInfo = Database.DBManager.GetMapInfo(m_MapPath, map_name, map_description, rangeColNum, rowColNum);
						
			//set screens based off structure
			textBox_simpleMapName.Text=defInfo.MapName;
			textBox_advMapName.Text=defInfo.MapName;
			textBox_advRangeColumn.Text=defInfo.RangeColumn.ToString();
			textBox_advRowColumn.Text=defInfo.RowColumn.ToString();
			textBox_simpleMapDescription.Text=defInfo.MapDescription;
			textBox_advMapDescription.Text=defInfo.MapDescription;
			textBox_advRangesDeep.Text=defInfo.RangesDeep.ToString();
			textBox_advRowsWide.Text=defInfo.RowsWide.ToString();
			textBox_advRangeIncrement.Text=defInfo.RangeIncrement.ToString();
			textBox_advRowIncrement.Text=defInfo.RowIncrement.ToString();
			textBox_advRangeStarting.Text=defInfo.StartRange.ToString();
			textBox_advRowStarting.Text=defInfo.StartRow.ToString();

		}
		
						
		/// <summary>
		/// Get the header names for a map and put them into a combo box
		/// </summary>
		/// <param name="mapFile">the path to the map file</param>
		/// <returns>return code</returns>
        private int GetHeaderNames(string mapFile)
		{
			int retVal=0;
			string actionText="Unable to load import settings.";
			
			//clear boxes
			comboBox_simpleRange.Items.Clear();
			comboBox_simpleRow.Items.Clear();

            // Column order in this array sets the column numbers: list index i stands for column
            // i+1.
            string[] headerNames = Database.DBManager.GetHeaderNames(mapFile);

			// Two columns are the minimum because the defaults below put range in column 1 and row
			// in column 2.
			if (headerNames.Length<2)
			{
				retVal=Database.JS_ERR.INVALID_HEADER;
				actionText+=" There must be at least 2 columns of data in the map you are trying to import.";
			}
			if (retVal==0)
			{
                foreach (string headerName in headerNames)
				{
                    // The first null or empty header stops the loop; entries added before it stay
                    // in the lists, but the nonzero code means no selection is made.
                    if (headerName != null && headerName.Length > 0)
                    {
                        comboBox_simpleRange.Items.Add(headerName);
                        comboBox_simpleRow.Items.Add(headerName);
                    }
                    else
                    {
                        retVal = Database.JS_ERR.INVALID_HEADER;
                        actionText += " You are missing a header (ID) in the map you are trying to import.";
                        break;
                    }
				}
			}
			if (retVal==0)
			{
				// Example: headers {"Range","Row","Yield"} select "Range" (index 0) for range and
				// "Row" (index 1) for row, matching the column texts "1" and "2".
				comboBox_simpleRange.SelectedIndex=0;
				comboBox_simpleRow.SelectedIndex=1;
				textBox_advRangeColumn.Text="1";
				textBox_advRowColumn.Text="2";
			}
			else
			{
				// The message gathers the general text plus whichever reason was appended; the
				// nonzero code goes back to ActivateScreen, which raises the failure event.
				MessageBox.Show(actionText,"DataLink for BRADALIN");
			}
			// Returns 0 on success, or Database.JS_ERR.INVALID_HEADER.
			return(retVal);
		}
		//update column selections base on Row column selection
		private void comboBox_simpleRow_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Converts the zero-based list index to a one-based column number, e.g. index 2
			// becomes "3". Typing in the Advanced column boxes does not move the list selection;
			// only this direction is synced.
			int rtn=comboBox_simpleRow.SelectedIndex+1;
			textBox_advRowColumn.Text=rtn.ToString();
			UpdateFields();
		}
		//update column selections base on Range column selection
		private void comboBox_simpleRange_SelectedIndexChanged(object sender, EventArgs e)
		{
			int rtn=comboBox_simpleRange.SelectedIndex+1;
			textBox_advRangeColumn.Text=rtn.ToString();
			UpdateFields();
		}
			
		/// <summary>
		/// Hide this screen and mark it as inactive.
		/// </summary>		
		public void DeActivateScreen()
		{
			//make this screen invisible
			Visible=false;
			isActive=false;
			// Cleared so that the column text written during the next ActivateScreen does not
			// reload the definition before the new headers are in place.
			m_bIsActivationSet=false;
		}
		
		//keep map name and description boxes in sync
		private void textBox_advMapName_TextChanged(object sender, EventArgs e)
		{
			// The pair handlers do not loop forever: the second assignment writes text equal to
			// what the box already holds, so no further TextChanged is raised.
			textBox_simpleMapName.Text=textBox_advMapName.Text;
		}

		private void textBox_simpleMapName_TextChanged(object sender, EventArgs e)
		{
			textBox_advMapName.Text=textBox_simpleMapName.Text;
		}

		private void textBox_simpleMapDescription_TextChanged(object sender, EventArgs e)
		{
			textBox_advMapDescription.Text=textBox_simpleMapDescription.Text;		
		}

		private void textBox_advMapDescription_TextChanged(object sender, EventArgs e)
		{
			textBox_simpleMapDescription.Text=textBox_advMapDescription.Text;
		}

		//make sure we have an integer
		private void textBox_advRangeColumn_TextChanged(object sender, EventArgs e)
		{
			// An empty box is skipped, so deleting the digits while typing shows no message; the
			// parsed value is discarded and serves only as a test.
			if (textBox_advRangeColumn.Text!="")
			{
				bool result=true;
				try
				{
					int no=System.Convert.ToInt32(textBox_advRangeColumn.Text);
				} 
				catch
				{
					MessageBox.Show("Please enter a number.","DataLink for BRADALIN");
					result=false;
				}
				// Before activation, or after a failed parse, the definition is not reloaded.
				if ((result==true) && (m_bIsActivationSet==true))
				{
					UpdateFields();
				}
			}
		}

		//make sure we have an integer
		private void textBox_advRowColumn_TextChanged(object sender, EventArgs e)
		{
			if (textBox_advRowColumn.Text!="")
			{
				bool result=true;
				try
				{
					int no=System.Convert.ToInt32(textBox_advRowColumn.Text);
				} 
				catch
				{
					MessageBox.Show("Please enter a number.","DataLink for BRADALIN");
					result=false;
				}
				if ((result==true) && (m_bIsActivationSet==true))
				{
					UpdateFields();
				}
			}
		}
		
		//check that the range column was entered properly
		private void textBox_advRangeColumn_Leave(object sender, EventArgs e)
		{	
			// Runs when focus leaves the box. A value that does not parse brings up a message and
			// returns focus to the box.
			bool result=true;
			try
			{
				int no=System.Convert.ToInt32(textBox_advRangeColumn.Text);
			} 
			catch
			{
				MessageBox.Show("Please enter a number.","DataLink for BRADALIN");
				result=false;
				textBox_advRangeColumn.Focus();
			}
			if (result==true) //if number is good, check that number is valid
			{
				// Columns are counted from 1, since list index 0 maps to "1", so a typed "0" is
				// rejected and focus is returned.
				if (textBox_advRangeColumn.Text==""||textBox_advRangeColumn.Text==" "||textBox_advRangeColumn.Text=="0")
				{
					MessageBox.Show("The Range value you entered is invalid or 0. Please re-enter.","DataLink for BRADALIN");
					textBox_advRangeColumn.Focus();
				}
			}
		}
		
		//check that the row column was entered properly
		private void textBox_advRowColumn_Leave(object sender, EventArgs e)
		{
			// Same checks as the range column box, applied to the row column.
			bool result=true;
			try
			{
				int no=System.Convert.ToInt32(textBox_advRowColumn.Text);
			} 
			catch
			{
				MessageBox.Show("Please enter a number.","DataLink for BRADALIN");
				textBox_advRowColumn.Focus();
				result=false;
			}		
			if (result==true) //if no is good, check that no is valid
			{
				if (textBox_advRowColumn.Text==""||textBox_advRowColumn.Text==" "||textBox_advRowColumn.Text=="0")
				{
					MessageBox.Show("The Row value you entered is invalid or 0. Please re-enter.","DataLink for BRADALIN");
					textBox_advRowColumn.Focus();
				}
			}
		}
		
		//make sure integer is entered
		private void textBox_advRangesDeep_Leave(object sender, EventArgs e)
		{
			// Only checks that the text parses as an integer; any integer is accepted, and a
			// failure returns focus to the box. The five handlers that follow work the same way
			// for their own boxes.
			try
			{
				int no=System.Convert.ToInt32(textBox_advRangesDeep.Text);
			} 
			catch
			{
				MessageBox.Show("Please enter a number.","DataLink for BRADALIN");
				textBox_advRangesDeep.Focus();
			}
		}
		
		//make sure integer is entered
		private void textBox_advRangeIncrement_Leave(object sender, EventArgs e)
		{
			try
			{
				int no=System.Convert.ToInt32(textBox_advRangeIncrement.Text);
			} 
			catch
			{
				MessageBox.Show("Please enter a number.","DataLink for BRADALIN");
				textBox_advRangeIncrement.Focus();
			}
		}
		
		//make sure integer is entered
		private void textBox_advRangeStarting_Leave(object sender, EventArgs e)
		{
			try
			{
				int no=System.Convert.ToInt32(textBox_advRangeStarting.Text);
			} 
			catch
			{
				MessageBox.Show("Please enter a number.","DataLink for BRADALIN");
				textBox_advRangeStarting.Focus();
			}
		}
		
		//make sure integer is entered
		private void textBox_advRowsWide_Leave(object sender, EventArgs e)
		{
			try
			{
				int no=System.Convert.ToInt32(textBox_advRowsWide.Text);
			} 
			catch
			{
				MessageBox.Show("Please enter a number.","DataLink for BRADALIN");
				textBox_advRowsWide.Focus();
			}
		}
		
		//make sure integer is entered
		private void textBox_advRowIncrement_Leave(object sender, EventArgs e)
		{
			try
			{
				int no=System.Convert.ToInt32(textBox_advRowIncrement.Text);
			} 
			catch
			{
				MessageBox.Show("Please enter a number.","DataLink for BRADALIN");
				textBox_advRowIncrement.Focus();
			}
		}
		
		//make sure integer is entered
		private void textBox_advRowStarting_Leave(object sender, EventArgs e)
		{
			try
			{
				int no=System.Convert.ToInt32(textBox_advRowStarting.Text);
			} 
			catch
			{
				MessageBox.Show("Please enter a number.","DataLink for BRADALIN");
				textBox_advRowStarting.Focus();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only when disposing is true, which is a call from Dispose
			// rather than from a finalizer; the base class then releases the control itself.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}				
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabControl_mapImport = new System.Windows.Forms.TabControl();
            this.tabPage_Simple = new System.Windows.Forms.TabPage();
            this.comboBox_simpleRow = new System.Windows.Forms.ComboBox();
            this.comboBox_simpleRange = new System.Windows.Forms.ComboBox();
            this.textBox_simpleMapDescription = new System.Windows.Forms.TextBox();
            this.textBox_simpleMapName = new System.Windows.Forms.TextBox();
            this.label_simpleRange = new System.Windows.Forms.Label();
            this.label_simpleRow = new System.Windows.Forms.Label();
            this.label_simpleInstructions = new System.Windows.Forms.Label();
            this.label_SimpleMapDescription = new System.Windows.Forms.Label();
            this.label_SimpleMapName = new System.Windows.Forms.Label();
            this.tabPage_Advanced = new System.Windows.Forms.TabPage();
            this.textBox_advRowColumn = new System.Windows.Forms.TextBox();
            this.textBox_advRowStarting = new System.Windows.Forms.TextBox();
            this.textBox_advRangeColumn = new System.Windows.Forms.TextBox();
            this.textBox_advRowIncrement = new System.Windows.Forms.TextBox();
            this.textBox_advRowsWide = new System.Windows.Forms.TextBox();
            this.textBox_advRangeStarting = new System.Windows.Forms.TextBox();
            this.textBox_advRangeIncrement = new System.Windows.Forms.TextBox();
            this.textBox_advRangesDeep = new System.Windows.Forms.TextBox();
            this.textBox_advMapDescription = new System.Windows.Forms.TextBox();
            this.textBox_advMapName = new System.Windows.Forms.TextBox();
            this.label_RowColumn = new System.Windows.Forms.Label();
            this.label_advRangeColumn = new System.Windows.Forms.Label();
            this.label_advStartingRow = new System.Windows.Forms.Label();
            this.label_advRowIncrement = new System.Windows.Forms.Label();
            this.label_advRowsWide = new System.Windows.Forms.Label();
            this.label_advStartingRange = new System.Windows.Forms.Label();
            this.label_advRangeIncrement = new System.Windows.Forms.Label();
            this.label_advRangesDeep = new System.Windows.Forms.Label();
            this.label_advMapDescription = new System.Windows.Forms.Label();
            this.label_advMapName = new System.Windows.Forms.Label();
            this.checkBox_deleteFiles = new System.Windows.Forms.CheckBox();
            this.topBanner1 = new DataLink.Controls.TopBanner();
            this.tabControl_mapImport.SuspendLayout();
            this.tabPage_Simple.SuspendLayout();
            this.tabPage_Advanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_mapImport
            // 
            this.tabControl_mapImport.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl_mapImport.Controls.Add(this.tabPage_Simple);
            this.tabControl_mapImport.Controls.Add(this.tabPage_Advanced);
            this.tabControl_mapImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl_mapImport.Location = new System.Drawing.Point(3, 70);
            this.tabControl_mapImport.Name = "tabControl_mapImport";
            this.tabControl_mapImport.SelectedIndex = 0;
            this.tabControl_mapImport.Size = new System.Drawing.Size(487, 225);
            this.tabControl_mapImport.TabIndex = 1;
            // 
            // tabPage_Simple
            // 
            this.tabPage_Simple.Controls.Add(this.comboBox_simpleRow);
            this.tabPage_Simple.Controls.Add(this.comboBox_simpleRange);
            this.tabPage_Simple.Controls.Add(this.textBox_simpleMapDescription);
            this.tabPage_Simple.Controls.Add(this.textBox_simpleMapName);
            this.tabPage_Simple.Controls.Add(this.label_simpleRange);
            this.tabPage_Simple.Controls.Add(this.label_simpleRow);
            this.tabPage_Simple.Controls.Add(this.label_simpleInstructions);
            this.tabPage_Simple.Controls.Add(this.label_SimpleMapDescription);
            this.tabPage_Simple.Controls.Add(this.label_SimpleMapName);
            this.tabPage_Simple.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Simple.Name = "tabPage_Simple";
            this.tabPage_Simple.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Simple.Size = new System.Drawing.Size(479, 196);
            this.tabPage_Simple.TabIndex = 0;
            this.tabPage_Simple.Text = "Simple";
            this.tabPage_Simple.UseVisualStyleBackColor = true;
            // 
            // comboBox_simpleRow
            // 
            this.comboBox_simpleRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_simpleRow.FormattingEnabled = true;
            this.comboBox_simpleRow.Location = new System.Drawing.Point(102, 149);
            this.comboBox_simpleRow.Name = "comboBox_simpleRow";
            this.comboBox_simpleRow.Size = new System.Drawing.Size(166, 21);
            this.comboBox_simpleRow.TabIndex = 8;
            // 
            // comboBox_simpleRange
            // 
            this.comboBox_simpleRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_simpleRange.FormattingEnabled = true;
            this.comboBox_simpleRange.Location = new System.Drawing.Point(102, 114);
            this.comboBox_simpleRange.Name = "comboBox_simpleRange";
            this.comboBox_simpleRange.Size = new System.Drawing.Size(166, 21);
            this.comboBox_simpleRange.TabIndex = 6;
            // 
            // textBox_simpleMapDescription
            // 
            this.textBox_simpleMapDescription.Location = new System.Drawing.Point(102, 50);
            this.textBox_simpleMapDescription.Name = "textBox_simpleMapDescription";
            this.textBox_simpleMapDescription.Size = new System.Drawing.Size(235, 20);
            this.textBox_simpleMapDescription.TabIndex = 3;
            this.textBox_simpleMapDescription.TextChanged += new System.EventHandler(this.textBox_simpleMapDescription_TextChanged);
            // 
            // textBox_simpleMapName
            // 
            this.textBox_simpleMapName.Location = new System.Drawing.Point(102, 23);
            this.textBox_simpleMapName.Name = "textBox_simpleMapName";
            this.textBox_simpleMapName.Size = new System.Drawing.Size(166, 20);
            this.textBox_simpleMapName.TabIndex = 1;
            this.textBox_simpleMapName.TextChanged += new System.EventHandler(this.textBox_simpleMapName_TextChanged);
            // 
            // label_simpleRange
            // 
            this.label_simpleRange.AutoSize = true;
            this.label_simpleRange.Location = new System.Drawing.Point(54, 117);
            this.label_simpleRange.Name = "label_simpleRange";
            this.label_simpleRange.Size = new System.Drawing.Size(42, 13);
            this.label_simpleRange.TabIndex = 5;
            this.label_simpleRange.Text = "Range:";
            // 
            // label_simpleRow
            // 
            this.label_simpleRow.AutoSize = true;
            this.label_simpleRow.Location = new System.Drawing.Point(64, 152);
            this.label_simpleRow.Name = "label_simpleRow";
            this.label_simpleRow.Size = new System.Drawing.Size(32, 13);
            this.label_simpleRow.TabIndex = 7;
            this.label_simpleRow.Text = "Row:";
            // 
            // label_simpleInstructions
            // 
            this.label_simpleInstructions.AutoSize = true;
            this.label_simpleInstructions.Location = new System.Drawing.Point(34, 85);
            this.label_simpleInstructions.Name = "label_simpleInstructions";
            this.label_simpleInstructions.Size = new System.Drawing.Size(292, 13);
            this.label_simpleInstructions.TabIndex = 4;
            this.label_simpleInstructions.Text = "Select the location for Range and Row and then press Next.";
            // 
            // label_SimpleMapDescription
            // 
            this.label_SimpleMapDescription.AutoSize = true;
            this.label_SimpleMapDescription.Location = new System.Drawing.Point(9, 53);
            this.label_SimpleMapDescription.Name = "label_SimpleMapDescription";
            this.label_SimpleMapDescription.Size = new System.Drawing.Size(87, 13);
            this.label_SimpleMapDescription.TabIndex = 2;
            this.label_SimpleMapDescription.Text = "Map Description:";
            // 
            // label_SimpleMapName
            // 
            this.label_SimpleMapName.AutoSize = true;
            this.label_SimpleMapName.Location = new System.Drawing.Point(34, 26);
            this.label_SimpleMapName.Name = "label_SimpleMapName";
            this.label_SimpleMapName.Size = new System.Drawing.Size(62, 13);
            this.label_SimpleMapName.TabIndex = 0;
            this.label_SimpleMapName.Text = "Map Name:";
            // 
            // tabPage_Advanced
            // 
            this.tabPage_Advanced.Controls.Add(this.textBox_advRowColumn);
            this.tabPage_Advanced.Controls.Add(this.textBox_advRowStarting);
            this.tabPage_Advanced.Controls.Add(this.textBox_advRangeColumn);
            this.tabPage_Advanced.Controls.Add(this.textBox_advRowIncrement);
            this.tabPage_Advanced.Controls.Add(this.textBox_advRowsWide);
            this.tabPage_Advanced.Controls.Add(this.textBox_advRangeStarting);
            this.tabPage_Advanced.Controls.Add(this.textBox_advRangeIncrement);
            this.tabPage_Advanced.Controls.Add(this.textBox_advRangesDeep);
            this.tabPage_Advanced.Controls.Add(this.textBox_advMapDescription);
            this.tabPage_Advanced.Controls.Add(this.textBox_advMapName);
            this.tabPage_Advanced.Controls.Add(this.label_RowColumn);
            this.tabPage_Advanced.Controls.Add(this.label_advRangeColumn);
            this.tabPage_Advanced.Controls.Add(this.label_advStartingRow);
            this.tabPage_Advanced.Controls.Add(this.label_advRowIncrement);
            this.tabPage_Advanced.Controls.Add(this.label_advRowsWide);
            this.tabPage_Advanced.Controls.Add(this.label_advStartingRange);
            this.tabPage_Advanced.Controls.Add(this.label_advRangeIncrement);
            this.tabPage_Advanced.Controls.Add(this.label_advRangesDeep);
            this.tabPage_Advanced.Controls.Add(this.label_advMapDescription);
            this.tabPage_Advanced.Controls.Add(this.label_advMapName);
            this.tabPage_Advanced.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Advanced.Name = "tabPage_Advanced";
            this.tabPage_Advanced.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Advanced.Size = new System.Drawing.Size(479, 196);
            this.tabPage_Advanced.TabIndex = 1;
            this.tabPage_Advanced.Text = "Advanced";
            this.tabPage_Advanced.UseVisualStyleBackColor = true;
            // 
            // textBox_advRowColumn
            // 
            this.textBox_advRowColumn.Location = new System.Drawing.Point(415, 125);
            this.textBox_advRowColumn.Name = "textBox_advRowColumn";
            this.textBox_advRowColumn.Size = new System.Drawing.Size(58, 20);
            this.textBox_advRowColumn.TabIndex = 19;
            this.textBox_advRowColumn.TextChanged += new System.EventHandler(this.textBox_advRowColumn_TextChanged);
            this.textBox_advRowColumn.Leave += new System.EventHandler(this.textBox_advRowColumn_Leave);
            // 
            // textBox_advRowStarting
            // 
            this.textBox_advRowStarting.Location = new System.Drawing.Point(258, 137);
            this.textBox_advRowStarting.Name = "textBox_advRowStarting";
            this.textBox_advRowStarting.Size = new System.Drawing.Size(58, 20);
            this.textBox_advRowStarting.TabIndex = 15;
            this.textBox_advRowStarting.Leave += new System.EventHandler(this.textBox_advRowStarting_Leave);
            // 
            // textBox_advRangeColumn
            // 
            this.textBox_advRangeColumn.Location = new System.Drawing.Point(415, 93);
            this.textBox_advRangeColumn.Name = "textBox_advRangeColumn";
            this.textBox_advRangeColumn.Size = new System.Drawing.Size(58, 20);
            this.textBox_advRangeColumn.TabIndex = 17;
            this.textBox_advRangeColumn.TextChanged += new System.EventHandler(this.textBox_advRangeColumn_TextChanged);
            this.textBox_advRangeColumn.Leave += new System.EventHandler(this.textBox_advRangeColumn_Leave);
            // 
            // textBox_advRowIncrement
            // 
            this.textBox_advRowIncrement.Location = new System.Drawing.Point(258, 108);
            this.textBox_advRowIncrement.Name = "textBox_advRowIncrement";
            this.textBox_advRowIncrement.Size = new System.Drawing.Size(58, 20);
            this.textBox_advRowIncrement.TabIndex = 13;
            this.textBox_advRowIncrement.Leave += new System.EventHandler(this.textBox_advRowIncrement_Leave);
            // 
            // textBox_advRowsWide
            // 
            this.textBox_advRowsWide.Location = new System.Drawing.Point(258, 77);
            this.textBox_advRowsWide.Name = "textBox_advRowsWide";
            this.textBox_advRowsWide.Size = new System.Drawing.Size(58, 20);
            this.textBox_advRowsWide.TabIndex = 11;
            this.textBox_advRowsWide.Leave += new System.EventHandler(this.textBox_advRowsWide_Leave);
            // 
            // textBox_advRangeStarting
            // 
            this.textBox_advRangeStarting.Location = new System.Drawing.Point(106, 137);
            this.textBox_advRangeStarting.Name = "textBox_advRangeStarting";
            this.textBox_advRangeStarting.Size = new System.Drawing.Size(58, 20);
            this.textBox_advRangeStarting.TabIndex = 9;
            this.textBox_advRangeStarting.Leave += new System.EventHandler(this.textBox_advRangeStarting_Leave);
            // 
            // textBox_advRangeIncrement
            // 
            this.textBox_advRangeIncrement.Location = new System.Drawing.Point(106, 108);
            this.textBox_advRangeIncrement.Name = "textBox_advRangeIncrement";
            this.textBox_advRangeIncrement.Size = new System.Drawing.Size(58, 20);
            this.textBox_advRangeIncrement.TabIndex = 7;
            this.textBox_advRangeIncrement.Leave += new System.EventHandler(this.textBox_advRangeIncrement_Leave);
            // 
            // textBox_advRangesDeep
            // 
            this.textBox_advRangesDeep.Location = new System.Drawing.Point(106, 77);
            this.textBox_advRangesDeep.Name = "textBox_advRangesDeep";
            this.textBox_advRangesDeep.Size = new System.Drawing.Size(58, 20);
            this.textBox_advRangesDeep.TabIndex = 5;
            this.textBox_advRangesDeep.Leave += new System.EventHandler(this.textBox_advRangesDeep_Leave);
            // 
            // textBox_advMapDescription
            // 
            this.textBox_advMapDescription.Location = new System.Drawing.Point(106, 42);
            this.textBox_advMapDescription.Name = "textBox_advMapDescription";
            this.textBox_advMapDescription.Size = new System.Drawing.Size(268, 20);
            this.textBox_advMapDescription.TabIndex = 3;
            this.textBox_advMapDescription.TextChanged += new System.EventHandler(this.textBox_advMapDescription_TextChanged);
            // 
            // textBox_advMapName
            // 
            this.textBox_advMapName.Location = new System.Drawing.Point(106, 16);
            this.textBox_advMapName.Name = "textBox_advMapName";
            this.textBox_advMapName.Size = new System.Drawing.Size(197, 20);
            this.textBox_advMapName.TabIndex = 1;
            this.textBox_advMapName.TextChanged += new System.EventHandler(this.textBox_advMapName_TextChanged);
            // 
            // label_RowColumn
            // 
            this.label_RowColumn.AutoSize = true;
            this.label_RowColumn.Location = new System.Drawing.Point(340, 128);
            this.label_RowColumn.Name = "label_RowColumn";
            this.label_RowColumn.Size = new System.Drawing.Size(70, 13);
            this.label_RowColumn.TabIndex = 18;
            this.label_RowColumn.Text = "Row Column:";
            // 
            // label_advRangeColumn
            // 
            this.label_advRangeColumn.AutoSize = true;
            this.label_advRangeColumn.Location = new System.Drawing.Point(330, 96);
            this.label_advRangeColumn.Name = "label_advRangeColumn";
            this.label_advRangeColumn.Size = new System.Drawing.Size(80, 13);
            this.label_advRangeColumn.TabIndex = 16;
            this.label_advRangeColumn.Text = "Range Column:";
            // 
            // label_advStartingRow
            // 
            this.label_advStartingRow.AutoSize = true;
            this.label_advStartingRow.Location = new System.Drawing.Point(181, 140);
            this.label_advStartingRow.Name = "label_advStartingRow";
            this.label_advStartingRow.Size = new System.Drawing.Size(71, 13);
            this.label_advStartingRow.TabIndex = 14;
            this.label_advStartingRow.Text = "Starting Row:";
            // 
            // label_advRowIncrement
            // 
            this.label_advRowIncrement.AutoSize = true;
            this.label_advRowIncrement.Location = new System.Drawing.Point(170, 111);
            this.label_advRowIncrement.Name = "label_advRowIncrement";
            this.label_advRowIncrement.Size = new System.Drawing.Size(82, 13);
            this.label_advRowIncrement.TabIndex = 12;
            this.label_advRowIncrement.Text = "Row Increment:";
            // 
            // label_advRowsWide
            // 
            this.label_advRowsWide.AutoSize = true;
            this.label_advRowsWide.Location = new System.Drawing.Point(187, 80);
            this.label_advRowsWide.Name = "label_advRowsWide";
            this.label_advRowsWide.Size = new System.Drawing.Size(65, 13);
            this.label_advRowsWide.TabIndex = 10;
            this.label_advRowsWide.Text = "Rows Wide:";
            // 
            // label_advStartingRange
            // 
            this.label_advStartingRange.AutoSize = true;
            this.label_advStartingRange.Location = new System.Drawing.Point(20, 140);
            this.label_advStartingRange.Name = "label_advStartingRange";
            this.label_advStartingRange.Size = new System.Drawing.Size(81, 13);
            this.label_advStartingRange.TabIndex = 8;
            this.label_advStartingRange.Text = "Starting Range:";
            // 
            // label_advRangeIncrement
            // 
            this.label_advRangeIncrement.AutoSize = true;
            this.label_advRangeIncrement.Location = new System.Drawing.Point(9, 111);
            this.label_advRangeIncrement.Name = "label_advRangeIncrement";
            this.label_advRangeIncrement.Size = new System.Drawing.Size(92, 13);
            this.label_advRangeIncrement.TabIndex = 6;
            this.label_advRangeIncrement.Text = "Range Increment:";
            // 
            // label_advRangesDeep
            // 
            this.label_advRangesDeep.AutoSize = true;
            this.label_advRangesDeep.Location = new System.Drawing.Point(25, 80);
            this.label_advRangesDeep.Name = "label_advRangesDeep";
            this.label_advRangesDeep.Size = new System.Drawing.Size(76, 13);
            this.label_advRangesDeep.TabIndex = 4;
            this.label_advRangesDeep.Text = "Ranges Deep:";
            // 
            // label_advMapDescription
            // 
            this.label_advMapDescription.AutoSize = true;
            this.label_advMapDescription.Location = new System.Drawing.Point(14, 45);
            this.label_advMapDescription.Name = "label_advMapDescription";
            this.label_advMapDescription.Size = new System.Drawing.Size(87, 13);
            this.label_advMapDescription.TabIndex = 2;
            this.label_advMapDescription.Text = "Map Description:";
            // 
            // label_advMapName
            // 
            this.label_advMapName.AutoSize = true;
            this.label_advMapName.Location = new System.Drawing.Point(39, 19);
            this.label_advMapName.Name = "label_advMapName";
            this.label_advMapName.Size = new System.Drawing.Size(62, 13);
            this.label_advMapName.TabIndex = 0;
            this.label_advMapName.Text = "Map Name:";
            // 
            // checkBox_deleteFiles
            // 
            this.checkBox_deleteFiles.AutoSize = true;
            this.checkBox_deleteFiles.Location = new System.Drawing.Point(7, 298);
            this.checkBox_deleteFiles.Name = "checkBox_deleteFiles";
            this.checkBox_deleteFiles.Size = new System.Drawing.Size(222, 17);
            this.checkBox_deleteFiles.TabIndex = 2;
            this.checkBox_deleteFiles.Text = "&Delete files from the computer when done";
            this.checkBox_deleteFiles.UseVisualStyleBackColor = true;
            // 
            // topBanner1
            // 
            this.topBanner1.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner1.Location = new System.Drawing.Point(0, 0);
            this.topBanner1.Name = "topBanner1";
            this.topBanner1.Size = new System.Drawing.Size(512, 64);
            this.topBanner1.Subtitle = "Import Field Map Settings";
            this.topBanner1.TabIndex = 0;
            this.topBanner1.Title = "Import Step 2";
            // 
            // ImportMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox_deleteFiles);
            this.Controls.Add(this.tabControl_mapImport);
            this.Controls.Add(this.topBanner1);
            this.Name = "ImportMap";
            this.Size = new System.Drawing.Size(508, 315);
            this.tabControl_mapImport.ResumeLayout(false);
            this.tabPage_Simple.ResumeLayout(false);
            this.tabPage_Simple.PerformLayout();
            this.tabPage_Advanced.ResumeLayout(false);
            this.tabPage_Advanced.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
				
	}
}
