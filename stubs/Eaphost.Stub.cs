// STAND-IN: not the Windows EAP host (eappcfg.dll). The EAP host functions that the SDK calls, with
// their names and signatures, working from the EAP methods in the data file (see WlanStub.cs). A
// method's configuration blob here is the UTF-8 text of its EapHostConfig <Config> element; the
// XML documents that Windows passes as IXMLDOMNode pass here as XML text.
using System;
using System.Runtime.InteropServices;
using System.Xml;

internal static unsafe partial class Module1
{
    internal static uint EapHostPeerGetMethods(_EAP_METHOD_INFO_ARRAY* pEapMethodInfoArray, _EAP_ERROR** ppEapError)
    {
        *ppEapError = null;
        lock (WlanStub.Lock)
        {
            WlanStub.Load(false);
            int n = WlanStub.Eaps.Count;
            // One block: the array, then the names.
            int size = n * sizeof(_EAP_METHOD_INFO);
            foreach (WlanStub.Eap eap in WlanStub.Eaps)
                size += (eap.Name.Length + 1) * 2;
            _EAP_METHOD_INFO* info = (_EAP_METHOD_INFO*)WlanStub.Alloc(size);
            char* name = (char*)(info + n);
            for (int i = 0; i < n; i++)
            {
                WlanStub.Eap eap = WlanStub.Eaps[i];
                info[i].eaptype.eapType.type = eap.Type;
                info[i].eaptype.dwAuthorId = eap.Author;
                info[i].pwszFriendlyName = name;
                WlanStub.Copy(eap.Name, name, eap.Name.Length + 1);
                name += eap.Name.Length + 1;
            }
            pEapMethodInfoArray->dwNumberOfMethods = (uint)n;
            pEapMethodInfoArray->pEapMethods = info;
        }
        return WlanConst.ERROR_SUCCESS;
    }

    // The method's configuration window can't show here: the configuration it got (or the
    // method's default one) is handed back.
    internal static uint EapHostPeerInvokeConfigUI(HWND__* hwndParent, uint dwFlags, _EAP_METHOD_TYPE eapMethodType, uint dwSizeOfConfigIn, byte* pConfigIn, uint* pdwSizeOfConfigOut, byte** ppConfigOut, _EAP_ERROR** ppEapError)
    {
        *ppEapError = null;
        if (!WlanStub.EapInstalled(eapMethodType))
            return WlanConst.ERROR_NOT_FOUND;
        WlanStub.EapBlob(WlanStub.EapConfig(dwSizeOfConfigIn, pConfigIn), pdwSizeOfConfigOut, ppConfigOut);
        return WlanConst.ERROR_SUCCESS;
    }

    internal static uint EapHostPeerConfigXml2Blob(uint dwFlags, char* pConfigDoc, uint* pdwSizeOfConfigOut, byte** ppConfigOut, _EAP_METHOD_TYPE* pEapMethodType, _EAP_ERROR** ppEapError)
    {
        *ppEapError = null;
        XmlDocument doc = new XmlDocument();
        try
        {
            doc.LoadXml(new string(pConfigDoc));
        }
        catch (XmlException)
        {
            return WlanConst.ERROR_INVALID_PARAMETER;
        }
        XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
        ns.AddNamespace("h", WlanStub.EapHostConfigNs);
        ns.AddNamespace("c", WlanStub.EapCommonNs);
        Func<string, uint> number = name =>
        {
            XmlNode node = doc.SelectSingleNode("/h:EapHostConfig/h:EapMethod/c:" + name, ns);
            return node == null ? 0 : uint.Parse(node.InnerText.Trim());
        };
        _EAP_METHOD_TYPE type = new _EAP_METHOD_TYPE();
        // A method field that is not a number throws FormatException from uint.Parse in this stub,
        // whereas the Windows function reports failure through its return code.
        type.eapType.type = (byte)number("Type");
        type.eapType.dwVendorId = number("VendorId");
        type.eapType.dwVendorType = number("VendorType");
        type.dwAuthorId = number("AuthorId");
        if (!WlanStub.EapInstalled(type))
            return WlanConst.ERROR_NOT_FOUND;
        XmlNode config = doc.SelectSingleNode("/h:EapHostConfig/h:Config", ns);
        *pEapMethodType = type;
        WlanStub.EapBlob(config == null ? WlanStub.EapDefaultConfig : config.OuterXml, pdwSizeOfConfigOut, ppConfigOut);
        return WlanConst.ERROR_SUCCESS;
    }

    internal static uint EapHostPeerConfigBlob2Xml(uint dwFlags, _EAP_METHOD_TYPE eapMethodType, uint dwSizeOfConfigIn, byte* pConfigIn, char** ppConfigDoc, _EAP_ERROR** ppEapError)
    {
        *ppEapError = null;
        if (!WlanStub.EapInstalled(eapMethodType))
            return WlanConst.ERROR_NOT_FOUND;
        string xml = string.Format(
            "<EapHostConfig xmlns=\"{0}\"><EapMethod><Type xmlns=\"{1}\">{2}</Type><VendorId xmlns=\"{1}\">{3}</VendorId>" +
            "<VendorType xmlns=\"{1}\">{4}</VendorType><AuthorId xmlns=\"{1}\">{5}</AuthorId></EapMethod>{6}</EapHostConfig>",
            WlanStub.EapHostConfigNs, WlanStub.EapCommonNs, eapMethodType.eapType.type, eapMethodType.eapType.dwVendorId,
            eapMethodType.eapType.dwVendorType, eapMethodType.dwAuthorId, WlanStub.EapConfig(dwSizeOfConfigIn, pConfigIn));
        *ppConfigDoc = WlanStub.Str(xml);
        return WlanConst.ERROR_SUCCESS;
    }

    internal static void EapHostPeerFreeMemory(byte* pData)
    {
        Marshal.FreeHGlobal((IntPtr)pData);
    }

    internal static void EapHostPeerFreeErrorMemory(_EAP_ERROR* pEapError)
    {
        Marshal.FreeHGlobal((IntPtr)pEapError);
    }
}
