/*
 * Starts the batch tool: it copies the dry-run setting into the shared global flag, checks
 * TimeBomb, and either stops with a warning or opens FormBatch.
 */
using System;
using System.Windows.Forms;


namespace VXBatch
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Set before any form exists, so all code reading VXBatchGlobal.DRY_RUN sees the
            // configured value.
            VXBatchGlobal.DRY_RUN = Properties.Settings.Default.DRY_RUN;

            TimeBomb bomb = new TimeBomb();
            Log.log.Info("Starting VXBatch");
            if (bomb.BombIsActivated())
            {
                Log.log.Warn("End of Test reached.");
                MessageBox.Show("Sorry End of Test Time Reached!", "End of Test", MessageBoxButtons.OK);
                // Returning here ends Main before Application.Run, so no window opens.
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormBatch());
        }
    }
}
