using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using com.solvetix.UtilG;
using System.Windows.Forms;
using com.solvetix.Objects;
using System.Diagnostics;

#pragma warning disable 0219
namespace com.solvetix.CapView.Util
{
    //8-21-2013: This Class handles Analysis/PostV9 operations - Post-Processing after SeaStar Analysis V8
    public static class SeaPostFiles
    {
        public const int MaxFileNumber = 50;
        public static string LCFolder = ""; //load case folder
        public static SortedList PostElementPhdTypes = null;    // "groupNumber-memberSsName" vs. element type; ("S2-W40x100" vs. 2)
        public static SortedList PostElementPhdOrders = null;   // "groupNumber-memberSsName" vs. newly numbered member seq. Id; ("S2-W40x100" vs. 5)
        public static SortedList PostElementP00Formats = null;  // element type vs. the post data size structure. (2 vs. data structure for W)
        public static SortedList PostElementType2IdArray = null; // mapping of element type to an Id array (1 vs. arraylist of all beam Ids of end type 1 along with 2, 3, 4, 8, 13, 14, 21, 27 types)
        public static SortedList MemIds2Types = new SortedList(); //mapping from member id to an Int3D with data[3] = beam type

        /// <summary>
        /// Readers and streams are indexed by element type number, so types must stay below
        /// MaxFileNumber.
        /// </summary>
        public static BinaryReader[] binReader = new BinaryReader[MaxFileNumber];
        public static FileStream[] binFile = new FileStream[MaxFileNumber];

        public static void SeaPostReset()
        {
            LCFolder = "";
            VersionNumber = 0;
            PostElementPhdTypes = null;
            PostElementPhdOrders = null;
            PostElementP00Formats = null;
            PostElementType2IdArray = null;
            MemIds2Types.Clear();
            SeaPostFilesClose();
        }


        //returned integer result is a byte number
        private static int GetOneRecordSizeInBytes(Int4D size1)
        {
            // Sizes are Data[0] integers of Data[1] bytes plus Data[2] values of Data[3] bytes, as
            // in SeaStarElementDataSizes.
            return size1.Data[0] * size1.Data[1] + size1.Data[2] * size1.Data[3];
        }


        //this method makes PostElements valid. It will return true, when the data in PostElements are from the open model.
        public static void SetPostElementsFor(string lcFolder)
        {
            // Re-reads only when nothing is loaded or the folder changed. If reading fails
            // LCFolder stays unchanged, so the next call tries again.
            if (PostElementPhdTypes == null || !LCFolder.Equals(lcFolder))
            {
                if (ReadPostElements(lcFolder) != null)
                {
                    LCFolder = lcFolder;
                }
            }
        }

        public static void SetPostElements(string lcFolder)
        {
            if (lcFolder == null)
            {
                lcFolder = LoadCaseUtil.GetLoadCaseFullName();
            }
            SetPostElementsFor(lcFolder);
        }

        //for given SeaStar model and load case folder read and prepare maps for member data (mapping group#-"memberSsName" to the member type and member order number (as they appear in the .phd file)
        // This method also prepares size infomration of the post-processed results (.p00, .p1, ... files)  stored in PostElementP00Formats map
        private static SortedList ReadPostElements(string lcFolder)
        {
            // Reset before the file checks so a missing file leaves no version from a previous
            // folder. This clears all maps and closes all open result streams so data from a former
            // load case is never mixed with this one.
            SeaPostReset();
            string phdFileName = FileUtil.GetFullName(lcFolder, "SSModel.phd");
            if (!System.IO.File.Exists(phdFileName))
            {
                return null;
            }
            string p00FileName = FileUtil.GetFullName(lcFolder, "SSModel.p00");
            if (!System.IO.File.Exists(p00FileName))
            {
                return null;
            }
            PostElementPhdTypes = new SortedList();
            PostElementType2IdArray = new SortedList();

            ReadAsciiFlexibleFormat reader1 = new ReadAsciiFlexibleFormat(phdFileName);
            if (!reader1.OpenFile())
            {
                return null;
            }
            SortedList groupIdToCountMap = new SortedList();
            try
            {
                PostElementPhdOrders = new SortedList();
                string[] secCols = null;
                if (reader1.GetNextLine())
                {
                    // The first line carries the version; member lines start on the second line.
                    secCols = StringUtil.SplitBlank(reader1.CurrentLine); //first row showed be 'verNo  numberOfAccessibleElements'
                    VersionNumber = int.Parse(secCols[0]);
                }
                while (reader1.GetNextLine())
                {
                    secCols = StringUtil.SplitBlank(reader1.CurrentLine);
                    if (secCols == null)
                    {
                        break;
                    }
                    // Lines with three or fewer columns cannot hold a type and two identifiers and
                    // are skipped.
                    if (secCols.Length > 2) //first column: element type, second and third columns: member identifiers
                    {
                        string groupIdAndMemSeqId = secCols[1] + "-" + secCols[2]; //groupNumber -memberSsName
                        int type = int.Parse(secCols[0]);   // group number = type!
                        // A repeated group-member key throws here and the catch ends reading of
                        // the rest of the .phd file.
                        PostElementPhdTypes.Add(groupIdAndMemSeqId, type);
                        ArrayList ids = (ArrayList)PostElementType2IdArray[type];

                        //prepare list of member Ids corresponding to this element type
                        if (ids == null)
                        {
                            ids = new ArrayList();
                            PostElementType2IdArray.Add(type, ids);
                        }
                        ids.Add(groupIdAndMemSeqId);

                        //Now count instances of this element type => orderId
                        int groupCount = 1;
                        // The count per type grows by one for each member line, so the n-th member
                        // of a type gets order n, used as elementSeqIdx in GetPosition.
                        if (groupIdToCountMap.Contains(type))
                        {
                            groupCount = (int)groupIdToCountMap[type];
                            groupCount += 1;
                            // SortedList.Add throws on a duplicate key, so the old count is
                            // removed before the new one is stored.
                            groupIdToCountMap.Remove(type);
                        }
                        groupIdToCountMap.Add(type, groupCount);
                        PostElementPhdOrders.Add(groupIdAndMemSeqId, groupCount);
                        if (secCols[2] != null && secCols[2].Length > 0)
                        { //fill MemIds2Type
                            // Keyed by member name alone; a name in two groups throws on Add and
                            // stops reading the .phd file.
                            MemIds2Types.Add(secCols[2], new Int3D(type, groupCount, int.Parse(secCols[1])));
                        }
                    }
                }
            }
            catch (Exception exa)
            {
                MessageUtil.BadData("Fail to read " + phdFileName + ". Error Message=" + exa.Message);
            }
            finally
            {
                reader1.CloseFile();
            }

            PostElementP00Formats = new SortedList();
            reader1 = new ReadAsciiFlexibleFormat(p00FileName);
            reader1.OpenFile();
            try
            {
                while (reader1.GetNextLine())
                {
                    string[] secCols = StringUtil.SplitBlank(reader1.CurrentLine);
                    if (secCols == null)
                    {
                        break;
                    }
                    // Lines with fewer than five columns are skipped, so heading lines do not
                    // break parsing.
                    if (secCols.Length >= 5)
                    {
                        int type = int.Parse(secCols[0]);
                        // Only the first line for a type is used; later lines with the same type
                        // are ignored.
                        if (!PostElementP00Formats.Contains(type))
                        {
                            // The element count comes from the .phd counts; a type in .p00 that is
                            // missing from .phd casts null to int and throws, which ends the .p00
                            // read.
                            SeaStarElementDataSizes eSize = new SeaStarElementDataSizes(secCols[1], secCols[2], secCols[3], secCols[4], (int)groupIdToCountMap[type]);
                            PostElementP00Formats.Add(type, eSize);
                        }
                    }
                }
            }
            catch (Exception exa)
            {
                MessageUtil.BadData("Fail to read " + p00FileName + ". Error Message=" + exa.Message);
            }
            finally
            {
                reader1.CloseFile();
            }
            return PostElementPhdTypes;
        }


        //this method takes member group number, element number and/or member size name and returns
        // element ss name in the seastar post format for member group! We only use the element number, to make it compatible with CV structure
        // so, membername in this method is a string with two parameters (members number and seq. id like 45-3.
        private static string GetValidSeaStarMemberNameFromPostElement(int groupNumber, int elementNumber, string elemSsName)
        {
            string groupIdAndMemSeqId = groupNumber.ToString() + "-" + elementNumber.ToString();
            // Tries the numeric element number first, then the member name, because .phd keys use
            // either as the second part.
            if (!PostElementPhdTypes.Contains(groupIdAndMemSeqId))
            {
                if (elemSsName == null)
                {
                    return null;
                }
                groupIdAndMemSeqId = groupNumber.ToString() + "-" + elemSsName;
                if (!PostElementPhdTypes.Contains(groupIdAndMemSeqId))
                {
                    return null;
                }
            }
            return groupIdAndMemSeqId;
        }

        /// <summary>
        /// This method prepares a int List for member, which contains member typeand sequential number of memeber for post processing for member types (.p1, .p2, .p3, etc.) files.
        /// </summary>
        /// <param name="lcFolder"></param>
        /// <param name="groupNumber"></param>
        /// <param name="elementNumber"></param>
        /// <param name="elemSsName"></param>
        /// <returns></returns>
        public static List<int> SeaPostPrepare(string lcFolder, int groupNumber, int elementNumber, string elemSsName)
        {
            List<int> elemList = new List<int>();
            SetPostElementsFor(lcFolder);
            if (PostElementPhdOrders != null)
            {
                string elemSsMemNameForSea = GetValidSeaStarMemberNameFromPostElement(groupNumber, elementNumber, elemSsName);
                if (elemSsMemNameForSea == null)
                {
                    // -1 means the member is not in the .phd maps; 0 below means no post data
                    // could be read at all. GetAllComponents rejects both.
                    elemList.Add(-1);
                }
                else
                {
                    elemList.Add((int)PostElementPhdTypes[elemSsMemNameForSea]);
                    elemList.Add((int)PostElementPhdOrders[elemSsMemNameForSea]);
                }
            }
            else
            {
                // PostElementPhdOrders stays null when the .phd or .p00 file is missing.
                elemList.Add(0);
            }
            return elemList;
        }

        //this method prepares a Int3D data = [element type/member type, member order number, memember ss id number] for a given member name
        //To use this method, <<lcFolder>> must be open in the analysis/post V9.
        public static Int3D GetCodeCheckMemberList(string strMem, string lcFolder)
        {
            SetPostElements(lcFolder);
            return (Int3D)MemIds2Types[strMem];
        }

        public static SortedList GetForces(string lcFolder, int loadStep, ArrayList imems)
        {
            SortedList forces = new SortedList();
            foreach (int imem in imems)
            {
                Double12D f = GetBeam12EndForces(lcFolder, loadStep, imem);
                // SortedList.Add throws when imems has duplicate ids.
                forces.Add(imem, f);
            }
            return forces;
        }


        //returns true, if this element is a beam element in SeaStar
        public static bool IsBeamType(int ssElemType)
        {
            return ssElemType == 1 ||
                ssElemType == 2 ||
                ssElemType == 3 ||
                ssElemType == 4 ||
                ssElemType == 8 ||
                ssElemType == 13 ||
                ssElemType == 14 ||
                ssElemType == 21 ||
                ssElemType == 27;
        }

        //loads all beam element forces in the given lcFolder
        public static SortedList GetAllBeamForces(string lcFolder, int ls)
        {
            SetPostElements(lcFolder);
            SortedList forces = new SortedList();
            IList memIds = MemIds2Types.GetKeyList();
            // Keys are member names parsed as int, so a non-numeric name in a beam type throws
            // here.
            foreach (string strMemInt in memIds)
            {
                Int3D memType = (Int3D)MemIds2Types[strMemInt];
                if (memType != null && IsBeamType(memType.Data[0]))
                {
                    int mid = int.Parse(strMemInt);
                    Double12D f = GetBeam12EndForces(lcFolder, ls, mid);
                    forces.Add(mid, f);
                }
            }
            return forces;
        }


        //m.id, f -> Double12D f.Data 
        //for each load step and element index FMx ...
        public static SortedList GetForceRecordList(string lcFolder, int startStep, int endStep, IList imems)
        {
            SortedList forces = new SortedList();
            for (int ls = startStep; ls <= endStep; ++ls)
            {
                foreach (int elemId in imems)
                {
                    Double12D f = GetBeam12EndForces(lcFolder, ls, elemId);
                    // Keys combine member id and step, such as "12-3", so one list holds every
                    // step.
                    forces.Add(elemId.ToString() + "-" + ls.ToString(), f);
                }
            }
            return forces;
        }

        public static Double12D GetBeam12EndDeforms(string lcFolder, int loadStep, int imem)
        {
            Int3D memInfo = GetCodeCheckMemberList(imem.ToString(), lcFolder);
            if (memInfo == null)
            {
                return null;
            }
            int elem_type = memInfo.Data[0];
            if (SeaPostFilesOpen(lcFolder, elem_type))
            {
                List<float[]> compData;
                Double12D deformations = new Double12D();
                Int2D firstAndLength = GetDefFirstPositionAndLength(elem_type);
                switch (elem_type)
                {
                    case 1:
                    case 8:
                    case 11:
                    case 15:
                        {    //first position is the location of the full axial displacement 'DSX', read 1 value
                            // Axial-only types give one displacement, copied to both ends.
                            compData = ReadManyComponents(elem_type, memInfo.Data[1], firstAndLength.X, 1, loadStep, loadStep);
                            if (compData != null)
                            {
                                deformations.Data[0] = compData[0][0];
                                deformations.Data[6] = deformations.Data[0];
                                return deformations;
                            }
                            else
                            {
                                return null;
                            }
                        }
                    case 2:
                        {
                            compData = ReadManyComponents(elem_type, memInfo.Data[1], firstAndLength.X, firstAndLength.Y, loadStep, loadStep);
                            if (compData != null)
                            {
                                // Type 2 stores six values in another order; each goes to both end
                                // slots as the inline index notes show.
                                deformations.Data[0] = compData[0][5];
                                deformations.Data[6] = deformations.Data[0];
                                deformations.Data[1] = compData[0][0]; // dx i = 1, 7
                                deformations.Data[4] = compData[0][0];
                                deformations.Data[2] = compData[0][2]; // dy i = 2, 8
                                deformations.Data[5] = compData[0][2];
                                deformations.Data[3] = compData[0][4]; // dz i = 3, 9
                                deformations.Data[9] = compData[0][4];
                                deformations.Data[7] = compData[0][1]; // thx i = 4, 10
                                deformations.Data[10] = compData[0][1];
                                deformations.Data[8] = compData[0][3]; // thy i = 5, 11
                                deformations.Data[11] = compData[0][3];
                                return deformations;
                            }
                            break;
                        }
                    default:
                        {
                            compData = ReadBeam12Components(elem_type, memInfo.Data[1], loadStep, loadStep, firstAndLength.X);
                            if (compData != null)
                            {
                                switch (elem_type)
                                {
                                    // Type 27 results are read but left at zero.
                                    case 27:
                                        break;
                                    //do not touch these beams!
                                    case 3:
                                        {
                                            // For type 3 the first six values are stored relative
                                            // to the last six, so end i is made absolute by
                                            // subtracting end j.
                                            for (int i = 0; i < 6; ++i)
                                            {
                                                int k = i + 6;
                                                deformations.Data[k] = compData[0][k];
                                                deformations.Data[i] = compData[0][i] - deformations.Data[k];
                                            }
                                            break;
                                        }
                                    default:
                                        {
                                            // Copies only as many values as were read (12), so
                                            // Double12D must hold at least 12.
                                            for (int i = 0; i < compData[0].Length; ++i)
                                            {
                                                deformations.Data[i] = compData[0][i];
                                            }
                                            break;
                                        }
                                }
                                return deformations;
                            }
                            break;
                        }
                }
            }
            return null;
        }

        // this method return forces for a given member for SeaPost files
        public static Double12D GetBeam12EndForces(string lcFolder, int loadStep, int imem)
        {
            Int3D memInfo = GetCodeCheckMemberList(imem.ToString(), lcFolder);
            if (memInfo == null)
            {
                return null;
            }
            int elem_type = memInfo.Data[0];
            if (SeaPostFilesOpen(lcFolder, elem_type))
            {
                List<float[]> compData;
                Double12D forces = new Double12D();
                switch (elem_type)
                {
                    case 1:
                    case 8:
                    case 11:
                    case 15:
                        {    //first position is the location of the full axial force 'FSX', read 1 value
                            // Component 1 is read as a fixed index rather than using
                            // GetForcePosition.
                            compData = ReadManyComponents(elem_type, memInfo.Data[1], 1, 1, loadStep, loadStep);
                            if (compData != null)
                            {
                                // Types 1, 8, 11 and 15 give one axial value; end i gets it
                                // negated and end j as stored, so both ends follow one sign rule.
                                forces.Data[0] = compData[0][0] * (-1.0f);
                                forces.Data[6] = compData[0][0];
                                return forces;
                            }
                            else
                            {
                                return null;
                            }
                        }

                    default:
                        compData = ReadBeam12ForceComponents(elem_type, memInfo.Data[1], loadStep, loadStep);
                        if (compData != null)
                        {
                            for (int i = 0; i < compData[0].Length; ++i)
                            {
                                forces.Data[i] = compData[0][i];
                            }
                            return forces;
                        }
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// This method is useful to convert element result number (as pubished on the left-hand-side (LHS) in Parameter dialog) to SeaPostPrcessor component numbering. 
        /// For example: when we are interested in "AXL" component for, say "BEAM (1)" type elements, component number 1 is obtained through the LHS. 
        /// For element types 1 and 8 the axial force is the first component, so 1 is returned.
        /// For element type 5 components beyond 6 are shifted back by 6; for all other types the component is returned unchanged.
        /// </summary>
        /// <param name="elemType"></param>
        /// <param name="forceComponent"></param>
        /// <returns></returns>
        public static int GetForcePosition(int elemType, int forceComponent)
        {
            switch (elemType)
            {
                case 1:
                case 8:
                    return 1;
                case 5:
                    // For type 5, components 7-12 map back onto 1-6, so both ends read the same
                    // stored value.
                    if(forceComponent > 6)
                    {
                        return forceComponent - 6;
                    }
                    return forceComponent;
                default:
                    return forceComponent;
            }
        }


        public static Int2D GetDefFirstPositionAndLength(int elemType)
        {
            // Defaults are position 28 and 12 values; the types listed below store deformations
            // elsewhere or with fewer values.
            int firstPos = 28;
            int number = 12;
            if (elemType == 1 ||
                elemType == 8) {
                firstPos = 17;
                number = 1;
            }
            else
            switch (elemType)
            {
                case 2:
                    {
                        number = 6;
                        break;
                    }
                case 5:
                    {
                        firstPos = 1;
                        // Type 5 has no deformation values, so number is 0.
                        number = 0;
                        break;
                    }
                case 16:
                case 26:
                    {
                        firstPos = 7;
                        number = 6;
                        break;
                    }
                case 9:
                    {
                        firstPos = 4;
                        number = 3;
                        break;
                    }
                case 10:
                    {
                        firstPos = 4;
                        number = 1;
                        break;
                    }
            }
            return new Int2D(firstPos, number);
        }
        /// <summary>
        /// forces and deflections forceComponent (from the left hand side of the Parameter-Thematic dialog)
        /// </summary>
        /// <param name="elemType"></param>
        /// <param name="forceComponent"></param>
        /// <returns></returns>
        public static int GetDefPosition(int elemType, int forceComponent)
        {
            switch (elemType)
            {
                case 1:
                case 8:
                    return 17;
                case 2:
                    {
                        int firstPos = 27;
                        // For type 2 the requested components are mapped to the six stored
                        // positions, so two components share one position.
                        if (forceComponent == 1 || forceComponent == 7) return firstPos + 6;
                        if (forceComponent == 2 || forceComponent == 5) return firstPos + 1;
                        if (forceComponent == 3 || forceComponent == 6) return firstPos + 3;
                        if (forceComponent == 4 || forceComponent == 10) return firstPos + 5;
                        if (forceComponent == 8 || forceComponent == 11) return firstPos + 2;
                        if (forceComponent == 9 || forceComponent == 12) return firstPos + 4;
                        // Components outside the listed pairs fall back to position 27 plus the
                        // component.
                        return firstPos + forceComponent;
                    }
                case 3:
                case 4:
                case 12:
                case 13:
                case 14:
                case 18:
                case 21:
                    return 27 + forceComponent;
                case 5:
                    {
                        if (forceComponent > 6)
                        {
                            return forceComponent - 6;
                        }
                        else
                        {
                            return forceComponent;
                        }
                    }
                case 16:
                case 26:
                    {
                        return 6 + forceComponent;
                    }
                case 9:
                    {
                        return 3 + forceComponent;
                    }
                case 10:
                    {
                        return 4;
                    }
                default:
                    return 0;
            }
        }



        //loadStep number (loadstep is an int starting from 0)

        public static float[] ReadRptBeam12Component2(int elemType, int seqIdx, int loadstep)
        {
            float[] compData = ReadRptComponent(elemType, seqIdx, 1, loadstep, 12);
            if (compData == null) return null;
            if (elemType == 2)
            {
                // Type 2 component 4 is replaced by the negated component 10, the same rule as in
                // ReadBeam12Components and ReadComponent.
                compData[3] = -compData[9];
            }
            else if (elemType == 13)
            {   //beam 2-to-beam 3
                // Type 13 has both torsion-position components negated to match the sign rule of
                // the other beam types.
                compData[3] = -compData[3];
                compData[9] = -compData[9];
            }
            return compData;
        }

        public static float[] ReadRptComponent(int elemType, int seqIdx, int componentIdx, int loadstep, int compNumber)
        {
            float[] compData = new float[compNumber];
            try
            {
                SeaStarElementDataSizes lelemForm = (SeaStarElementDataSizes)PostElementP00Formats[elemType];
                long pos = lelemForm.GetPosition(componentIdx, seqIdx, loadstep);
                binFile[elemType].Seek(pos, SeekOrigin.Begin); // from beginning
                for (int i = 0; i < compNumber; ++i)
                {
                    if (lelemForm.BytesOfNonIntegerData == 8)
                    {
                        compData[i] = (float)binReader[elemType].ReadDouble();
                    }
                    else
                    {
                        compData[i] = binReader[elemType].ReadSingle();
                    }
                }
            }
            catch
            {
                compData = null;
            }
            return compData;
        }

        public static List<float[]> ReadBeam12ForceComponents(int elemType, int elemSeqIdx, int startSp, int endSp)
        {
            return ReadBeam12Components(elemType, elemSeqIdx, startSp, endSp, 1);
        }

        public static List<float[]> ReadBeam12Components(int elemType, int elemSeqIdx, int startSp, int endSp, int startingId)
        {
            List<float[]> manyCompData = ReadManyComponents(elemType, elemSeqIdx, startingId, 12, startSp, endSp);
            if (manyCompData == null) return null;
            if (elemType == 2)
            {
                for (int i = 0; i < manyCompData.Count; ++i)
                {
                    // Changes made here are in the returned arrays, so GetBeam12EndForces and the
                    // deformation reads get converted values.
                    manyCompData[i][3] = -manyCompData[i][9];
                }
            }
            else if (elemType == 13)
            {
                for (int i = 0; i < manyCompData.Count; ++i)
                {
                    manyCompData[i][3] = -manyCompData[i][3];
                    manyCompData[i][9] = -manyCompData[i][9];
                }
            }
            return manyCompData;
        }

        public static ArrayList GetAllComponents(string lcFolder, int startSn, int endSn, List<int> elemList)
        {
            if (elemList[0] <= 0)
            {
                return null;
            }
            // Element type 6 is not read, so null is returned for it.
            if (elemList[0] == 6)
            {
                return null;
            }
            int elemType = elemList[0];
            int elemSeqIdx = elemList[1];
            if (!SeaPostFilesOpen(lcFolder, elemType))
            {
                return null;
            }
            return GetAllComponents(elemType, elemSeqIdx, startSn, endSn);
        }

        public static ArrayList GetAllComponents(int elemType, int elemSeqIdx, int startSp, int endSp)
        {
            ArrayList records = new ArrayList();
            try
            {
                SeaStarElementDataSizes lelemForm = (SeaStarElementDataSizes)PostElementP00Formats[elemType];
                long pos = lelemForm.GetRecordPosition(elemSeqIdx, startSp);
                binFile[elemType].Seek(pos, SeekOrigin.Begin); // from beginning
                // A whole record has already been read per step, so this skip lands at the start
                // of the same element's record in the next step.
                int bytesToNextRecord = lelemForm.OneLoadStepTotalBytes - lelemForm.OneRecordSizeInBytes;
                for (int i = startSp; i <= endSp; ++i)
                {
                    SeaPostDataUnit dataUnit = new SeaPostDataUnit(lelemForm.NumberOfIntegerData, lelemForm.NumberOfNonIntegerData);
                    for (int j = 0; j < lelemForm.NumberOfIntegerData; ++j)
                    {
                        dataUnit.IWORK[j] = binReader[elemType].ReadInt32();
                    }
                    for (int k = 0; k < lelemForm.NumberOfNonIntegerData; ++k)
                    {
                        if (lelemForm.BytesOfNonIntegerData == 8)
                        {
                            dataUnit.DWORK[k] = binReader[elemType].ReadDouble();
                        }
                        else
                        {
                            dataUnit.DWORK[k] = binReader[elemType].ReadSingle();
                        }
                    }
                    records.Add(dataUnit);
                    if (i < endSp)
                    {
                        binFile[elemType].Seek(bytesToNextRecord, SeekOrigin.Current);
                    }
                }
            }
            catch
            {
                records = null;
            }
            return records;
        }

        //8-10-2013: this method does not advance the streamer to the end of the record! so, now, while using the same noOfComp, one can use it to get several components for the same element sequence/id
        // elemType = 14; => BEAM (3)
        // seqIdx = 0; first beam
        // startCompIdx = 1; => -P => component index -P
        // noOfComp = 12; => -P => 12 components
        // startSp = 0
        // endSp = 0
        public static List<float[]> ReadManyComponents(int elemType, int elemSeqIdx, int startCompIdx, int noOfComp, int startSp, int endSp)
        {
            List<float[]> manyCompData = new List<float[]>();
            try
            {
                SeaStarElementDataSizes lelemForm = (SeaStarElementDataSizes)PostElementP00Formats[elemType];
                long pos = lelemForm.GetPosition(startCompIdx, elemSeqIdx, startSp);
                // Converts the absolute position into a relative skip so the loop can use one Seek
                // with SeekOrigin.Current for every step.
                long remaining_bytes_to_skip = pos - binFile[elemType].Position;
                for (int i = startSp; i <= endSp; ++i)
                {
                    // The stream is left after the last value read, so a later call computes its
                    // skip from there rather than from the start of the file.
                    binFile[elemType].Seek(remaining_bytes_to_skip, SeekOrigin.Current); // from current position just for the first record, otherwise Current = 0, so, we don't move further.
                    float[] compData = new float[noOfComp];
                    for (int j = 0; j < noOfComp; ++j)
                    {   //position may not be needed for every value
                        if (lelemForm.BytesOfNonIntegerData == 8)
                        {
                            compData[j] = (float)binReader[elemType].ReadDouble();
                        }
                        else
                        {
                            compData[j] = binReader[elemType].ReadSingle();
                        }
                    }
                    manyCompData.Add(compData);
                    // After the first record the stream sits noOfComp values past the start
                    // position, so one whole step minus what was read lands on the same component
                    // of the next step.
                    remaining_bytes_to_skip = lelemForm.OneLoadStepTotalBytes - (long)noOfComp * lelemForm.BytesOfNonIntegerData;
                }
            }
            catch
            {
                manyCompData = null;
            }
            return manyCompData;
        }
        public static float[] ReadComponent(int elemType, int seqIdx, int componentIdx, int startSn, int endSn, bool noSpecial)
        {
            // endSn must not be below startSn, or the array length is invalid and the method
            // throws before the try.
            float[] compData = new float[endSn - startSn + 1];
            bool changeSign = false;
            if (noSpecial)
            {
                if (elemType == 13)
                {
                    // Only when noSpecial is set are the same sign rules used as in the
                    // 12-component reads; otherwise raw values are returned.
                    changeSign = (componentIdx == 4 || componentIdx == 10);
                }
                else if (elemType == 2 && componentIdx == 4)
                {
                    // Type 2 component 4 is read from position 10 and negated, mirroring
                    // ReadBeam12Components.
                    componentIdx = 10;
                    changeSign = true;
                }
            }
            try
            {
                SeaStarElementDataSizes lelemForm = (SeaStarElementDataSizes)PostElementP00Formats[elemType];
                long pos = lelemForm.GetPosition(componentIdx, seqIdx, startSn);
                binFile[elemType].Seek(pos, SeekOrigin.Begin); // from beginning
                // Only one value is read per step, so skipping a full step minus one value reaches
                // the same component in the next step.
                long len1 = lelemForm.OneLoadStepTotalBytes - lelemForm.BytesOfNonIntegerData;
                // Bytes of non integer data is what is required
                for (int i = startSn; i <= endSn; ++i)
                {
                    int j = i - startSn;
                    if (lelemForm.BytesOfNonIntegerData == 8)
                    {
                        compData[j] = (float)binReader[elemType].ReadDouble();
                    }
                    else
                    {
                        compData[j] = binReader[elemType].ReadSingle();
                    }
                    if (changeSign)
                    {
                        compData[j] = -compData[j];
                    }
                    if (i < endSn)
                    {
                        binFile[elemType].Seek(len1, SeekOrigin.Current);
                    }
                }
            }
            catch
            {
                compData = null;
            }
            return compData;
        }


        ////////////////////////////////////////////////////////////////
        public static bool SeaPostFilesOpen(string lcFolder, int elemType)
        {
            // One stream per element type, indexed by type number, so types must be below
            // MaxFileNumber.
            if (binReader[elemType] == null)
            {
                // A stream without a reader is closed before reopening so the file handle is not
                // kept.
                if (binFile[elemType] != null)
                {
                    binFile[elemType].Close();
                    binFile[elemType] = null;
                }
                string localfile = FileUtil.GetFullName(lcFolder, "SSModel.p" + elemType.ToString());
                if (!System.IO.File.Exists(localfile))
                {
                    return false;
                }
                try
                {
                    // FileMode.Open with default sharing; the file stays open until
                    // SeaPostFilesClose or SeaPostReset.
                    binFile[elemType] = new FileStream(localfile, FileMode.Open);
                    binReader[elemType] = new BinaryReader(binFile[elemType]);
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
        public static void SeaPostFilesClose()
        {
            for (int i = 0; i < MaxFileNumber; ++i)
            {
                if (binReader[i] != null)
                {
                    binReader[i].Close();
                    binReader[i] = null;
                }
                if (binFile[i] != null)
                {
                    binFile[i].Close();
                    binFile[i] = null;
                }
            }
        }

        //loadStepEnd should equal to m_CvAnalysisView.NumOfLoadSteps_
        public static void ConvertSeaPostFilesToText(string lcFolder, int maxLS, SortedList SeaStar2CapViewNames, UnitSystem unit)
        {
            SetPostElementsFor(lcFolder);
            if (PostElementP00Formats == null) return;
            IList typeIds = PostElementP00Formats.GetKeyList();

            SortedList pef = new SortedList();
            int numOfMem = 0;
            foreach (int t in typeIds)
            {
                if (t == 2 ||
                    t == 3 ||
                    t == 4 ||
                    t == 13 ||
                    t == 14 ||
                    t == 21)
                {
                    SeaStarElementDataSizes lelemForm = (SeaStarElementDataSizes)PostElementP00Formats[t];
                    numOfMem += lelemForm.NumberOfElements;
                    pef.Add(t, lelemForm);
                }
            }
            if (numOfMem == 0) return;
            FrmStatusReport statusReport = new FrmStatusReport("Converting data for load case " + lcFolder, maxLS * numOfMem);
            StreamWriter sw = null;

            foreach (int t in typeIds)
            {
                // pef holds only the beam types kept above, so other types give null and are
                // skipped.
                SeaStarElementDataSizes lelemForm = (SeaStarElementDataSizes)pef[t];
                if (lelemForm != null && SeaPostFilesOpen(lcFolder, t))
                {
                    string analysisResultsName = FileUtil.GetFirstName(lcFolder);
                    string analysisResultsFolder = FileUtil.GetParentDirectory(lcFolder);
                    string elemType = MemberUtil.ElementTypes[MemberUtil.SeaStarToCapViewElementTypeNumbers[t]];
                    string txtFileName = FileUtil.GetFullName(analysisResultsFolder, "Member Forces for " + elemType + "-{" + analysisResultsName + "}.txt");
                    sw = null;
                    try
                    {
                        sw = new StreamWriter(txtFileName);
                    }
                    catch { }
                    if (sw == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Cannot open to write into a member forces file: " + txtFileName, "File Open Error");
                        return;
                    }
                    try
                    {
                        sw.WriteLine("0" + " //Version Number for Member Forces for " + elemType + " in unit of " + unit.GetCurrentUnits());
                        sw.WriteLine("//LS\tMemberName\tFi1\tFi2\tFi3\tMi1\tMi2\tMi3\tFj1\tFj2\tFj3\tMj1\tMj2\tMj3");
                        // Integer data at the start of every record is skipped. Positions here are
                        // taken sequentially, so records must be contiguous with no gaps.
                        long oneRecordS = (long)lelemForm.NumberOfIntegerData * lelemForm.BytesOfInteger;
                        // Assumes at least 12 non-integer values per record. After the first 12
                        // the rest of the record is skipped; with fewer, the skip would be
                        // negative.
                        long NonIntegerLength = (long)(lelemForm.NumberOfNonIntegerData - 12) * lelemForm.BytesOfNonIntegerData;
                        string[] AnalysisResultNames = new string[lelemForm.NumberOfElements];
                        foreach (string gtype in PostElementPhdOrders.GetKeyList())
                        {
                            int groupNumber = (int)PostElementPhdTypes[gtype];
                            if (t == groupNumber)
                            {
                                int memberIdJundPostV9 = (int)PostElementPhdOrders[gtype];
                                // Order numbers count from 1 in .phd order, so slot order - 1
                                // matches the record order within each step.
                                AnalysisResultNames[memberIdJundPostV9 - 1] = gtype;
                            }
                        }
                        float[] compData = new float[12];
                        float forceToUnitFactor = (float)unit.GetForceMultiplier(), momentToUnitFactor = (float)unit.GetMomentMultiplier();
                        // Reads every element of every step in file order, so rewinding is needed
                        // because other reads leave the shared stream anywhere.
                        binFile[t].Seek(0, SeekOrigin.Begin); // from beginning
                        // The bound is inclusive, so maxLS + 1 steps are written while the
                        // progress total counts maxLS * numOfMem.
                        for (int i = 0; i <= maxLS; ++i)
                        {   //this ending makes single load steps!
                            for (int j = 0; j < lelemForm.NumberOfElements; ++j)
                            {
                                statusReport.Next();
                                if (oneRecordS > 0)
                                {
                                    binFile[t].Seek(oneRecordS, SeekOrigin.Current); //skip the integer data of the record
                                }
                                for (int k = 0; k < 12; ++k)
                                {
                                    if (lelemForm.BytesOfNonIntegerData == 8)
                                        compData[k] = (float)binReader[t].ReadDouble();
                                    else
                                        compData[k] = binReader[t].ReadSingle();
                                }
                                binFile[t].Seek(NonIntegerLength, SeekOrigin.Current);   // jump the remaining data to the next record
                                // The same sign fixes as ReadBeam12Components are applied, so text
                                // export matches the values from GetBeam12EndForces.
                                if (t == 2)
                                {   //convert compresion to positive
                                    compData[3] = -compData[9];
                                }
                                else if (t == 13)
                                {   //beam 2-to-beam 3 //m4 8,9,12,13 conversion
                                    compData[3] = -compData[3];
                                    compData[9] = -compData[9];
                                }
                                sw.Write(i.ToString() + "\t");
                                sw.Write(SeaStar2CapViewNames[AnalysisResultNames[j]].ToString());
                                // Components 0-2 and 6-8 are forces and 3-5 and 9-11 are moments
                                // at ends i and j, matching the header row.
                                for (int k = 0; k < 3; ++k)
                                {
                                    compData[k] *= forceToUnitFactor;
                                    compData[k + 3] *= momentToUnitFactor;
                                    compData[k + 6] *= forceToUnitFactor;
                                    compData[k + 9] *= momentToUnitFactor;
                                }
                                for (int k = 0; k < 12; ++k)
                                {
                                    sw.Write("\t" + compData[k].ToString());
                                }
                                sw.WriteLine();
                            }
                        }
                        continue;
                    }
                    catch (Exception e)
                    {
                        // The error text goes into the same output file, so a partly written file
                        // ends with the message and trace.
                        sw.WriteLine("Fail to read and write member forces in to a text file: " + txtFileName + ".\r\n Error message: " + e.Message + "\r\n Static Trace: " + e.StackTrace);
                        continue;
                    }
                    finally
                    {
                        // The writer is closed per element type whether or not the export
                        // succeeded.
                        sw.Close();
                        sw.Dispose();
                    }
                }
            }
            statusReport.Exit();
        }
        public static int VersionNumber = 0;    // new feature 9-2-2014 - currently unused feature due to stress and force capacity ratios in post V9
    }

    public class SeaStarElementDataSizes
    {
        public int NumberOfIntegerData;     // zero int before nonintegers
        public int BytesOfInteger = 4;
        public int NumberOfNonIntegerData;  // components in case of beam elements
        public int BytesOfNonIntegerData = 4;
        public int OneRecordSizeInBytes;    // total number of bytes in a point-wise model, e.g. number of integers int*4, number of forces float*16, XX in point-wise
        public int OneLoadStepTotalBytes;   // this represents sum of the section-wise data points
        public int NumberOfElements;        // elements of a given type, but not a specific load step! element size is same on every load step

        public SeaStarElementDataSizes(string numberOfIntegerData, string bytesOfInteger,
            string numberOfNonIntegerData, string bytesOfNonIntegerData, int numberOfElements)
        {
            NumberOfIntegerData = int.Parse(numberOfIntegerData);
            BytesOfInteger = int.Parse(bytesOfInteger);
            NumberOfNonIntegerData = int.Parse(numberOfNonIntegerData);
            BytesOfNonIntegerData = int.Parse(bytesOfNonIntegerData);
            OneRecordSizeInBytes = GetOneRecordSizeInBytes();
            // All elements of one type share a record size, so one step is count times record
            // size.
            OneLoadStepTotalBytes = numberOfElements * OneRecordSizeInBytes;
            NumberOfElements = numberOfElements;
        }

        //returned integer result is a byte number
        public int GetOneRecordSizeInBytes()
        {
            return NumberOfIntegerData * BytesOfInteger + NumberOfNonIntegerData * BytesOfNonIntegerData;
        }

        public long GetPosition(int componentIdx, int elementSeqIdx, int loadStep)
        {
            // Byte offset of a component inside one load step: indices are 1-based, each record is
            // OneRecordSizeInBytes long. Example with 0 integers, 16 components of 4 bytes, 10
            // elements: component 3 of element 2 at step 1 gives (2*4)+(1*64)+640*1 = 712.
            return GetRecordPosition(elementSeqIdx, loadStep) + (long)NumberOfIntegerData * BytesOfInteger + (componentIdx - 1) * BytesOfNonIntegerData;
        }

        /// <summary>
        /// Byte offset of the start of an element's record, its integers first, at a load step.
        /// </summary>
        public long GetRecordPosition(int elementSeqIdx, int loadStep)
        {
            long firstRecordPos = (elementSeqIdx - 1) * OneRecordSizeInBytes;
            // Load steps are 0-based and each step holds all records of this type back to back, so
            // step n starts n * OneLoadStepTotalBytes into the file.
            long prevRecPos = (long)OneLoadStepTotalBytes * (long)loadStep;
            return firstRecordPos + prevRecPos;
        }
    }
    public class SeaStarNodeDisp
    {
        public string AnalysisCaseFullName;     // name
        public int NuOfNodes;      // number of nodes
        public int NuOfEquations;  // 6 x number of nodes - including fixed [restraints] nodes
        public int[] Equations;    //node displacement mapping into the displacement vector = ith = 6 * node_number + [1, 2, 3, ..., 6] - ith seq. number of node; value (6 * node_number + [1, 2, 3, ..., 6])
        public int LoadStepNumber = -1; // load step number = -1
        public double Time;
        public double[] DisplacementVector; // double deformations[1.] - from system flat top, 2. - TD, 3. TL

        public SeaStarNodeDisp() { }

        // this method takes fill name w path to load case and save it.
        public SeaStarNodeDisp(string analysisCaseFullName)
        {
            AnalysisCaseFullName = analysisCaseFullName;
        }

        public bool NeedToRefreshData(SeaStarNodeDisp ssnd)
        {
            if (LoadStepNumber != ssnd.LoadStepNumber) return true;
            if (!ObjectUtil.Equal(AnalysisCaseFullName, ssnd.AnalysisCaseFullName)) return true;
            // A zero node count forces a refresh even when step and name match.
            if (NuOfNodes == 0) return true;                                       // required, if SeaPostRpro() fails...
            return false;
        }
    }
}
