/*
 * Keeps a folder, a resolved input path and a location code for a file whose bare name each
 * subclass supplies through FileName(). The path is built lazily: SetInputfile builds it only
 * while it is null, through ResetInputfile, which stores the code and the result of
 * GetInputFileFullName. With a folder set, code 0 joins folder and name, and any other code uses
 * the folder's parent. Without a folder, the static overload resolves the name through project or
 * load-case helpers.
 */
using System;

using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>这是应力谱文件（名）的基类.
	/// </summary>
	public abstract class FatigueFile
	{
		/// <summary>文件夹。 只到文件所在的目录
		/// 注意：不到文件名。
		/// </summary>
		public string FolderName;
		/// <summary>输入文件名。 
		/// 如果初始化时为null，需要第一次引用时，自动把FolderName（如果没有，就用当前路径）和 文件所在位置、默认文件名，三者组合。
		/// </summary>
		public string InputFileName;
		/// <summary>    定义 0「当前工程目录」    1「上级目录」   描述了FolderName的物理情况，主要和设置一起使用！。
		/// </summary>
		public int FileLocation;

		/// <summary>应力谱文件名，不能带绝对路径。
		/// </summary>
		/// <returns></returns>
		public abstract string FileName();

		public FatigueFile(string folderName)
		{
			FolderName = folderName;
		}

		public FatigueFile()
		{
		}

		public FatigueFile(FatigueFile fatFile)
		{
			Set(fatFile);
		}

		/// <summary>
		/// Copies the resolved path as it is without rebuilding it, so the copy keeps the source's
		/// path.
		/// </summary>
		public void Set(FatigueFile fatFile)
		{
			FolderName = fatFile.FolderName;
			InputFileName = fatFile.InputFileName;
			FileLocation = fatFile.FileLocation;
		}

		/// <summary>
		/// fatFile must not be null, because its fields are read directly.
		/// </summary>
		public bool EqualD(FatigueFile fatFile)
		{
			if (!ObjectUtil.Equal(FolderName, fatFile.FolderName))
				return false;
			if (!ObjectUtil.Equal(InputFileName, fatFile.InputFileName))
				return false;
			if (FileLocation != fatFile.FileLocation)
				return false;
			return true;
		}

		/// <summary>初始化额外的数据，如：应力谱绝对路径等。主要用在确实得到工程名 FolderName后再确定丘比文件路径等。
		/// </summary>
        public void SetInputfile()
        {
			// A path that is already set is kept, so FolderName must be assigned before the first
			// call for the folder to count.
			if (InputFileName == null)
				ResetInputfile(FileLocation);
        }

		/// <summary>导致InputFileName的变化的唯一一个函数。
		/// 相当于析构一个新对象，而不仅仅修改。
		/// </summary>
		/// <param name="dataLocation"></param>
		public void ResetInputfile(int dataLocation)
		{
			FileLocation = dataLocation;
			InputFileName = GetInputFileFullName(dataLocation);
		}

		/// <summary> //应力谱路径和名称，分三种情况，  数据有三个来源。
		/// 1.工程路径
		/// 2.工况组路径
		/// 3.应力谱名称
		/// </summary>
		/// <returns></returns>
        public string GetInputFileFullName(int dataLocation)
        {
			if (FolderName == null)
				return GetInputFileFullName(dataLocation, FileName());
			else
			{
				string fullName = null;
				if (dataLocation == 0)
					fullName = FileUtil.GetFullName(FolderName, FileName());
				else
				{
					string parent = FileUtil.GetParentDirectory(FolderName);
					// Only code 1 steps past a parent whose path contains ".mlc", so the file is
					// sought one level higher.
					if (dataLocation == 1 && parent.Contains(".mlc"))//工程为XXX.mlc时，默认其父目录数据。
						parent = FileUtil.GetParentDirectory(parent);
					fullName = FileUtil.GetFullName(parent, FileName());
				}

				return fullName;
			}
		}

        public static string GetInputFileFullName(int dataLocation, string fileName)
        {
			string fullName = null;
			// Code 2 joins the name with a backslash onto the parent of the load-case full name.
			// Code 0 and any unlisted code fall to the load-case helper.
			if (dataLocation == 1)
				fullName = ProjectUtil.GetFullName(fileName);
			else if (dataLocation == 2)
				fullName = FileUtil.GetParentDirectory(LoadCaseUtil.GetLoadCaseFullName()) + "\\" + fileName;
			else
				fullName = LoadCaseUtil.GetFullName(fileName);

			return fullName;
        }
    }

}
