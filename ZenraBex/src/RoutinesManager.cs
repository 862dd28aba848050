/*
 * Builds full paths for routine scripts and a config file by choosing one of three folders. The
 * settable static RunWithSpecialRoutines flag takes priority. Otherwise a saved application
 * setting turns on the override folder. Otherwise each instance uses the standard folder it was
 * given when constructed. CurrentRoutinesFolder checks these flags again on every call, so
 * GetRoutineFullPath and the Get wrappers follow mode changes made after construction. The paths
 * are only joined with Path.Combine, and no file is checked for existence.
 */
using System.IO;

namespace ZenraBex
{
	public class RoutinesManager
	{
		public const string RoutinesTopDirectory = @"C:\DrariRel\Routines";
		public const string DravaRelConfigFileName = "DravaRel.ini";
		public const string MainRoutineName = "MainWell.qtl";
		public const string PreMainRoutineName = "MainPre.qtl";
		public const string PostMainRoutineName = "MainPost.qtl";
		public const string StopPeristalticPumpRoutineName = "StopPeristalticPump.qtl";
		public const string TurnOffLEDsandPMTsRoutineName = "TurnOffLEDsandPMTs.qtl";
		public const string DrariRelRoutinesSpecialMainWellPath = @"C:\DrariRel\Routines\Special\MainWell.qtl";


		// current routines lookup order:
		//	1. Special Routines.





		public const string SpecialRoutinesFolder = @"C:\DrariRel\Routines\Special";
		public static bool RunWithSpecialRoutines { get; set; }

		public static bool RunWithOverrideRoutines
		{
			// Override mode counts only while special mode is off, so special mode always wins
			// even when the setting is on.
			get { return   Properties.Settings.Default.OverrideRoutinesFolder  && !RunWithSpecialRoutines;		}
		}

		public static bool RunWithStandardRoutines	// that is, not special or override
		{
			// The three mode properties are built so that exactly one of them is true at any time.
			get { return !RunWithSpecialRoutines && !RunWithOverrideRoutines;	}
		}

		public static string OverrideRoutinesFolder
		{
			get {return Properties.Settings.Default.OverrideFolderPath; }
		}

		public static string DefaultStandardRoutinesSysRevFolder
		{
			// Reads the folder through the static MainForm.QSMainForm instance, so that form
			// object must already be set when this is read.
			get {return MainForm.QSMainForm.instrumentSystemVersionSpecifics.RoutineDirectory;}
		}

		/// <summary>
		/// Set only in the constructor and has no setter, so it stays fixed for the life of the
		/// instance.
		/// </summary>
		string _standardRoutinesSysRevFolder  ;
		public string StandardRoutinesSysRevFolder	//all instances of RoutineManager can have a different folder name
		{
			get {return _standardRoutinesSysRevFolder; }
		}


		/// <summary>
		/// By default the argument is joined under C:\DrariRel\Routines\Standard, so "X" gives
		/// C:\DrariRel\Routines\Standard\X. Pass false to use the argument as the whole folder path.
		/// </summary>
		public RoutinesManager(string standardRoutinesSysRevFolder, bool combineFolderToRoutinesStandardPath =true)
		{
			// Path.Combine returns its second argument unchanged when that argument is rooted, so
			// passing "D:\R" gives "D:\R" even when combining is on.
			if (combineFolderToRoutinesStandardPath) 
			{
				_standardRoutinesSysRevFolder =  Path.Combine(@"C:\DrariRel\Routines\Standard", standardRoutinesSysRevFolder);
			}
			else {
				_standardRoutinesSysRevFolder= standardRoutinesSysRevFolder;
			}

		}

		public string CurrentRoutinesFolder
		{
			get
			{
				if (ZenraBex.RoutinesManager.RunWithSpecialRoutines)
				{
					return ZenraBex.RoutinesManager.SpecialRoutinesFolder;
				}
				else
				{
					if (ZenraBex.RoutinesManager.RunWithOverrideRoutines)
					{
						return ZenraBex.RoutinesManager.OverrideRoutinesFolder;
					}
					else
					{
						return StandardRoutinesSysRevFolder;
					}
				}

			}

		}

		public string GetRoutineFullPath(string routineName)
		{
			// In standard mode with constructor argument "X", passing "MainWell.qtl" gives
			// C:\DrariRel\Routines\Standard\X\MainWell.qtl.
			return Path.Combine(CurrentRoutinesFolder, routineName);
		}

		public string GetMainRoutine()
		{
			return this.GetRoutineFullPath(MainRoutineName);
		}

		public string GetPreMainRoutine()
		{
			return this.GetRoutineFullPath(PreMainRoutineName);
		}

		/// <summary>
		/// The config file is looked up in the same folder as the routines, so changing the mode
		/// also changes which config file is used.
		/// </summary>
		public string GetDravaRelConfigFile()
		{
			return this.GetRoutineFullPath(DravaRelConfigFileName);
		}



	}
}
