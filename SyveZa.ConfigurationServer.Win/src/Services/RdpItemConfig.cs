/*
 * Loads the client settings. It picks a file in the conf folder by version, reads it as UTF-8
 * Base64 text, decrypts it with Constants.CONFIG_AES_KEY and deserializes the JSON into RdpItems.
 */
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using SyveZa.ConfigurationServer.Win.Models;

namespace SyveZa.ConfigurationServer.Win.Services
{
    /// <summary>
    /// 客户端设置项配置类
    /// </summary>
    public class RdpItemConfig

    {
        private static string CONFIG_FILE_PATH = AppDomain.CurrentDomain.BaseDirectory + "\\conf\\";


        public static bool CheckConfigFileExists()
        {
            return true;
        }

        /// <summary> 
        /// 读取服务端配置文件(加密)，并返回 RdpItems
        /// </summary> 
        /// <returns></returns>
        public static RdpItems Read(string version = "")
        {
            // Only the major and minor parts are kept, so 1.2.3 becomes 1.2 and reads
            // version-1.2.conf; a two-part version such as 1.2 is used as given.
            if (version != String.Empty) {
                var versions = version.Split('.');
                if(versions.Length > 2)
                    version = versions[0] + "." + versions[1];
            }


            var fileStorageString = string.Empty;
            var configFilePath = CONFIG_FILE_PATH + getConfigFile(version);
            using (FileStream fs = new FileStream(configFilePath, FileMode.Open, FileAccess.Read)) {
                var length = (int) fs.Length;
                var bytes = new byte[length];

                fs.Read(bytes, 0, bytes.Length);
                fileStorageString = Encoding.UTF8.GetString(bytes);
            }

            var settingsJson = Encrypt.AESDecrypt(fileStorageString, Constants.CONFIG_AES_KEY);
            Console.WriteLine(settingsJson);
            return JsonConvert.DeserializeObject<RdpItems>(settingsJson);
        }
        private static string getConfigFile(string version = "")
        {
            // With no version, the first file in GetFiles order whose name contains version is
            // used. If none matches, the empty name leaves the folder path itself, and opening
            // that throws.
            if (version == string.Empty)
            {
                var folder = new DirectoryInfo(CONFIG_FILE_PATH);
                var files = folder.GetFiles();
                foreach (var f in files)
                {
                    if (f.Name.Contains("version"))
                        return f.Name;
                }

                return string.Empty;
            }
            // Surrounding spaces are trimmed, so " 1.2 " gives version-1.2.conf.
            return "version-" + version.Trim() + ".conf";
        }

    }
}
