/*
 * Lets the user switch a signal amplifier setting on or off, shown as a checkbox and two clickable
 * antenna pictures, and stores it as a DWord 1 or 0 under a driver registry key. The constructor
 * picks a UI culture from the registry, localizes every caption and chooses one of two image sets
 * through UseUsIcons. It then sets the checkbox from the first stored value it finds. OnLoad
 * closes the form when WMI finds no known device, unless Shift is held. OK writes the value only
 * when m_HasChanged is set and then offers a restart.
 */
using System;
using System.Globalization;
using System.Management;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using WELTETIX.Misc;
using WELTETIX.Misc.Drawing;
using WELTETIX.Misc.Windows;
using WELTETIX.Misc.Windows.Forms;
using WELTETIX.Translation;

namespace WELTETIX.SignalAmplifier
{
	public partial class Form1 : Form
	{
		#region Fields

		/// <summary>
		/// Numbers compared by UseUsIcons against the locale's LOCALE_ICOUNTRY value; any match
		/// selects the _Us image set.
		/// </summary>
		static int[] s_UseUsIcons = { 0x1, 0x2, 0x34, 0x52 };

		private MouseMessageFilter m_MouseMessageFilter;

		/// <summary>
		/// Plain and Selected images are swapped into the two antenna boxes by
		/// checkBoxAmplifier_CheckedChanged; the Selected one marks the option in effect.
		/// </summary>
		private Image m_ImageAntennaRoof;
		private Image m_ImageAntennaRoofSelected;

		private Image m_ImageAntennaSmall;
		private Image m_ImageAntennaSmallSelected;

		/// <summary>
		/// When true, OK writes the registry and asks about a restart; when false, OK only closes.
		/// </summary>
		private bool m_HasChanged;

		/// <summary>
		/// The constructor reads these in order and the first one present wins; OK writes the same
		/// value to every one.
		/// </summary>
		private static string[] BranolixKeyNames =
			new string[] { "J4atsc", "J4qam", "J4atv", "J4fm", "K4dvbc", "K4dvbt", "K4atv", "K4fm" };

		#endregion

		#region Constructor

		public Form1()
		{
			InitializeComponent();

			checkBoxAmplifier.TabIndex = 0;
			buttonOK.TabIndex = 1;
			buttonCancel.TabIndex = 2;

			m_MouseMessageFilter = new MouseMessageFilter(this);
			m_MouseMessageFilter.ClientAreaResizing = false;
			m_MouseMessageFilter.RedirectMouseMove = true;
			Application.AddMessageFilter(m_MouseMessageFilter);

			// A stored Language is applied only if TranslatorHelper accepts it; otherwise the
			// current culture is kept.
			RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\Pinnacle Systems\\MediaCenter\\Install");
			if (key != null)
			{
				object value = key.GetValue("Language");
				if (value != null && TranslatorHelper.IsValidLanguage((String)value))
				{
					Translator.Global.CurrentCulture = new CultureInfo((String)value);
				}
				key.Close();
			}

			// The provider has to be registered before the Localize calls below, or they would
			// have nothing to look up.
			Translator.Global.Add(
				new ResXmlTranslatorProvider(GetType().Namespace + ".Translation", "SignalAmplifier"), true);

			this.Text = Translator.Global.Localize("App.Caption");
			this.labelCaption.Text = Translator.Global.Localize("App.Caption");
			this.labelCaption2.Text = Translator.Global.Localize("App.Caption2");

			this.labelAntennaRoof.Text = Translator.Global.Localize("App.AntennaRoof");
			this.labelAntennaSmall.Text = Translator.Global.Localize("App.AntennaSmall");

			this.groupBoxInformation.Text = Translator.Global.Localize("App.Information");
			this.labelInformation.Text = Translator.Global.Localize("App.InformationText");
			this.checkBoxAmplifier.Text = Translator.Global.Localize("App.Amplifier");

			this.buttonOK.Text = Translator.Global.Localize("App.OK");
			this.buttonCancel.Text = Translator.Global.Localize("App.Cancel");

			string c_ResourceBasePath = GetType().Namespace + ".Resources.";
			this.pictureBoxCaption.Image = ImageHelper.LoadBitmap(c_ResourceBasePath + "CaptionIcon.gif");

			if (this.UseUsIcons)
			{
				this.pictureBoxAmplifier.Image = ImageHelper.LoadBitmap(c_ResourceBasePath + "AntennaLNA_Us.gif");

				this.m_ImageAntennaRoof = ImageHelper.LoadBitmap(c_ResourceBasePath + "AntennaRoof_Us.gif");
				this.m_ImageAntennaRoofSelected = ImageHelper.LoadBitmap(c_ResourceBasePath + "AntennaRoof_Us_sel.gif");

				this.m_ImageAntennaSmall = ImageHelper.LoadBitmap(c_ResourceBasePath + "AntennaSmall_Us.gif");
				this.m_ImageAntennaSmallSelected = ImageHelper.LoadBitmap(c_ResourceBasePath + "AntennaSmall_Us_sel.gif");
			}
			else
			{
				this.pictureBoxAmplifier.Image = ImageHelper.LoadBitmap(c_ResourceBasePath + "AntennaLNA.gif");

				this.m_ImageAntennaRoof = ImageHelper.LoadBitmap(c_ResourceBasePath + "AntennaRoof.gif");
				this.m_ImageAntennaRoofSelected = ImageHelper.LoadBitmap(c_ResourceBasePath + "AntennaRoof_sel.gif");

				this.m_ImageAntennaSmall = ImageHelper.LoadBitmap(c_ResourceBasePath + "AntennaSmall.gif");
				this.m_ImageAntennaSmallSelected = ImageHelper.LoadBitmap(c_ResourceBasePath + "AntennaSmall_sel.gif");
			}

			// Handlers are attached only after the image fields are loaded, because CheckedChanged
			// copies those fields into the picture boxes.
			this.pictureBoxAntennaRoof.Click += new EventHandler(pictureBoxAntennaRoof_Click);
			this.pictureBoxAntennaSmall.Click += new EventHandler(pictureBoxAntennaSmall_Click);
			this.checkBoxAmplifier.CheckedChanged += new EventHandler(checkBoxAmplifier_CheckedChanged);

			// Inverting the value always raises CheckedChanged once, so both antenna boxes get an
			// image. For example, an unchecked box becomes checked, which shows the plain roof and
			// the selected small antenna.
			this.checkBoxAmplifier.Checked = !this.checkBoxAmplifier.Checked;

			// With no stored value, the checked default counts as a change, so OK will write 1.
			this.m_HasChanged = true;

			key = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Services\\USB28xxBGA\\Settings\\OEM");
			if (key != null)
			{
				object o;
				foreach (string name in BranolixKeyNames)
				{
					o = key.GetValue(name);
					if (o != null)
					{
						// Only an int of 1 means checked. m_HasChanged is reset afterwards because
						// setting Checked may have raised CheckedChanged, which sets it to true.
						this.checkBoxAmplifier.Checked = ((int)o == 1);
						this.m_HasChanged = false;
						key.Close();
						return;
					}
				}
				key.Close();
			}
		}
		#endregion

		#region Event overrides

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Were we run with modifier keys?
			if ((ModifierKeys & Keys.Shift) == 0)
			{
				// The result is a comma-joined list of names. Splitting an empty string yields one
				// empty element, so arr[0].Length == 0 is the case with no devices found.
				String str = GetInstalledHardware();
				String[] arr = str.Split(',');
				if (arr.Length == 0 || arr[0].Length == 0)
				{
					String msg = Translator.Global.Localize("Error.Amplifier");
					System.Windows.Forms.MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

					this.Close();
				}
			}
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// The roof picture stands for the amplifier being off and the small antenna for it being
		/// on. Both go through Checked, so the images and m_HasChanged update.
		/// </summary>
		private void pictureBoxAntennaRoof_Click(object sender, EventArgs e)
		{
			this.checkBoxAmplifier.Checked = false;
		}

		private void pictureBoxAntennaSmall_Click(object sender, EventArgs e)
		{
			this.checkBoxAmplifier.Checked = true;
		}

		private void checkBoxAmplifier_CheckedChanged(object sender, EventArgs e)
		{
			this.m_HasChanged = true;
			if (this.checkBoxAmplifier.Checked)
			{
				this.pictureBoxAntennaRoof.Image = this.m_ImageAntennaRoof;
				this.pictureBoxAntennaSmall.Image = this.m_ImageAntennaSmallSelected;
			}
			else
			{
				this.pictureBoxAntennaRoof.Image = this.m_ImageAntennaRoofSelected;
				this.pictureBoxAntennaSmall.Image = this.m_ImageAntennaSmall;
			}
		}

		/// <summary>
		/// Writing 0 or 1 depends only on the checkbox at the moment OK is clicked; CreateSubKey
		/// opens the key or creates it if absent.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (this.m_HasChanged)
			{
				RegistryKey key = Registry.LocalMachine.CreateSubKey("System\\CurrentControlSet\\Services\\USB28xxBGA\\Settings\\OEM");
				if (key != null)
				{
					int v = this.checkBoxAmplifier.Checked ? 1 : 0;
					foreach (string name in BranolixKeyNames)
					{
						key.SetValue(name, v, RegistryValueKind.DWord);
					}
					key.Close();
				}

				// The driver picks up the new setting after a restart
				String msg = Translator.Global.Localize("App.Restart");
				DialogResult result = System.Windows.Forms.MessageBox.Show(msg, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
				{
					// The arguments -r -t 0 restart the machine at once, with no delay.
					Process.Start("shutdown.exe", "-r -t 0");
				}
			}

			this.Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Chain: the user's nation GeoID, then the first culture whose region has that GeoID, then
		/// its numeric country code, then a lookup in s_UseUsIcons. It is recomputed on every read.
		/// </summary>
		private bool UseUsIcons
		{
			get
			{
				int geoId = Kernel32.GetUserGeoID(Kernel32.SystemGeoCode.GEOCLASS_NATION);
				int lcid = GetLocaleIdForGeoId(geoId);
				int locale = GetNumberLocaleInfo(lcid, Kernel32.LCTYPE.LOCALE_ICOUNTRY);
				return System.Array.IndexOf(s_UseUsIcons, locale) >= 0;
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Each WMI PnP entity whose DeviceID starts with a known device prefix adds that product's
		/// InternalName, once per matching entry. Any exception stops the scan but keeps the names
		/// already collected.
		/// </summary>
		private string GetInstalledHardware()
		{
			string hardware = string.Empty;
			try
			{
				ProductManager.DeviceInfo[] deviceInfos = ProductManager.Global.DeviceInfos;
				SelectQuery query = new SelectQuery("Win32_PnPentity");
				ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
				foreach (ManagementObject mo in searcher.Get())
				{
					PropertyData property = mo.Properties["DeviceID"];
					if (property.Value != null)
					{
						string deviceId = property.Value.ToString();
						foreach (ProductManager.DeviceInfo info in deviceInfos)
						{
							if (deviceId.StartsWith(info.DeviceID))
							{
								hardware = hardware + info.InternalName + ",";
							}
						}
					}
				}
			}
			catch
			{
				// WMI not available
			}
			return hardware.TrimEnd(',');
		}

		/// <summary>
		/// Neutral and invariant cultures are skipped because RegionInfo needs a specific culture.
		/// Cultures that make RegionInfo throw are skipped too. If nothing matches, the current
		/// culture's LCID is returned.
		/// </summary>
		private static int GetLocaleIdForGeoId(int aGeoId)
		{
			int rslt = CultureInfo.CurrentCulture.LCID;
			// Enumerates over each installed culture, and take the first whose GeoId matches
			CultureInfo[] cis = CultureInfo.GetCultures(CultureTypes.AllCultures);
			foreach (CultureInfo ci in cis)
			{
				try
				{
					if (!ci.IsNeutralCulture && ci.LCID != CultureInfo.InvariantCulture.LCID)
					{
						RegionInfo ri = new RegionInfo(ci.LCID);
						if (ri.GeoId == aGeoId)
						{
							rslt = ci.LCID;
							break;
						}
					}
				}
				catch
				{
					// custom locale?
				}
			}
			return rslt;
		}

		/// <summary>
		/// LOCALE_RETURN_NUMBER makes GetLocaleInfo write a number instead of text, so the first 4
		/// bytes of the 80-byte buffer are read as an int.
		/// </summary>
		private static int GetNumberLocaleInfo(int aLCID, uint aLocaleInfo)
		{
			// Open a pointer
			int iSize = 80;
			IntPtr buffer = Marshal.AllocCoTaskMem(iSize);

			// Make the windows call
			Kernel32.GetLocaleInfo(aLCID, aLocaleInfo | Kernel32.LCTYPE.LOCALE_RETURN_NUMBER, buffer, iSize);

			// Read the result and return
			int rslt = Marshal.ReadInt32(buffer);
			// No call to Marshal.Ptrtostring here, since we need the number 0x1, not the char '\0x1'
			Marshal.FreeCoTaskMem(buffer);
			return rslt;
		}

		#endregion
	}
}
