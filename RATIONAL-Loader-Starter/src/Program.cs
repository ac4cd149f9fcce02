/*
 * Starts a loader executable in a separate application domain, but only after confirming that the
 * current user holds Modify rights on the application folder and its binaries subfolder. Main sets
 * the working folder and checks both folders. Then setEnvironment fills the shared path fields and
 * applies a domain policy, and startApplication uses those fields to run the loader. When the
 * loader returns and an update marker file is present, the marker and the update folder are
 * removed and the loader is started again. Any failure ends the program silently.
 */
using System;
using System.IO;
using System.Security;
using System.Security.AccessControl;
using System.Security.Policy;
using System.Security.Principal;
using System.Security.Permissions;
using System.Windows.Forms;

namespace com.rational.ag.loader.starter
{
    static class Program
    {
        /// <summary>
        /// Ruta base o directorio principal del appdomain.
        /// </summary>
        private static String startupPath;
        /// <summary>
        /// Set by setEnvironment and read by startApplication, so setEnvironment must run first.
        /// </summary>
        private static String assemblyPath;
        private static String cachePath;
        private static AppDomain domain;

        /// <summary>
        /// Punto de entrada principal de la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Every exception is swallowed here, so a failed check or launch just ends the process
            // with no message.
            try
            {
                // The paths below are relative to the current folder, and must be those of the
                // application base the loader's domain gets.
                Directory.SetCurrentDirectory(AppDomain.CurrentDomain.SetupInformation.ApplicationBase);
                // Throws UnauthorizedAccessException when the rights are missing, which stops the
                // launch before any file is moved.
                checkPermissions(Directory.GetCurrentDirectory());
                checkPermissions(Directory.GetCurrentDirectory() + "/binaries/");
                setEnvironment();
                startApplication();
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (IOException)
            {
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Walks the folder's access rules, inherited ones included, and acts only on rules for
        /// groups or users the current principal belongs to. For example, an allow of FullControl
        /// for one of the user's groups sets the flag, but a later deny of only Write for another
        /// of the user's groups clears it and ends the loop. Having no matching allow rule at all
        /// also leads to the exception.
        /// </summary>
        public static void checkPermissions(String directoryPath)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(directoryPath);
            DirectorySecurity acl = directoryInfo.GetAccessControl();
            AuthorizationRuleCollection rules = acl.GetAccessRules(true, true, typeof(NTAccount));
            WindowsIdentity currentUser = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(currentUser);
            bool hasModifyRights = false;
            foreach (AuthorizationRule rule in rules)
            {
                FileSystemAccessRule fsAccessRule = rule as FileSystemAccessRule;
                if (fsAccessRule == null)
                    continue;
                // An allow rule qualifies only with all the Modify rights; a deny rule with any of them.
                bool isDeny = fsAccessRule.AccessControlType == AccessControlType.Deny;
                // A deny rule with only ReadData set still counts, since ReadData is part of
                // Modify.
                if (isDeny ? (fsAccessRule.FileSystemRights & FileSystemRights.Modify) > 0
                    : (fsAccessRule.FileSystemRights & FileSystemRights.Modify) == FileSystemRights.Modify)
                {
                    NTAccount ntAccount = rule.IdentityReference as NTAccount;
                    if (ntAccount == null)
                        continue;
                    // Accounts whose name contains "Dominio" are passed over, whatever their
                    // rights.
                    if ((ntAccount.Value).Contains("Dominio"))
                        continue;
                    if (principal.IsInRole(ntAccount.Value))
                    {
                        // A deny rule outweighs any allow rule, whatever their order.
                        hasModifyRights = !isDeny;
                        if (isDeny)
                            break;
                    }
                }
            }

            if (!hasModifyRights)
                throw new UnauthorizedAccessException();
        }

        /// <summary>
        /// The rename happens only when the new name is free, so an existing file under that name
        /// is never overwritten, and the assembly path below expects the new name.
        /// </summary>
        private static void setEnvironment()
        {
            //Check if we still have the old launcher: if so, simply rename it
            if (File.Exists("binaries/RATIONALoader.exe") && !File.Exists("binaries/RATIONAL-Loader-iCombi.exe"))
            {
                File.Move("binaries/RATIONALoader.exe", "binaries/RATIONAL-Loader-iCombi.exe");
            }

            startupPath = Directory.GetCurrentDirectory();
            assemblyPath = Path.Combine(startupPath, "binaries/RATIONAL-Loader-iCombi.exe");
            cachePath = Path.Combine(startupPath, "binaries/cache/");

            //Configuración de privilegios
            var permissions = new PermissionSet(PermissionState.Unrestricted);
            var securityPolicy = PolicyLevel.CreateAppDomainLevel();

            //Denegar acceso a permisos externos
            permissions.AddPermission(new FileIOPermission(FileIOPermissionAccess.NoAccess, startupPath));
            securityPolicy.RootCodeGroup.PolicyStatement = new PolicyStatement(permissions);

            // The policy is a root code group carrying the permission set built above.
            AppDomain.CurrentDomain.SetAppDomainPolicy(securityPolicy);
        }

        private static void startApplication()
        {
            try
            {
                var currentDomain = AppDomain.CurrentDomain;
                // Shadow copying runs the loader from copies under the cache folder, so files in
                // binaries can be replaced while it runs.
                var setup = new AppDomainSetup
                {
                    ApplicationName = "RATIONAL-Loader-iCombi",
                    ShadowCopyFiles = "true",
                    CachePath = cachePath,
                    ApplicationBase = currentDomain.SetupInformation.ApplicationBase + "binaries/",
                };
                var permissions = new PermissionSet(PermissionState.Unrestricted);
                permissions.AddPermission(new FileIOPermission(FileIOPermissionAccess.NoAccess, startupPath));


                domain = AppDomain.CreateDomain("RATIONAL-Loader-iCombi", null, setup, permissions);
                // Blocks until the loader's entry point returns.
                domain.ExecuteAssembly(assemblyPath);
                AppDomain.Unload(domain);
                // The cache can only be removed after unloading, once no copied assembly is in
                // use.
                Directory.Delete(cachePath, true);

                if (File.Exists(Path.Combine(startupPath, "binaries/update.tmp")))
                {
                    try
                    {
                        File.Delete(Path.Combine(startupPath, "binaries/update.tmp"));
                        // This path is relative to the working folder set in Main, which is the
                        // startup path.
                        Directory.Delete("binaries/update/", true);
                    }
                    catch (Exception)
                    {
                        // A marker that stays would restart the loader on every return.
                        if (File.Exists(Path.Combine(startupPath, "binaries/update.tmp")))
                            return;
                    }

                    // The recursion ends once the marker is gone, and the finally block calls
                    // Application.Exit at each level.
                    startApplication();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Application.Exit();
            }
        }
    }
}
