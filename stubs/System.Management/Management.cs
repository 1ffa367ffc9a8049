// Stand-in for WMI's System.Management: only what the program calls. The plugged PnP devices are
// the lines of the text file that the environment variable PNP_DEVICES_FILE names, one device ID a line.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
	public class SelectQuery
	{
		public SelectQuery(string queryOrClassName)
		{
		}
	}

	public class ManagementObjectSearcher
	{
		public ManagementObjectSearcher(SelectQuery query)
		{
		}

		/// <summary>
		/// One object a device ID; none when the variable is unset or its file is missing.
		/// </summary>
		public ManagementObject[] Get()
		{
			List<ManagementObject> objects = new List<ManagementObject>();
			string path = Environment.GetEnvironmentVariable("PNP_DEVICES_FILE");
			if (!string.IsNullOrEmpty(path) && File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					if (line.Trim().Length > 0)
					{
						objects.Add(new ManagementObject(line.Trim()));
					}
				}
			}
			return objects.ToArray();
		}
	}

	public class ManagementObject
	{
		public readonly Dictionary<string, PropertyData> Properties = new Dictionary<string, PropertyData>();

		internal ManagementObject(string deviceId)
		{
			this.Properties["DeviceID"] = new PropertyData(deviceId);
		}
	}

	public class PropertyData
	{
		internal PropertyData(object value)
		{
			this.Value = value;
		}

		public object Value { get; private set; }
	}
}
