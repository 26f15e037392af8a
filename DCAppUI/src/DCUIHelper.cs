/*
 * Turns the SDK's network type, profile user type and encryption method into the texts that the
 * dialogs and the main window's network list show. Each method is a pure mapping with a fallback,
 * so a value outside the handled cases still gets a text.
 */
using Pritebex.DCWlan;

namespace DCAppUI
{
    /// <summary>
    /// Display texts for the SDK's values; the properties dialog compares some of them.
    /// </summary>
    public static class DCUIHelper
    {
        public static string GetStringNetworkType(DCNetworkType type)
        {
            // Every value other than DC_AdHoc reads as Infrastructure.
            return type == DCNetworkType.DC_AdHoc ? "Ad hoc" : "Infrastructure";
        }

        public static string GetStringUserType(DCProfileUserType type)
        {
            return type == DCProfileUserType.DC_CurrentUser ? "Current user only" : "All users";
        }

        public static string GetEncryptionMethodName(DCEncryptionMethod method)
        {
            // An encryption value without a case shows as "Unknown" instead of throwing.
            switch (method)
            {
                case DCEncryptionMethod.DC_Encrypt_None:
                    return "None";
                case DCEncryptionMethod.DC_Encrypt_WEP40:
                    return "WEP40";
                case DCEncryptionMethod.DC_Encrypt_WEP104:
                    return "WEP104";
                case DCEncryptionMethod.DC_Encrypt_Tkip:
                    return "TKIP";
                case DCEncryptionMethod.DC_Encrypt_AES:
                    return "AES";
                default:
                    return "Unknown";
            }
        }
    }
}
