using System.Collections.Generic;
using System.IO;

namespace WELTETIX.Misc
{
	/// <summary>
	/// The devices that the program supports, read from the list embedded in it: one device a
	/// line, its PnP device-ID prefix and its internal name, separated by a tab.
	/// </summary>
	public class ProductManager
	{
		#region Nested types

		public class DeviceInfo
		{
			public string DeviceID;
			public string InternalName;
		}

		#endregion

		#region Fields

		private static ProductManager s_Global = new ProductManager();

		private DeviceInfo[] m_DeviceInfos;

		#endregion

		#region Constructor

		private ProductManager()
		{
			List<DeviceInfo> infos = new List<DeviceInfo>();
			using (StreamReader reader = new StreamReader(GetType().Assembly.GetManifestResourceStream("WELTETIX.Misc.Products.txt")))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					string[] parts = line.Split('\t');
					if (parts.Length == 2)
					{
						infos.Add(new DeviceInfo { DeviceID = parts[0], InternalName = parts[1] });
					}
				}
			}
			this.m_DeviceInfos = infos.ToArray();
		}

		#endregion

		#region Properties

		public static ProductManager Global
		{
			get { return s_Global; }
		}

		public DeviceInfo[] DeviceInfos
		{
			get { return this.m_DeviceInfos; }
		}

		#endregion
	}
}
