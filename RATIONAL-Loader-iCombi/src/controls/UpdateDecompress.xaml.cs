/*
 * Progress panel for unpacking an update's files. show sets the total byte count from the sizes in
 * decompressFiles and displays a "file n of total" line and a "done / total" size line. Each later
 * call to showProgress counts one more file as finished, adds that file's size and moves the donut
 * percentage. The running counters live in fields, so show must be called before showProgress.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using com.rational.ag.loader.entities;
using com.rational.ag.controls;
using com.rational.ag.loader.io;
using com.rational.ag.loader.language;

namespace com.rational.ag.loader.controls
{
    /// <summary>
    /// Interaktionslogik für UpdateDecompress.xaml
    /// </summary>
    public partial class UpdateDecompress : System.Windows.Controls.UserControl
    {
        private SoftwareUpdate update;
        /// <summary>
        /// Sum of the sizes of all entries in decompressFiles, added up in show.
        /// </summary>
        private long completeSize = 0;
        private long decompressedSize = 0;
        /// <summary>
        /// Number of files reported done, which is also the position after the last list entry
        /// whose size has been added.
        /// </summary>
        private int count = 0;

        public UpdateDecompress()
        {
			InitializeComponent();
		}

        public void show(SoftwareUpdate update)
        {
            this.rationalDonut.Percentage = 0;
            this.valueFileProgress.Content = ApplicationLanguage.updateDecompressDelimiterFile + " " + this.count +
                                             " " + ApplicationLanguage.updateDecompressDelimiterOf + " " +
                                             update.decompressFiles.Count + " " + ApplicationLanguage.updateDecompressDelimiterMode;

            foreach (SoftwareUpdateFile update_file in update.decompressFiles) {
                this.completeSize += update_file.size;
            }
            
            this.valueSizeProgress.Content = FileSystem.createFormattedByteString(this.decompressedSize) + " / " +
                                             FileSystem.createFormattedByteString(this.completeSize);

            this.update = update;
            this.Visibility = Visibility.Visible;
        }

        public void showProgress(SoftwareUpdateFile file)
        {
            this.count++;
            // The size is read from the list entry at position count-1, not from the file
            // argument, so calls must follow list order. Calling this more times than there are
            // entries throws an index exception.
            this.decompressedSize += this.update.decompressFiles[this.count-1].size;

            // update percentage bar
            if (this.count < this.update.decompressFiles.Count)
            {
                this.rationalDonut.Percentage = (100.0 / this.update.decompressFiles.Count) * this.count;
            }
            else
            {
                this.rationalDonut.Percentage = 100;
            }

            this.valueFileProgress.Content = ApplicationLanguage.updateDecompressDelimiterFile + " " + this.count + 
                                             " " + ApplicationLanguage.updateDecompressDelimiterOf + " " + 
                                             this.update.decompressFiles.Count + " " + ApplicationLanguage.updateDecompressDelimiterMode;
            // Unlike in show, the size text here is wrapped in parentheses.
            this.valueSizeProgress.Content = "(" + FileSystem.createFormattedByteString(this.decompressedSize) + " / " +
                                             FileSystem.createFormattedByteString(this.completeSize) + ")";
        }
    }
}
