using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using TelnoZo.GSMCommander.Device;
using TelnoZo.GSMCommander.Localization;
using TelnoZo.GSMCommander.Settings;
using TelnoZo.GSMCommCore.Device;
using TelnoZo.GSMCommCore.Protocol;

namespace TelnoZo.GSMCommander
{
	/// <summary>
	/// Basic form for forms having loader.
	/// </summary>
	public class FBaseForm : System.Windows.Forms.Form, ILocalizable
	{
		public delegate void DeviceOperationDoneEvent(Control sender);
		public event DeviceOperationDoneEvent DeviceOperationDone;

		protected GSMDevice device;
		protected FLoader loader;
		public ToolTip ttBase;
		public static bool ttDisabled = false;
		private System.ComponentModel.IContainer components;

		protected ArrayList localizableControls = new ArrayList();

		/// <summary>
		/// Constructor of FBaseForm.
		/// </summary>
		public FBaseForm()
		{
			this.InitializeComponent();
			// The static flag is read only here, so changing it later affects only forms created
			// afterwards.
			this.ttBase.Active = !ttDisabled;
		}

		/// <summary>
		/// Constructor of FBaseForm.
		/// </summary>
		/// <param name="device">Device</param>
		/// <param name="loader">Reference to loader form</param>
		public FBaseForm(GSMDevice device, FLoader loader) : this()
		{
			this.device = device;
			// The device must not be null; every progress report from it is routed to this form.
			this.device.ProgressReport += new GSMDevice.ProgressReportDelegate(this.ProgressReport);
			this.loader = loader;
		}

		/// <summary>
		/// Dispose the object.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
				if (this.device != null)
					this.device.ProgressReport -= new GSMDevice.ProgressReportDelegate(this.ProgressReport);
			}
			
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FBaseForm));
			this.ttBase = new System.Windows.Forms.ToolTip(this.components);
			this.ttBase.AutoPopDelay = 10000;
			this.ttBase.InitialDelay = 400;
			this.ttBase.ReshowDelay = 100;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FBaseForm";
			this.Text = "FBaseForm";
		}

		/// <summary>
		/// Translate descendant controls
		/// </summary>
		public virtual void Localize(bool localizeChildren)
		{
			// With false nothing is translated; the registered controls are translated, not the
			// form's own text.
			if (localizeChildren)
				foreach (ILocalizable localizable in this.localizableControls)
					localizable.Localize(localizeChildren);
		}

		/// <summary>
		/// Title of this form
		/// </summary>
		public virtual string Title
		{
			get
			{
				return this.Text;
			}
		}

		/// <summary>
		/// Reference to loader form.
		/// </summary>
		protected FLoader Loader
		{
			get
			{
				return loader;
			}
		}

		/// <summary>
		/// Report device operation progress.
		/// </summary>
		/// <param name="val">Actual value</param>
		/// <param name="max">Maximum value</param>
		/// <param name="op">Operation code</param>
		protected virtual void ProgressReport(int val, int max, GSMDevice.EProgressingOperation op)
		{
			// The loader must be set, and the progress bar and caption are updated only while it
			// is shown.
			if (this.Loader.Visible)
			{
				// Integer percentage, so 30 of 120 gives 25; a max of zero throws
				// DivideByZeroException.
				this.Loader.Value = val * 100 / max;
				this.Loader.Caption = Texts.ProgressOperationCaption[(int)op];
			}

			// Pumps the message queue so the loader can repaint and input is handled while a long
			// device operation runs on the UI thread.
			Application.DoEvents();
		}

		// --------------------------------------------------
		// Protocol
		// --------------------------------------------------
		/// <summary>
		/// Add application event.
		/// </summary>
		/// <param name="AI">Event code</param>
		protected void AddAppEvent(ushort AI)
		{
			// The event is dropped without notice when there is no device or database, or when the
			// setting is off.
			if (device != null && device.Database != null
				&& Configuration.GetBool(GSMConfigurationItems.App.StoreAppEvents))
			{
				device.Database.Events_AddAppEvent(new AppEvent(DateTime.Now, AI, device.Mode));
			}
		}

		/// <summary>
		/// Operation on device has been successfully finished
		/// </summary>
		public void OperationDone()
		{
			// Raising with no subscribers would throw, hence the null check.
			if (DeviceOperationDone != null)
				DeviceOperationDone(this);
		}

		/// <summary>
		/// Get group name.
		/// </summary>
		/// <param name="index">Group index (base 0)</param>
		public string GetGroupName(int index)
		{
			// A null or empty stored name falls back to the translated default name at the same
			// index.
			if (this.device.Database.GroupNames[index] != null && this.device.Database.GroupNames[index] != "")
				return this.device.Database.GroupNames[index];
			return Texts.FGroups.labGroups[index];
		}
	}
}
