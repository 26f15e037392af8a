// STAND-IN: not the Windows WLAN service. SKELETON - the stub helper replaces every body.
using System;

internal static unsafe partial class Module1
{
    // wlanapi.dll
    internal static uint WlanOpenHandle(uint dwClientVersion, void* pReserved, uint* pdwNegotiatedVersion, void** phClientHandle) { throw new NotImplementedException(); }
    internal static uint WlanCloseHandle(void* hClientHandle, void* pReserved) { throw new NotImplementedException(); }
    internal static void WlanFreeMemory(void* pMemory) { throw new NotImplementedException(); }
    internal static uint WlanEnumInterfaces(void* hClientHandle, void* pReserved, _WLAN_INTERFACE_INFO_LIST** ppInterfaceList) { throw new NotImplementedException(); }
    internal static uint WlanGetInterfaceCapability(void* hClientHandle, Guid* pInterfaceGuid, void* pReserved, _WLAN_INTERFACE_CAPABILITY** ppCapability) { throw new NotImplementedException(); }
    internal static uint WlanQueryInterface(void* hClientHandle, Guid* pInterfaceGuid, _WLAN_INTF_OPCODE OpCode, void* pReserved, uint* pdwDataSize, void** ppData, _WLAN_OPCODE_VALUE_TYPE* pWlanOpcodeValueType) { throw new NotImplementedException(); }
    internal static uint WlanSetInterface(void* hClientHandle, Guid* pInterfaceGuid, _WLAN_INTF_OPCODE OpCode, uint dwDataSize, void* pData, void* pReserved) { throw new NotImplementedException(); }
    internal static uint WlanScan(void* hClientHandle, Guid* pInterfaceGuid, _DOT11_SSID* pDot11Ssid, void* pIeData, void* pReserved) { throw new NotImplementedException(); }
    internal static uint WlanGetNetworkBssList(void* hClientHandle, Guid* pInterfaceGuid, _DOT11_SSID* pDot11Ssid, _DOT11_BSS_TYPE dot11BssType, int bSecurityEnabled, void* pReserved, _WLAN_BSS_LIST** ppWlanBssList) { throw new NotImplementedException(); }
    internal static uint WlanGetAvailableNetworkList(void* hClientHandle, Guid* pInterfaceGuid, uint dwFlags, void* pReserved, _WLAN_AVAILABLE_NETWORK_LIST** ppAvailableNetworkList) { throw new NotImplementedException(); }
    internal static uint WlanConnect(void* hClientHandle, Guid* pInterfaceGuid, _WLAN_CONNECTION_PARAMETERS* pConnectionParameters, void* pReserved) { throw new NotImplementedException(); }
    internal static uint WlanDisconnect(void* hClientHandle, Guid* pInterfaceGuid, void* pReserved) { throw new NotImplementedException(); }
    internal static uint WlanGetProfile(void* hClientHandle, Guid* pInterfaceGuid, char* strProfileName, void* pReserved, char** pstrProfileXml, uint* pdwFlags, uint* pdwGrantedAccess) { throw new NotImplementedException(); }
    internal static uint WlanSetProfile(void* hClientHandle, Guid* pInterfaceGuid, uint dwFlags, char* strProfileXml, char* strAllUserProfileSecurity, int bOverwrite, void* pReserved, uint* pdwReasonCode) { throw new NotImplementedException(); }
    internal static uint WlanGetProfileList(void* hClientHandle, Guid* pInterfaceGuid, void* pReserved, _WLAN_PROFILE_INFO_LIST** ppProfileList) { throw new NotImplementedException(); }
    internal static uint WlanDeleteProfile(void* hClientHandle, Guid* pInterfaceGuid, char* strProfileName, void* pReserved) { throw new NotImplementedException(); }
    internal static uint WlanRenameProfile(void* hClientHandle, Guid* pInterfaceGuid, char* strOldProfileName, char* strNewProfileName, void* pReserved) { throw new NotImplementedException(); }
    internal static uint WlanSetProfilePosition(void* hClientHandle, Guid* pInterfaceGuid, char* strProfileName, uint dwPosition, void* pReserved) { throw new NotImplementedException(); }
    internal static uint WlanSetProfileEapXmlUserData(void* hClientHandle, Guid* pInterfaceGuid, char* strProfileName, uint dwFlags, char* strEapXmlUserData, void* pReserved) { throw new NotImplementedException(); }
    internal static uint WlanRegisterNotification(void* hClientHandle, uint dwNotifSource, int bIgnoreDuplicate, WLAN_NOTIFICATION_CALLBACK funcCallback, void* pCallbackContext, void* pReserved, uint* pdwPrevNotifSource) { throw new NotImplementedException(); }
    internal static uint WlanUIEditProfile(uint dwClientVersion, char* wstrProfileName, Guid* pInterfaceGuid, HWND__* hWnd, _WL_DISPLAY_PAGES wlStartPage, void* pReserved, uint* pWlanReasonCode) { throw new NotImplementedException(); }
    internal static uint WlanIhvControl(void* hClientHandle, Guid* pInterfaceGuid, _WLAN_IHV_CONTROL_TYPE Type, uint dwInBufferSize, void* pInBuffer, uint dwOutBufferSize, void* pOutBuffer, uint* pdwBytesReturned) { throw new NotImplementedException(); }

    // eappcfg.dll (the EAP host). The XML documents that Windows passes as IXMLDOMNode /
    // IXMLDOMDocument2 pass here as XML text.
    internal static uint EapHostPeerGetMethods(_EAP_METHOD_INFO_ARRAY* pEapMethodInfoArray, _EAP_ERROR** ppEapError) { throw new NotImplementedException(); }
    internal static uint EapHostPeerInvokeConfigUI(HWND__* hwndParent, uint dwFlags, _EAP_METHOD_TYPE eapMethodType, uint dwSizeOfConfigIn, byte* pConfigIn, uint* pdwSizeOfConfigOut, byte** ppConfigOut, _EAP_ERROR** ppEapError) { throw new NotImplementedException(); }
    internal static uint EapHostPeerConfigXml2Blob(uint dwFlags, char* pConfigDoc, uint* pdwSizeOfConfigOut, byte** ppConfigOut, _EAP_METHOD_TYPE* pEapMethodType, _EAP_ERROR** ppEapError) { throw new NotImplementedException(); }
    internal static uint EapHostPeerConfigBlob2Xml(uint dwFlags, _EAP_METHOD_TYPE eapMethodType, uint dwSizeOfConfigIn, byte* pConfigIn, char** ppConfigDoc, _EAP_ERROR** ppEapError) { throw new NotImplementedException(); }
    internal static void EapHostPeerFreeMemory(byte* pData) { throw new NotImplementedException(); }
    internal static void EapHostPeerFreeErrorMemory(_EAP_ERROR* pEapError) { throw new NotImplementedException(); }
}
