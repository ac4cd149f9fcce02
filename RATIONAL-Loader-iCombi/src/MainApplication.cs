/*
 * Runs the application as a single instance. A named mutex decides whether this process continues,
 * and a second copy shuts down at once without showing a window. The first copy makes the
 * executable's folder the working directory, applies the UI culture from the stored client
 * language setting, logs a startup banner with the entry assembly version, and opens the main
 * window. Any exception during startup is logged and ends the application.
 */
using System;
using System.Windows;
using System.Threading;
using System.Reflection;
using System.IO;
using com.rational.ag.controls;
using com.rational.ag.loader.entities;
using com.rational.ag.loader.managers;
using com.rational.ag.loader.io;
using com.rational.ag.loader.settings;
using com.rational.ag.loader.language;

namespace com.rational.ag.loader
{
    public partial class MainApplication : Application
    {
        /// <summary>
        /// Held in a static field so the mutex stays referenced, and owned, for as long as the
        /// process runs.
        /// </summary>
        static Mutex rationalLoaderMutex;

        public void ApplicationStartup(object sender, StartupEventArgs e)
        {
            try
            {
                bool wasCreated;

                // set application path as workpath    
                string executablePath = System.Reflection.Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", "");
                // wasCreated is true only when no other process already holds this name, and the
                // true first argument makes this process own the mutex at once.
                rationalLoaderMutex = new Mutex(true, "RATIONAL-LoaderMutext", out wasCreated );
                // CodeBase is a file URI, so stripping its scheme prefix leaves a path that
                // GetDirectoryName can split. After this, relative paths resolve against the
                // executable's folder rather than the folder the program was launched from.
                Directory.SetCurrentDirectory(Path.GetDirectoryName(executablePath));

                if (wasCreated)
                {
                    // A missing or unrecognised language value throws here. The exception is
                    // swallowed, so the thread keeps its default UI culture.
                    try
                    {
                        // set application culture and language
                        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingsContext.get("clientLanguage"));
                    }
                    catch(Exception) {}

                    // information
                    Logging.logInformation("**************************************************************");
                    Logging.logInformation("***                                                        ***");
                    Logging.logInformation("***                   APPLICATION STARTUP                  ***");
                    Logging.logInformation("***                                                        ***");
                    Logging.logInformation("***      APPLICATION  :   RATIONAL-Loader-iCombi           ***");
                    Logging.logInformation("***      VERSION      :   " + System.Reflection.Assembly.GetEntryAssembly().GetName().Version.ToString() + "                          ***");
                    Logging.logInformation("***                                                        ***");
                    Logging.logInformation("**************************************************************");

                    // show main window
                    MainWindow rationalMW = new MainWindow();
                    rationalMW.Show();
                }
                else
                {
                    // Another instance already holds the mutex, so this copy exits without a
                    // window.
                    System.Windows.Application.Current.Shutdown();
                }
            }
            catch (Exception exp)
            {
                // A failed startup shows no window, so the application ends and frees the mutex.
                Logging.logError(exp);
                System.Windows.Application.Current.Shutdown();
            }
        }
    }
}
