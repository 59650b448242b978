/*
 * Keeps string settings in the data slots of the current AppDomain, so every assembly loaded in
 * that domain reads the same values without passing them around. SetValue stores a value; GetValue
 * reads it back as text, or returns the given default when the key is missing or the read throws.
 * Both swallow exceptions. Calling InitAppDomain stores the language, help URL, product and
 * sub-product names that the ApplicationData path helpers read; until then those lookups get their
 * defaults. The remaining members are getters and setters over fixed keys, plus checks on the
 * sub-product value.
 */
using TelvoTor.ProgressBar;
using TelvoTor.Utilities.WebUtils;
using System;

namespace TelvoTor.Utilities.AppDomainUtils
{
	public class ConfigAppDomain
	{
		/// <summary>
		/// These key names are public and writable, so reassigning one redirects every later read
		/// and write through it.
		/// </summary>
		public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
		public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
		public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

		/// <summary>
		/// Returns an empty string when the key is unset.
		/// </summary>
		public static string GetComponentLibaryPathToMetricOrImperial()
		{
			return(GetValue("PelreLiaRevitBidExtentionsE28.LibraryPathFull", ""));
		}

		public static void SetComponentLibaryPath(string path)
		{
			try
			{
				SetValue("PelreLiaRevitBidExtentionsE28.LibraryPath", path);
			}
			catch
			{
			}
		}

		public static string GetComponentLibaryPath()
		{
			return(GetValue("PelreLiaRevitBidExtentionsE28.LibraryPath", ""));
		}

		public static void SetComponentLibaryPathDomain(string path)
		{
			try
			{
				SetValue("TelvoTor.Domain.LibraryPath", path);
			}
			catch
			{
			}
		}

		/// <summary>
		/// GetValue already returns the default on failure, so this catch is a second guard.
		/// </summary>
		public static string GetComponentLibaryPathDomain()
		{
			try
			{
				return(GetValue("TelvoTor.Domain.LibraryPath", ""));
			}
			catch
			{
			}

			return "";
		}

		public static string GetComponentDataFolderPathDomain()
		{
			try
			{
				return(GetValue("Ac.Domain.DataFolderPath", ""));
			}
			catch
			{
			}

			return "";
		}

		public static void SetValue(string code, string value)
		{
			try
			{
				// The value is stored as an object, and GetValue hands back its ToString result.
				AppDomain.CurrentDomain.SetData(code, value);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Example: for a key never set, GetValue(k, x) returns x; for a stored empty string it
		/// returns the empty string, not x.
		/// </summary>
		public static string GetValue(string code, string defaulValue)
		{
			try
			{
				var value = AppDomain.CurrentDomain.GetData(code);
				if(value != null)
				{
					return value.ToString();
				}

				return defaulValue;
			}
			catch
			{
			}

			return defaulValue;
		}

		/// <summary>
		/// True when either the sub-product key or the CLT key equals DOCUMENTATION exactly. The
		/// comparison is case-sensitive, and a missing key counts as empty.
		/// </summary>
		public static bool IsSmartDocumentation()
		{
			var value = GetValue("ApplicationData_SubProductE28", "");
			if(value == "DOCUMENTATION")
			{
				return true;
			}
			var valueClt = GetValue("ApplicationData_SubProductE28CLT", "");
			if(valueClt == "DOCUMENTATION")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only CLT or OAK, in exactly that case, count.
		/// </summary>
		public static bool IsWoodFramingClt()
		{
			var value = GetValue("ApplicationData_SubProductE28", "");
			if(value == "CLT" || value == "OAK")
			{
				return true;
			}
			return false;
		}

		public static bool IsWoodFramingCltOrSmartDocumentation()
		{
			if(IsWoodFramingClt())
			{
				return true;
			}
			if(IsSmartDocumentation())
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Order: the four keys are set, the progress cancel button is hidden, then the active
		/// function is reset to empty. An exception ends the remaining steps silently.
		/// </summary>
		public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductE28, string ApplicationData_SubProductE28, string HelpURL)
		{
			try
			{
				SetValue("PelreLiaRevitBidExtentionsE28.LocalizationLanguage", LocalizationLanguage);
				SetValue("PelreLiaRevitBidExtentionsE28.HelpURL", HelpURL);
				SetValue("ApplicationData_ProductE28", ApplicationData_ProductE28);
				SetValue("ApplicationData_SubProductE28", ApplicationData_SubProductE28);
				Progress.HideCancelButton();
				SetValue("PelreLiaRevitBidExtentionsE28.ActiveFunction", "");
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Runs the four-argument setup, then stores the display name.
		/// </summary>
		public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductE28, string ApplicationData_SubProductE28, string HelpURL, string ComponentDisplayName)
		{
			InitAppDomain(LocalizationLanguage, ApplicationData_ProductE28, ApplicationData_SubProductE28, HelpURL);
			SetComponentDisplayName(ComponentDisplayName);
		}

		public static void SetComponentDisplayName(string ComponentDisplayName)
		{
			SetValue("PelreLiaRevitBidExtentionsE28.ComponentDisplayName", ComponentDisplayName);
		}
		
		public static void SetComponentName(string componentName)
		{
			SetValue("PelreLiaRevitBidExtentionsE28.ComponentName", componentName);
		}

		public static string GetComponentDisplayName()
		{
			return GetValue("PelreLiaRevitBidExtentionsE28.ComponentDisplayName", "");
		}

		public static void SetActiveFunction(string value)
		{
			SetValue("PelreLiaRevitBidExtentionsE28.ActiveFunction", value);
		}

		public static string GetActiveFunction()
		{
			return GetValue("PelreLiaRevitBidExtentionsE28.ActiveFunction", "");
		}

		public static string GetComponentName()
		{
			return GetValue("PelreLiaRevitBidExtentionsE28.ComponentName", "tools4revit");
		}

		public static void SetDisplayVersion(string displayVersion)
		{
			SetValue("PelreLiaRevitBidExtentionsE28.DisplayVersion", displayVersion);
		}

		public static string GetDisplayVersion()
		{
			return GetValue("PelreLiaRevitBidExtentionsE28.DisplayVersion", "");
		}

		public static void SetComponentProgramDataForlder(string programDataForlder)
		{
			SetValue("PelreLiaRevitBidExtentionsE28.ProgramDataForlder", programDataForlder);
		}

		public static string GetComponentProgramDataForlder()
		{
			return GetValue("PelreLiaRevitBidExtentionsE28.ProgramDataForlder", "");
		}

		/// <summary>
		/// Opens the stored help URL only when it is non-empty; errors are swallowed.
		/// </summary>
		public static void ShowHelp()
		{
			try
			{
				var url = GetHelpUrl();
				if(!string.IsNullOrEmpty(url))
				{
					HttpLinkLauncher.OpenLink(url);
				}
			}
			catch(Exception)
			{
			}
		}

		public static string GetHelpUrl(string defaultValue = "")
		{
			return GetValue("PelreLiaRevitBidExtentionsE28.HelpURL", defaultValue);
		}

		public static void SetComponentLibraryUnitType(string unitType)
		{
			try
			{
				SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
			}
			catch
			{
			}
		}

		public static string GetComponentLibraryUnitType()
		{
			try
			{
				return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
			}
			catch
			{
			}

			return "";
		}

		/// <summary> Это старый метод. Нужно использовать <see cref="ShowHelp"/> </summary>
		public static string GetHelpAdress(Ac.Products.Component component)
		{
			// Finds the AppGuid parameter and reads the key made of its value plus HelpUrl, so
			// value X reads key XHelpUrl. Returns empty when the parameter, its value or the
			// stored URL is blank, or on error.
			try
			{
				var appGuid = component.Parameters.Find(x => x.Key == "AppGuid");
				if(appGuid != null && !string.IsNullOrWhiteSpace(appGuid.Value))
				{
					var urlHelp = GetValue(appGuid.Value + "HelpUrl", "");
					if(!string.IsNullOrWhiteSpace(urlHelp))
					{
						return(urlHelp);
					}
				}
			}
			catch
			{
			}

			return string.Empty;
		}

		/// <summary>
		/// Null or blank input stores en.
		/// </summary>
		public static void SetDesiredLanguage(string twoLetterIsoLanguage)
		{
			if(string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
			{
				twoLetterIsoLanguage = "en";
			}
			SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
		}

		public static string GetDesiredLanguage(string defaultValue = "en")
		{
			return GetValue(DesiredLanguageDomainKey, defaultValue);
		}

		public static string GetDockVendorDomainValue(string defaultValue)
		{
			return GetValue(SmartDockVendorDomainKey, defaultValue);
		}

		public static string GetPanelNameBySmartDock()
		{
			return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
		}
	}
}
