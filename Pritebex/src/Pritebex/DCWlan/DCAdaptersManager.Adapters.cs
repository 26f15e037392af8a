using System;

namespace Pritebex.DCWlan
{
	public partial class DCAdaptersManager
	{
		/// <summary>
		/// Lists the wireless adapters of the WLAN service, all as client adapters that the SDK
		/// supports.
		/// </summary>
		public unsafe DCAdapter[] FindAllSupportedAdapters()
		{
			_WLAN_INTERFACE_INFO_LIST* list;
			uint errorCode = Module1.WlanEnumInterfaces(NativeWifi.GetWlanHandle(), null, &list);
			if (0 != errorCode)
				throw new DCException(new StringWlanError(errorCode));

			DCAdapter[] adapters = new DCAdapter[list->dwNumberOfItems];
			_WLAN_INTERFACE_INFO* info = &list->InterfaceInfo;
			for (int i = 0; i < adapters.Length; i++)
			{
				adapters[i] = new DCAdapter();
				adapters[i].name = new string(info[i].strInterfaceDescription);
				adapters[i].guid = info[i].InterfaceGuid;
				adapters[i].vInterface = false;
				adapters[i].supportDC = true;
				adapters[i].type = DCMode.DC_Client;
			}
			Module1.WlanFreeMemory(list);
			return adapters;
		}
	}
}
