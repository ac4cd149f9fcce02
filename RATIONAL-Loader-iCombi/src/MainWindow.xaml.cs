using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows;
using com.rational.ag.loader.controls;
using com.rational.ag.loader.entities;
using com.rational.ag.loader.io;
using com.rational.ag.loader.managers;
using com.rational.ag.loader.settings;

namespace com.rational.ag.loader
{
    /// <summary>
    /// Runs the update: each step shows a new control in contentGrid, each failure its error screen.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            this.startUpdate();
        }

        private void mainHeader_closeEvent(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs the update off the UI thread; the controls are reached through the Dispatcher.
        /// </summary>
        private void startUpdate()
        {
            // The update blocks on network and disk, so it must not run on the UI thread.
            Thread updateThread = new Thread(this.runUpdate);
            // A background thread does not keep the process alive once the window is closed
            // mid-update.
            updateThread.IsBackground = true;
            updateThread.Start();
        }

        /// <summary>
        /// Wired to the retry buttons of the error screens. By then the previous run has returned,
        /// so only one runs at a time.
        /// </summary>
        private void restartUpdate(object sender, EventArgs e)
        {
            this.startUpdate();
        }

        private void showSettings(object sender, EventArgs e)
        {
            // Modal: the update screen waits until the dialog is closed.
            MainSettings settings = new MainSettings();
            settings.Owner = this;
            settings.ShowDialog();
        }

        private void runUpdate()
        {
            try
            {
                Logging.logInformation("Checking for updates");
                this.showControl(() => { UpdateCheck control = new UpdateCheck(); control.show(); return control; });

                String serverAddress = SettingsContext.get("serverAddress");
                if (String.IsNullOrEmpty(serverAddress))
                {
                    Logging.logInformation("No server address is configured");
                    this.showConfigurationError();
                    return;
                }

                UpdateManager updateManager = new UpdateManager(serverAddress);
                SoftwareUpdate update = updateManager.getUpdate();
                Logging.logInformation("Update " + update.number + " found");

                if (update.number == Assembly.GetEntryAssembly().GetName().Version.ToString())
                {
                    Logging.logInformation("The loader is up to date");
                    this.showComplete(update);
                    return;
                }

                // This checks only against update.size, the package size, before anything is
                // downloaded.
                if (FileSystem.getFreeSpace(Directory.GetCurrentDirectory()) < update.size)
                {
                    Logging.logInformation("Too little free space for update " + update.number);
                    this.showControl(() => { ErrorStorage control = new ErrorStorage(); control.showError(); return control; });
                    return;
                }

                Logging.logInformation("Downloading update " + update.number);
                this.showControl(() => { UpdateClient control = new UpdateClient(); control.show(update); return control; });
                update.decompressFiles = updateManager.downloadPackage();

                Logging.logInformation("Unpacking " + update.decompressFiles.Count + " files");
                // Assigned inside the UI-thread lambda. Because showControl waits for it,
                // decompress is set before the loop uses it.
                UpdateDecompress decompress = null;
                this.showControl(() => { decompress = new UpdateDecompress(); decompress.show(update); return decompress; });
                foreach (SoftwareUpdateFile file in update.decompressFiles)
                {
                    updateManager.decompressFile(file);
                    // Waits for each progress update, so the screen keeps pace with the files
                    // unpacked.
                    this.Dispatcher.Invoke(() => decompress.showProgress(file));
                }

                // Runs only after every file is unpacked. A throw in the loop skips it and shows
                // an error screen instead.
                updateManager.completeUpdate();
                Logging.logInformation("Update " + update.number + " installed");
                this.showComplete(update);
            }
            catch (WebException exp)
            {
                Logging.logError(exp);
                // A null Response means no HTTP answer came at all, as on a refused connection, so
                // the network screen offers retry and settings.
                HttpWebResponse response = exp.Response as HttpWebResponse;
                if (response == null)
                {
                    this.showControl(() =>
                    {
                        ErrorNetwork control = new ErrorNetwork();
                        control.restartUpdate += this.restartUpdate;
                        control.showSettings += this.showSettings;
                        control.showError();
                        return control;
                    });
                }
                else if (response.StatusCode == HttpStatusCode.ServiceUnavailable)
                {
                    this.showControl(() => { ErrorMaintenance control = new ErrorMaintenance(); control.showError(); return control; });
                }
                else if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    this.showControl(() =>
                    {
                        ErrorNotFound control = new ErrorNotFound();
                        control.contentButton.MouseLeftButtonUp += this.showSettings;
                        control.showError();
                        return control;
                    });
                }
                else
                {
                    this.showUpdateError();
                }
            }
            catch (UriFormatException exp)
            {
                Logging.logError(exp);
                this.showConfigurationError();
            }
            catch (UnauthorizedAccessException exp)
            {
                Logging.logError(exp);
                this.showControl(() =>
                {
                    ErrorPermissions control = new ErrorPermissions();
                    control.contentFolder.Text = Directory.GetCurrentDirectory();
                    control.showError();
                    return control;
                });
            }
            catch (Exception exp)
            {
                Logging.logError(exp);
                this.showUpdateError();
            }
        }

        /// <summary>
        /// Replaces the content with the control that createControl makes on the UI thread.
        /// </summary>
        private void showControl(Func<UIElement> createControl)
        {
            // Invoke is synchronous, so the control exists and is shown before the update thread
            // goes on. WPF elements must be created on the UI thread.
            this.Dispatcher.Invoke(() =>
            {
                // Only one screen is ever shown: the new control replaces whatever step or error
                // was there.
                this.contentGrid.Children.Clear();
                this.contentGrid.Children.Add(createControl());
            });
        }

        private void showComplete(SoftwareUpdate update)
        {
            this.showControl(() =>
            {
                UpdateComplete control = new UpdateComplete();
                control.showSettings += this.showSettings;
                control.show(update);
                return control;
            });
        }

        private void showConfigurationError()
        {
            this.showControl(() =>
            {
                ErrorConfiguration control = new ErrorConfiguration();
                control.restartUpdate += this.restartUpdate;
                control.showError();
                return control;
            });
        }

        private void showUpdateError()
        {
            this.showControl(() =>
            {
                ErrorUpdate control = new ErrorUpdate();
                control.restartUpdate += this.restartUpdate;
                control.showError();
                return control;
            });
        }
    }
}
