/*
 * Base for per-load-case files that pair entity names with object numbers, built on the line
 * reader it inherits. Subclasses supply the file path and version number by overriding the two
 * virtual methods. WriteToCurrentLoadCase writes the version line, then a sub-model label line,
 * then one "number name" line per entity.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using System.Collections;
using System;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// Summary description for DfEntityObjectNumber.
    /// </summary>
    public class DfEntityObjectNumber : ReadAsciiFlexibleFormat
    {
        protected string LoadCaseFolder;

        protected virtual string GetDataFileFullName()
        {
            // Returns null here; subclasses override it, because WriteToCurrentLoadCase passes
            // this path straight to WriteData.
            return null;
        }

        protected virtual int GetVersionNumber()
        { 
            return 0; 
        }

        public DfEntityObjectNumber()
        {
        }

        /// <summary>
        /// Opens the named file (it becomes DataFileName).
        /// </summary>
        public bool OpenFile(string fileName)
        {
            DataFileName = fileName;
            return OpenFile();
        }

        /// <summary>
        /// The next line into CurrentLine; with skipComments set, comment lines ("//") are passed
        /// over.
        /// </summary>
        public bool GetNextLine(bool skipComments)
        {
            while (ReadLine())
            {
                // Returns on the first line that is kept, and gives false only once no lines
                // remain.
                if (!skipComments || !IsComment(CurrentLine)) return true;
            }
            return false;
        }

        public DfEntityObjectNumber(string loadCaseFolder)
        {
            LoadCaseFolder = loadCaseFolder;
        }

        protected bool Set(DbEntityListHasName dbEntity, string oName, int objectNumber)
        {
            // A name not found in the entity list returns false and changes nothing.
            Entity ent = (Entity)dbEntity.GetList()[oName];
            if (ent == null)
            {
                return false;
            }

            ent.ObjectNumber = objectNumber;
            return true;
        }

        protected void WriteToCurrentLoadCase(string subModelName, SortedList sList)
        {
            WriteData rrInst = new WriteData(GetDataFileFullName(), false);

            if (rrInst.OpenFileToWriteAlways() == null)
            {
                return;
            }

            rrInst.WriteLine(GetVersionNumber().ToString());
            // A null, empty or blank sub-model name is written as the full-model label.
            if (subModelName == null || subModelName.Trim().Length == 0)
            {
                rrInst.WriteLine("Full Model (All)");
            }
            else
            {
                rrInst.WriteLine(subModelName);
            }

            // Entities are written in the sorted order of sList's keys; every value must be an
            // Entity, or the cast in the loop throws.
            IList valueL = sList.GetValueList();
            foreach (Entity mna in valueL)
            {
                // Example: an entity numbered 12 and named B1 gives the line "12 B1".
                rrInst.WriteLine(mna.ObjectNumber.ToString() + " " + mna.Name);
            }

            rrInst.CloseFileToWrite();
        }
    }
}
