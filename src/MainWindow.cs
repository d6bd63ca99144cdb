/*
 * Downloads one executable to the current working directory when the window loads, showing the
 * percentage on the progress bar. When the download ends it waits two seconds, starts the
 * downloaded program and kills its own process. On cancellation or error it shows a message and
 * also kills itself.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace updater_mt
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            WebClient webClient = new WebClient();

            webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(download_ProgressChanged);

            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(download_Completed);

            // The relative file name is resolved against the current working directory, which is
            // also where the file is started from later.
            webClient.DownloadFileAsync(new Uri("http://updates.example/projects/hwmt/release/Multi-Tool.exe"), "Multi-Tool.exe");
        }



        void download_ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                // ProgressPercentage runs from 0 to 100, the bar's default range.
                progressBar1.Value = e.ProgressPercentage;
            }
            catch (Exception)
            {
                MessageBox.Show("error");
            } 
        }

        void download_Completed(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                // Throwing here sends both cancellation and failure to the same catch block.
                if (e.Cancelled || e.Error != null)
                    throw new Exception("Download failed", e.Error);
                // This sleep blocks the UI thread for two seconds.
                Thread.Sleep(2000);
                Process.Start("Multi-Tool.exe", "");
                Process.GetCurrentProcess().Kill();
            }
            catch (Exception)
            {
                System.Windows.MessageBox.Show("Updating filed!", "Error");
                Thread.Sleep(2000);
                Process.GetCurrentProcess().Kill();
            }
        }

    }
}
