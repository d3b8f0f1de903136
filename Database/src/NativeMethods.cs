namespace Database
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text;
	
	/// <summary>
	/// This class defines all of the external methods in DatabaseInterface.dll and those are packed with DlImport attributes..
	/// These attributes exposes certain methods in DatabaseInterface.dll to C# code.
	/// Which is required since C# code is managed code which does not know about the details of what goes on in DatabaseInterface.dll.  DatabaseInterface.dll is native (unmanaged) code and C# does not have direct access to it.
	/// </summary>
	public static class NativeMethods
	{
#region "These are the old, non-concurrent implementation functions"
		/// <summary>
		/// IsOnDesktop is an int flag, which matches the native signature.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int InitDatabase(string LogFilePath, int IsOnDesktop);

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int CloseDataBase();

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetFieldMapsSize(out int ArraySize, out int StringLength); //Get size of stringbuilder and # of names and IDs

		/// <summary>
		/// Call GetFieldMapsSize first. MapID needs at least ArraySize elements and MapName needs a
		/// capacity of at least StringLength, because the native side writes into both and the
		/// sizes are not passed with the buffers.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetFieldMaps(int[] MapID, StringBuilder MapName); //Get IDs and names of field maps (call GetFieldMapsSize first to get string sizes)

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetMasterTraitListSize(out int ArraySize, out int StringLength); //Get number of traits and size of stringbuilder

		/// <summary>
		/// Same rule as GetFieldMaps. Size TraitIDs and the TraitName capacity from
		/// GetMasterTraitListSize before this call.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetMasterTraitList(int[] TraitIDs, StringBuilder TraitName); //Fill arrays with trait IDs and names (Call GetMasterTraitListSize first to get the sizes of the arrays )
		
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetTraitTemplatesSize(out int ArraySize, out int StringLength); //Get number of templates and size of stringbuilder

		/// <summary>
		/// Same rule. Size TemplateIDs and the TemplateNames capacity from GetTraitTemplatesSize
		/// before this call.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetTraitTemplates(int[] TemplateIDs, StringBuilder TemplateNames); //Fill arrays with template IDs and names (Call GetTraitTemplatesSize first to get the sizes of the arrays )

		/// <summary>
		/// No capacity is passed for IDNames or IdentIDs, so the caller must make both
		/// StringBuilders big enough before the call.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetMapIDs(int nMapID, StringBuilder IDNames, StringBuilder IdentIDs); // Get the names of all the IDs numbered 0 - 999 for a particular map

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void ExportMap(int bExportAll, int nmapID, int nFormat, string FullName);  //Export a single map to a strip chard file.

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void ExportTemplates(int nFormat, string FullName); //Export all locally stored Traithistory templates to a strip chart file.

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void ExportTraits(int nFormat, string FullName); //Export all locally stored trait files to a strip chart file.
		
		/// <summary>
		/// This is the only declaration here with a bool return. With no MarshalAs it is marshalled
		/// as a 4-byte Win32 BOOL.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern bool GetDefFileInfo(string FullPath, StringBuilder MapName, StringBuilder MapDescription, out int nRowsWide, out int nRangesDeep,
			out int nRowInc, out int nRangeInc, out int nStartRow, out int nStartRange, out int nRowCol, out int nRangeCol);//Get the parameters of a map from it's def file. 

		/// <summary>
		/// The values from GetDefFileInfo go straight into this call. Keep the argument order the
		/// same as there, because every parameter is an int and a swap will not show up at compile
		/// time.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int ImportRRMap(string Fullname, int nFormat, string MapName, string MapDescription, int nRowsWide, int nRangesDeep,
			int nRowInc, int nRangeInc, int nStartRow, int nStartRange, int nRowCol, int nRangeCol, int bDeleteFiles);//Import a map.

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetNumOfAlreadyExistingTemplates(); //How many duplicate templates in import?

		/// <summary>
		/// Call GetNumOfAlreadyExistingTemplates before this. bDeleteFiles is an int flag, not a
		/// bool, because the native side takes an int.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int ImportTemplates(int nFormat, string Fullname, int bDeleteFiles); //After GetNumOfAlreadyExistingTemplates returns > 0 all of the overlapping templates will be blocked unless we call this function

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetNumOfAlreadyExistingTraits(); //Same idea as above but for traits.

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int ImportTraits(int nFormat, string szFullname, int bDeleteFiles); //Again, same idea as above but for traits.

		/// <summary>
		/// The native side keeps the text; read it with Marshal.PtrToStringUni and do not free it.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern IntPtr GetProgressCurrentText(); //Returns the current action the database worker thread is doing. Use this for display while runing a thread in the background and using a progress bar.

		/// <summary>
		/// Use these bounds to scale the GetCurrentProgressPos value. For example, bounds 0 and 200
		/// with a position of 50 is 25%.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void GetProgressBounds(out int nLowerBound, out int nUpperBound); //Get progress bar bounds for worker thread

		/// <summary>
		/// Poll this in a loop while the native work runs. It returns only the most recent
		/// position.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetCurrentProgressPos(); //Get the most recent progress bar value (need to loop through it to get it to update)

		/// <summary>
		/// Give HeaderNames a capacity of at least GetHeaderNamesLength(FileName) for the same
		/// file. No length is passed, so the buffer size is the only guard against overflow.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void GetHeaderNames(String FileName, StringBuilder HeaderNames); //Returns a list of the column header names from a map file.

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetHeaderNamesLength(String FileName);	//Get the number of letters that the stringbuilder that GetHeaderNames(..) will hold to
																		//avoid overflow.

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void GetMapInfoFromMap(String FileName, int RangeCol, int RowCol, out int RangesDeep, out int RowsWide,
									out int RangeInc, out int RowInc, out int StartRow, out int StartRange); //Returns map column/row parameters from a map file

		/// <summary>
		/// NumOfMapsToExport is the count of entries in Maps that are read. It must agree with the
		/// lengths of IsFourRow and IdsPerMap, and with the number of entries in Identifiers that
		/// IdsPerMap implies.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void ExportMultiMapsMultiIDs(int ExportAll, int[] IsFourRow, int nFormat, string ExportToPath,
				int[] Maps, int NumOfMapsToExport, int[] IdsPerMap, int[] Identifiers); //Export multiple sub-maps each with multiple specified columns


		/// <summary>
		/// TraitCount tells the native side how many entries of TraitsToExport to read. It must not
		/// exceed the array length.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void ExportMultiTraits(int Format, string PathAndFileName, int[] TraitsToExport, int TraitCount); //Export multiple traits to single bulk file.

		/// <summary>
		/// TemplateCount tells the native side how many entries of TemplatesToExport to read. It
		/// must not exceed the array length.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void ExportMultiTemplates(int Format, string PathAndFileName, int[] TemplatesToExport, int TemplateCount); //Export multiple traitemplates to a single bulk file.
		
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void CleanDatabase(); //removes unused phenotypes and known environments from the database

		/// <summary>
		/// This acts on maps marked by MarkMapAsDeleted.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int CompactDatabase(); //removes marked for deletion maps and phenotypes

		/// <summary>
		/// The file is assumed to be a 3-line 2D map without environment. The values from here
		/// become nRowsWide, nRangesDeep and NumOfIDs for Import2DMap.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int Get2DMapDimensions(string FileName, out int Ranges, out int Rows, out int NumOfIDs); //returns the number of Row/Columns and ID header names for a 2D map without env (assumed 3-line)

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int Import2DMap(string Fullname, string MapName, string MapDescription, int nRowsWide, int nRangesDeep, int NumOfIDs, int bDeleteFiles);//Import a map.

		/// <summary>
		/// Every dimension here is an int, so the compiler cannot catch arguments given in the
		/// wrong order. Keep the order of RowCol and RangeCol, and of RowInc and RangeInc, exactly
		/// as declared.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int Import4RowMap(string FullName, int Format, string MapName, string MapDescription, int RowsWide, int RangesDeep, int RowInc, int RangeInc, int StartRow, int StartRange, 
											int RowCol, int RangeCol, int DeleteFiles);//Import a map.

		/// <summary>
		/// The map is only marked here. CompactDatabase is what removes maps that have been marked
		/// for deletion.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int MarkMapAsDeleted(int MapID); //Marks a map as deleted so it will not appear in our list of maps.
#endregion

#region "These are the new, concurrent implementation functions"
		/// <summary>
		/// This overload fills ptrCJSDB with the handle that every call in this region needs. Keep
		/// it and pass it back; CloseDataBase(IntPtr) is the matching close.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int InitDatabase(string LogFilePath, string databaseFolder, int isMapDatabase, out IntPtr ptrCJSDB);
		
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int CreateDatabase(string LogFilePath, string databaseFolder, int isMapDatabase, out IntPtr ptrCJSDB);

		/// <summary>
		/// Pass the handle from InitDatabase or CreateDatabase. Do not use it again after this
		/// call.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int CloseDataBase(IntPtr ptrCJSDB);

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetFieldMapsSize(out int ArraySize, out int StringLength, IntPtr ptrCJSDB); //Get size of stringbuilder and # of names and IDs

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetFieldMaps(int[] MapID, StringBuilder MapName, IntPtr ptrCJSDB); //Get IDs and names of field maps (call GetFieldMapsSize first to get string sizes)

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetMasterTraitListSize(out int ArraySize, out int StringLength, IntPtr ptrCJSDB); //Get number of traits and size of stringbuilder

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetMasterTraitList(int[] TraitIDs, StringBuilder TraitName, IntPtr ptrCJSDB); //Fill arrays with trait IDs and names (Call GetMasterTraitListSize first to get the sizes of the arrays )
		
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetTraitTemplatesSize(out int ArraySize, out int StringLength, IntPtr ptrCJSDB); //Get number of templates and size of stringbuilder

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetTraitTemplates(int[] TemplateIDs, StringBuilder TemplateNames, IntPtr ptrCJSDB); //Fill arrays with template IDs and names (Call GetTraitTemplatesSize first to get the sizes of the arrays )

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetMapIDs(int nMapID, StringBuilder IDNames, StringBuilder IdentIDs, IntPtr ptrCJSDB); // Get the names of all the IDs numbered 0 - 999 for a particular map

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void ExportMap(int bExportAll, int nmapID, int nFormat, string FullName, IntPtr ptrCJSDB);  //Export a single map to a strip chard file.

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void ExportTemplates(int nFormat, string FullName, IntPtr ptrCJSDB); //Export all locally stored Traithistory templates to a strip chart file.

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void ExportTraits(int nFormat, string FullName, IntPtr ptrCJSDB); //Export all locally stored trait files to a strip chart file.


		/// <summary>
		/// This differs from the old ImportRRMap by the extra nMapID after nFormat and the trailing
		/// handle. Native argument positions depend on this order.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int ImportRRMap(string Fullname, int nFormat, int nMapID, string MapName, string MapDescription, int nRowsWide, int nRangesDeep,
			int nRowInc, int nRangeInc, int nStartRow, int nStartRange, int nRowCol, int nRangeCol, int bDeleteFiles, IntPtr ptrCJSDB);//Import a map.

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetNumOfAlreadyExistingTemplates(IntPtr ptrCJSDB); //How many duplicate templates in import?

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int ImportTemplates(int nFormat, string Fullname, int bDeleteFiles, IntPtr ptrCJSDB); //After GetNumOfAlreadyExistingTemplates returns > 0 all of the overlapping templates will be blocked unless we call this function

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int GetNumOfAlreadyExistingTraits(IntPtr ptrCJSDB); //Same idea as above but for traits.

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int ImportTraits(int nFormat, string szFullname, int bDeleteFiles, IntPtr ptrCJSDB); //Again, same idea as above but for traits.

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void ExportMultiMapsMultiIDs(int ExportAll, int[] IsFourRow, int nFormat, string ExportToPath,
				int[] Maps, int NumOfMapsToExport, int[] IdsPerMap, int[] Identifiers, IntPtr ptrCJSDB); //Export multiple sub-maps each with multiple specified columns


		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void ExportMultiTraits(int Format, string PathAndFileName, int[] TraitsToExport, int TraitCount, IntPtr ptrCJSDB); //Export multiple traits to single bulk file.

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void ExportMultiTemplates(int Format, string PathAndFileName, int[] TemplatesToExport, int TemplateCount, IntPtr ptrCJSDB); //Export multiple traitemplates to a single bulk file.

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern void CleanDatabase(IntPtr ptrCJSDB); //removes unused phenotypes and known environments from the database

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int CompactDatabase(IntPtr ptrCJSDB); //removes marked for deletion maps and phenotypes
	
		/// <summary>
		/// nMapID comes second, after the file name. This differs from the old Import2DMap.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int Import2DMap(string Fullname, int nMapID, string MapName, string MapDescription, int nRowsWide, int nRangesDeep, int NumOfIDs, int bDeleteFiles, IntPtr ptrCJSDB);//Import a map.

		/// <summary>
		/// nMapID comes third, after Format. This differs from the old Import4RowMap.
		/// </summary>
		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int Import4RowMap(string FullName, int Format, int nMapID, string MapName, string MapDescription, int RowsWide, int RangesDeep, int RowInc, int RangeInc, int StartRow, int StartRange, 
											int RowCol, int RangeCol, int DeleteFiles, IntPtr ptrCJSDB);//Import a map.

		[DllImport("DatabaseInterface.dll", CharSet = CharSet.Unicode)]
		public static extern int MarkMapAsDeleted(int MapID, IntPtr ptrCJSDB); //Marks a map as deleted so it will not appear in our list of maps.
#endregion
	}
}
