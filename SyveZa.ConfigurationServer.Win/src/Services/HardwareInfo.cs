/*
 * Builds an encrypted hardware code from WMI data. The CPU ProcessorId, RANDOM_KEY and the
 * baseboard serial number are joined and AES-encrypted with Constants.LICENSE_AES_KEY into Base64.
 * Because the IV is fixed, the same machine gives the same code each time.
 */
using System.Management;

namespace SyveZa.ConfigurationServer.Win.Services
{
    public class HardwareInfo
    {
        private static string RANDOM_KEY = "RANDOM_KEY_PLACEHOLDER";

        /**
         * 获取CPU序列号
         */

        private static string getCpuNo()
        {
            var cpuid = "";
            var mc = new ManagementClass("Win32_Processor");
            var moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                // With several processors, the id of the last one listed is kept.
                cpuid = mo.Properties["ProcessorId"].Value.ToString();
            }
            return cpuid;
        }

        /**
         * 获取主板序列号
         */

        private static string getMainboardNo()
        {
            var str = string.Empty;
            var mos = new ManagementObjectSearcher("select * from Win32_baseboard");
            foreach (ManagementObject mo in mos.Get())
            {
                // Only the first baseboard is read.
                str = mo["SerialNumber"].ToString();
                break;
            }
            return str;
        }

        public static string getHardwareCode()
        {
            var info = getCpuNo() + RANDOM_KEY + getMainboardNo();
            var encryptedInfo = Encrypt.AESEncrypt(info, Constants.LICENSE_AES_KEY);
            return encryptedInfo;
        }
    }
}
