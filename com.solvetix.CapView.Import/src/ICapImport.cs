using System;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Contract each import option meets so it can be chosen by label, shown with instructions and
	/// units, and run on a data file or text.
	/// </summary>
	public interface ICapImport
	{
		String GetInstruction();
		String GetLabel();
		/// <summary>
		/// Runs the import on the data file set through SetDataFile.
		/// </summary>
		bool Process();
		/// <summary>
		/// Runs the import on the text passed in instead of on a file.
		/// </summary>
		bool Process(String txt);
		void SetDataFile(String dataFile);

		///<summary>
		///Obtain the first line having a wrong data input.
		///</summary>
		String GetFirstBadDataLine();

		///<summary>
		///Obtain the unit labels for the data in the import data file.
		///</summary>
		String GetUnitLabel();

		///<summary>
		///True if the import file is imported as a query.
		///</summary>
        bool IsQuery();

		///<summary>
		///Set import as execute mode--not a query.
		///</summary>
		void SetNoQuery();

		///<summary>
		///Set a new unit type for the import file.
		///</summary>
        void SetNewUnit(int unitType); 

		///<summary>
		///Check if data with current unit type can be converted into a new unit type.
		///</summary>
		bool IsUnitChangedAllow();

		///<summary>
		///Obtain the current unit ID.
		///</summary>
		int GetUnitID();
	}
}
