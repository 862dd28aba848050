using System.Reflection;

namespace ZenraBex
{
    /// <summary>
    /// Name and version of the running program, as written into .qlb files and shown in titles.
    /// </summary>
    public static class QSVersion
    {
        static Assembly App { get { return Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly(); } }

        public static string GetAppName()
        {
            var title = (AssemblyTitleAttribute)App.GetCustomAttribute(typeof(AssemblyTitleAttribute));
            return title != null && title.Title.Length > 0 ? title.Title : App.GetName().Name;
        }

        /// <summary>
        /// The version with the given number of parts (1 to 4), e.g. 4 gives "1.2.0.0".
        /// </summary>
        public static string GetAppVersion(int fieldCount = 4)
        {
            return App.GetName().Version.ToString(fieldCount);
        }

        public static string GetAppNameAndVersion()
        {
            return GetAppName() + " " + GetAppVersion(4);
        }
    }
}
