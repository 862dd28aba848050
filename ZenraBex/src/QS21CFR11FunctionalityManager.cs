using System;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

namespace ZenraBex
{
    /// <summary>
    /// 21 CFR Part 11 mode: the audit trail of the open plate and the user's permissions. The mode
    /// is on only when QSApplicationSettings.IsRegulatory is set; with it off every check passes.
    /// With it on, the user's role comes from membership of the group AdministratorGroup or
    /// OperatorGroup (a local group with IsLocalRegulatoryAuthentication, else a group of the
    /// user's domain); a user in neither group is refused everything.
    /// </summary>
    public class QS21CFR11FunctionalityManager
    {
        public enum UserRole { None, Operator, Administrator }
        public const string AdministratorGroup = "QSAdministrator";
        public const string OperatorGroup = "QSOperator";

        private readonly StringBuilder existingLogEntries = new StringBuilder();
        private readonly StringBuilder newLogEntries = new StringBuilder();
        private UserRole? role;

        public static bool Is21CFR11FunctionalityEnabled { get { return QSApplicationSettings.IsRegulatory; } }

        public string CurrentUserName { get { return Environment.UserName; } }

        /// <summary>Text added to the application name in titles and exports.</summary>
        public string AppTitleString { get { return Is21CFR11FunctionalityEnabled ? " (21 CFR Part 11, " + Role + ")" : ""; } }

        public UserRole Role
        {
            get
            {
                if (!Is21CFR11FunctionalityEnabled) return UserRole.Administrator;
                if (!role.HasValue)
                {
                    WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                    string prefix = QSApplicationSettings.IsLocalRegulatoryAuthentication ? "" : Environment.UserDomainName + "\\";
                    role = principal.IsInRole(prefix + AdministratorGroup) ? UserRole.Administrator
                        : principal.IsInRole(prefix + OperatorGroup) ? UserRole.Operator : UserRole.None;
                }
                return role.Value;
            }
        }

        /// <summary>Plate files, templates and experiments may be created or changed (administrators only in regulated mode).</summary>
        public bool IsSaveFunctionalityEnabled { get { return Role == UserRole.Administrator; } }

        /// <summary>The audit trail of the plate: the entries read from its file, then the ones added since.</summary>
        public string PlateLogEntries { get { return existingLogEntries.ToString() + newLogEntries.ToString(); } }

        public void AddLogEntry(string entry)
        {
            newLogEntries.AppendFormat("{0} {1}: {2}{3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), CurrentUserName, entry, Environment.NewLine);
        }

        public void ClearLogEntries()
        {
            existingLogEntries.Clear();
            newLogEntries.Clear();
        }

        /// <summary>The audit trail read from an opened plate file; new entries follow it.</summary>
        public void SetExistingLogEntries(string entries)
        {
            existingLogEntries.Clear();
            existingLogEntries.Append(entries);
            if (entries.Length > 0 && !entries.EndsWith(Environment.NewLine)) existingLogEntries.Append(Environment.NewLine);
        }

        private bool Allow(bool allowed, string action)
        {
            if (!allowed)
                MessageBox.Show(string.Format("User {0} ({1}) is not allowed to {2}.", CurrentUserName, Role, action), "21 CFR Part 11",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            return allowed;
        }

        /// <summary>In regulated mode the user must hold a role and confirm signing in under it.</summary>
        public bool CanUserAccessApplication()
        {
            if (!Is21CFR11FunctionalityEnabled) return true;
            if (!Allow(Role != UserRole.None, "use this application; membership of " + AdministratorGroup + " or " + OperatorGroup + " is required"))
                return false;
            bool yes = MessageBox.Show(string.Format("Sign in as {0} with {1} rights?", CurrentUserName, Role), "21 CFR Part 11",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            if (yes) AddLogEntry(string.Format("User signed in with {0} rights.", Role));
            return yes;
        }

        public bool CanUserEditSetup() { return Role != UserRole.None; }
        public bool CanUserEditManualOrAutoAnalysis() { return Role == UserRole.Administrator; }
        public bool CanUserRunPlate() { return Allow(Role != UserRole.None, "run a plate"); }
        public bool CanUserPrint() { return Allow(Role != UserRole.None, "print"); }
        public bool CanUserExportCSV() { return Allow(Role != UserRole.None, "export results"); }
        public bool CanUserDeleteWells() { return Allow(Role == UserRole.Administrator, "delete wells"); }
        public bool CanUserReprocessRawData() { return Allow(Role == UserRole.Administrator, "reprocess raw data"); }
        public bool CanUserExportQLP() { return Allow(Role == UserRole.Administrator, "export an unregulated plate file"); }
        public bool CanUserOverlayTemplate() { return Allow(Role == UserRole.Administrator, "overlay a template"); }

        /// <summary>Operators may save only the results of a run; quiet suppresses the refusal message.</summary>
        public bool CanUserSaveQLPFile(bool runResults, bool quiet)
        {
            bool allowed = IsSaveFunctionalityEnabled || (runResults && Role == UserRole.Operator);
            return quiet ? allowed : Allow(allowed, "save the plate file");
        }
    }
}
