using System;
using System.Collections;
using TelnoZo.GSMCommCore.Device;
using TelnoZo.GSMCommCore.Protocol;
using TelnoZo.GSMCommander.Device.Database;
using TelnoZo.GSMCommander.Localization;

namespace TelnoZo.GSMCommander.Device.Events
{
    public class AutoEvLoader
    {
        private bool bfEnabled;
        private System.Timers.Timer timerLoad;

        private GSMDevice device;
        private FLoader loader;

        /// <summary>
        /// interval is in milliseconds. The timer starts disabled and runs only after Enabled is
        /// set to true. It fires once and is started again after each load, so loads never overlap.
        /// </summary>
        public AutoEvLoader(GSMDevice device, FLoader loader, int interval)
        {
            bfEnabled = false;
            this.loader = loader;
            this.device = device;
            this.timerLoad = new System.Timers.Timer(interval);
            timerLoad.Enabled = bfEnabled;
            timerLoad.AutoReset = false;
            timerLoad.Elapsed += new System.Timers.ElapsedEventHandler(timerLoad_Elapsed);
        }

        public bool Enabled
        {
            get { return bfEnabled; }
            set
            {
                this.bfEnabled = value;
                this.timerLoad.Enabled = value;
            }
        }

        /// <summary>
        /// Loads the events from the device and saves them to the database.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerLoad_Elapsed(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the loader calls and
            // the save below run off the UI thread.
            if (device == null)
            {
                return;
            }

            ArrayList evList = new ArrayList();

            this.loader.Show(0, 100, 0, Texts.ProgressOperationCaption[(int)GSMDevice.EProgressingOperation.Events_Load]);
            // evList is replaced through the out parameter.
            device.Events_Get(out evList);
            this.loader.Hide();

            // save new values
            device.Database.SynchronizeEvents(evList);
            // The new events are merged into the database first, and then the whole database is
            // saved.
            DatabaseHandler.Save(device.Database);
            timerLoad.Enabled = bfEnabled;
        }
    }
}
