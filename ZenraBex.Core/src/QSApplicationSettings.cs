using System;
using System.IO;
using System.Security.Permissions;
using System.Security;
using System.Configuration;
using Microsoft.Win32;

namespace ZenraBex
{
	/// <summary>
	/// A class to store and restore application-wide settings of ZenraBex
	/// </summary>
	public partial class QSApplicationSettings
	{
		private const string c_NullString = "null";
		private const string c_QSApplicationSettingsXMLString = "QSApplicationSettings.xml";

		private const string c_FileVersionString = "FileVersion";

		private const string c_IsRegulatoryString = "IsRegulatory";
		private const string c_AllowPostRunSupermixEditingString = "AllowPostRunSupermixEditing";

		private static int m_FileVersion;

		private static bool m_IsRegulatory;
		private static bool m_AllowPostRunSupermixEditing;
		private static bool m_IsLocalRegulatoryAuthentication;

		private const string c_IsLocalRegulatoryAuthenticationString = "IsLocalRegulatoryAuthentication";

		public static int FileVersion
		{
			get
			{
				return m_FileVersion;
			}
			set
			{
				m_FileVersion = value;
			}
		}
		public static bool IsRegulatory
		{
			get
			{
				return m_IsRegulatory;
			}
			set
			{
				m_IsRegulatory = value;
			}
		}
		public static bool AllowPostRunSupermixEditing
		{
			get
			{
				return m_AllowPostRunSupermixEditing;
			}
			set
			{
				m_AllowPostRunSupermixEditing = value;
			}
		}
		public static bool IsLocalRegulatoryAuthentication
		{
			get
			{
				return m_IsLocalRegulatoryAuthentication;
			}
			set
			{
				m_IsLocalRegulatoryAuthentication = value;
			}
		}
		static QSApplicationSettings()
		{
			//Set the application-wide settings to their defaults
			SetDefaults();
		}

		/// <summary>
		/// Function (re)sets the static QSApplicationSettings to their initial default values
		/// </summary>
		private static void SetDefaults()
		{
			//Defaults whether a user has regulatory rights by default they don't.
			FileVersion = 1;
			IsRegulatory = false;
			AllowPostRunSupermixEditing = false;
			IsLocalRegulatoryAuthentication = true;
		}

		/// <summary>
		/// Reads the settings from the QSApplicationSettings.xml file.
		/// </summary>
		public static void ReadSettings()
		{
			try
			{
				ExeConfigurationFileMap configFileMap = new ExeConfigurationFileMap();

				// the file that has to be decrypted is copied in Temp
				string tempFilePath = Path.GetTempFileName();

				System.Configuration.Configuration config = null;
				try
				{
				string encrytedFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, c_QSApplicationSettingsXMLString);
				if (FileCryptor.GetInstance.IsXmlFileEncryted(encrytedFilePath))
				{
					// is encrypted
					// place a decrypted copy of the encryted file from  base directory to Temp directory
					FileCryptor.GetInstance.DecryptFile(encrytedFilePath, tempFilePath);

					// sets the path of the configuration file 
					configFileMap.ExeConfigFilename = tempFilePath;
				}
				else
				{
					// is not encrypted
					// sets the path to the file in the base directory
					configFileMap.ExeConfigFilename = encrytedFilePath;
				}

				// sets the path of the configuration file to the file from the given path 
				config = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);
				}
				finally
				{
				// delete the decrypted copy from Temp path
				try
				{
					File.Delete(tempFilePath);
				}
				catch (Exception)
				{ }
				}

				//Convert the Configuration into usable settings
				AssignSettings(config);
			}
			catch (Exception ex)
			{
				throw (ex);
			}
		}

		private static void AssignSettings(System.Configuration.Configuration config)
		{
			//Remove settings so anything not found revert to default.
			SetDefaults();

			if (config.AppSettings.Settings[c_FileVersionString] != null)
				FileVersion = Convert.ToInt32(config.AppSettings.Settings[c_FileVersionString].Value);

			if (config.AppSettings.Settings[c_IsRegulatoryString] != null)
				IsRegulatory = Convert.ToBoolean(config.AppSettings.Settings[c_IsRegulatoryString].Value);

			if (config.AppSettings.Settings[c_AllowPostRunSupermixEditingString] != null)
				AllowPostRunSupermixEditing = Convert.ToBoolean(config.AppSettings.Settings[c_AllowPostRunSupermixEditingString].Value);

			if (config.AppSettings.Settings[c_IsLocalRegulatoryAuthenticationString] != null)
				IsLocalRegulatoryAuthentication = Convert.ToBoolean(config.AppSettings.Settings[c_IsLocalRegulatoryAuthenticationString].Value);

			QSApplicationSettings.ColorCalibration.AssignSettings(config);

			QSApplicationSettings.SPDecisionTree.AssignSettings(config);
		}
	}
}
