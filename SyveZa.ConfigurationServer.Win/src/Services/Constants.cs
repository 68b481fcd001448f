/*
 * Key strings shared by the encryption helpers; any key passed to Encrypt.AESEncrypt or AESDecrypt
 * must be at least 32 characters.
 */
namespace SyveZa.ConfigurationServer.Win.Services
{
    class Constants
    {
        public static string SOCKET_DES_KEY = "CHANGEME";
        public static string PATCH_ZIP_KEY = "PATCH_ZIP_PASSWORD";

        public static string LICENSE_AES_KEY = "LICENSE_AES_KEY_PLACEHOLDER_0032";

        public static string CONFIG_AES_KEY = "CONFIG_AES_KEY_PLACEHOLDER_00032";
    }
}
