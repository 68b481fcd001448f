/*
 * Loads localized strings from .resources files in the Resources folder under the startup path and
 * fills in their placeholders. InitialResource must run first, as Program.Main does with the saved
 * Language setting; it replaces the single static ResourceManager that all GetString overloads
 * share. The overloads replace %s1 to %s5 in order and turn any exception into "---", so a lookup
 * never throws to its caller. SetCultureInfo is separate: it changes the calling thread's culture
 * and does not reload the strings.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace SyveZa.ConfigurationServer.Win.Services
{
    /// <summary>
    /// 语言资源类
    /// <remarks>
    ///     内含：
    ///     一个InitialResorce静态方法  初始化资源
    ///     若干个GetString()静态重载方法  获取字符串
    /// </remarks>
    /// </summary>
    public class Culture
    {
        /// <summary>
        ///     内部静态资源管理器
        /// </summary>
        private static ResourceManager rm;

        /// <summary>
        /// Private so the class is used only through its static members.
        /// </summary>
        private Culture()
        {
        }

        /// <summary>
        ///     使用传入的语言初始化资源
        /// </summary>
        /// <param name="culture">要使用的语言，取值"zh-CN"，"en-US"</param>
        /// <returns>初始化成功返回true,否则返回false</returns>
        public static bool InitialResource(string culture)
        {
            try
            {
                // The culture becomes part of the base name, so zh-CN reads
                // Resources\SyveZa.zh-CN.resources; if creation throws, the previous manager stays
                // in place and false is returned.
                rm = ResourceManager.CreateFileBasedResourceManager("SyveZa." + culture,
                    Application.StartupPath + "\\Resources", null);
                // Keys match regardless of case, so UserName and username find the same entry.
                rm.IgnoreCase = true;
                return true;
            }
            catch
            {
                return false;
            }
        }

        #region GetString方法

        /// <summary>
        /// 返回指定key的字符串
        /// </summary>
        /// <remarks>注意需要先使用InitialResource</remarks>
        /// <param name="key">要获取的字符串的key</param>
        /// <returns>找到字符串username原型：User Name</returns>
        public static string GetString(string key)
        {
            string rString;
            try
            {
                // A missing key gives null here, and null is what the caller gets; only an
                // exception, such as rm still being null before InitialResource, produces ---.
                rString = rm.GetString(key);
            }
            catch (Exception)
            {
                rString = "---";
            }
            return rString;
        }

        /// <summary>
        /// 返回指定key的字符串并替换字符串中的变量
        /// </summary>
        /// <remarks>注意需要先使用InitialResource</remarks>
        /// <param name="key">要获取的字符串对应的key</param>
        /// <param name="p1">字符串中第一个变量要替换的内容</param>
        /// <returns></returns>
        public static string GetString(string key, string p1)
        {
            string rString;
            try
            {
                rString = rm.GetString(key);
                // Every occurrence is replaced, so "%s1 of %s1" with p1 = 5 gives "5 of 5". A
                // missing key gives null, Replace on null throws, and the result is ---.
                rString = rString.Replace("%s1", p1);
            }
            catch (Exception)
            {
                rString = "---";
            }
            return rString;
        }

        /// <summary>
        /// 返回指定key的字符串并替换两个变量
        /// </summary>
        /// <remarks>注意需要先使用InitialResource</remarks>
        /// <param name="key">要获取的字符串对应的key</param>
        /// <param name="p1">字符串中第一个变量要替换的内容</param>
        /// <param name="p2">字符串中第二个</param>
        /// <returns></returns>
        public static string GetString(string key, string p1, string p2)
        {
            string rString;
            try
            {
                rString = rm.GetString(key);
                // Replacements run in order, so any %s2 that p1 itself contains is also replaced
                // in the next step.
                rString = rString.Replace("%s1", p1);
                rString = rString.Replace("%s2", p2);
            }
            catch (Exception)
            {
                rString = "---";
            }
            return rString;
        }

        /// <summary>
        /// Same as the overloads above, with a third placeholder %s3.
        /// </summary>
        public static string GetString(string key, string p1, string p2, string p3)
        {
            string rString;
            try
            {
                rString = rm.GetString(key);
                rString = rString.Replace("%s1", p1);
                rString = rString.Replace("%s2", p2);
                rString = rString.Replace("%s3", p3);
            }
            catch (Exception)
            {
                rString = "---";
            }
            return rString;
        }

        public static string GetString(string key, string p1, string p2, string p3, string p4)
        {
            string rString;
            try
            {
                rString = rm.GetString(key);
                rString = rString.Replace("%s1", p1);
                rString = rString.Replace("%s2", p2);
                rString = rString.Replace("%s3", p3);
                rString = rString.Replace("%s4", p4);
            }
            catch (Exception)
            {
                rString = "---";
            }
            return rString;
        }

        /// <summary>
        /// Five placeholders is the most any overload fills; a %s6 in the resource text is left
        /// unchanged.
        /// </summary>
        public static string GetString(string key, string p1, string p2, string p3, string p4, string p5)
        {
            string rString;
            try
            {
                rString = rm.GetString(key);
                rString = rString.Replace("%s1", p1);
                rString = rString.Replace("%s2", p2);
                rString = rString.Replace("%s3", p3);
                rString = rString.Replace("%s4", p4);
                rString = rString.Replace("%s5", p5);
            }
            catch (Exception)
            {
                rString = "---";
            }
            return rString;
        }

        #endregion

        #region 设置语言

        /// <summary>
        /// 某人根据参数设置整个软件的language
        /// </summary>
        /// <param name="culture"></param>
        /// <returns></returns>
        /// <example>传入参数为zh-CN 或者 en-US</example>
        public static bool SetCultureInfo(string culture)
        {
            try
            {
                // An unknown culture name throws and gives false; only the calling thread changes,
                // and the loaded strings stay as they were.
                var c = new CultureInfo(culture);
                Thread.CurrentThread.CurrentCulture = c;
                Thread.CurrentThread.CurrentUICulture = c;
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
