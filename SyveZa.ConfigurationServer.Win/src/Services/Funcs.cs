using System;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;

namespace SyveZa.ConfigurationServer.Win.Services
{
    /// <summary>
    /// 功能类
    /// </summary>
    public class Funcs
    {
        #region 弹出信息

        public static void popError(string message)
        {
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void popInfo(string message)
        {
            MessageBox.Show(message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns true only when the user clicks Yes.
        /// </summary>
        public static bool popConfirm(string message)
        {
            return MessageBox.Show(message, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                   DialogResult.Yes;
        }

        #endregion

        #region 时间相关

        //获取时间戳
        public static string GetTimeStamp()
        {
            // The epoch is taken as UTC and shifted to local time, so subtracting it from local
            // Now gives milliseconds since the Unix epoch. In UTC+8, for example, the epoch
            // becomes 08:00 local on 1 January 1970, which cancels the offset.
            var startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
            var nowTime = DateTime.Now;
            // Rounds half a millisecond away from zero before converting to long.
            var ret = (long) Math.Round((nowTime - startTime).TotalMilliseconds, MidpointRounding.AwayFromZero);
            return ret.ToString();
        }

        #endregion

        #region 多语言相关

        /// <summary>
        /// 根据语言资源ID返回相应语言资源String
        /// </summary>
        /// <param name="resId">语言资源ID</param>
        /// <returns></returns>
        public static string getLanguangeString(string resId)
        {
            // An empty id is returned unchanged instead of being looked up.
            if (resId == string.Empty) return resId;
            return Culture.GetString(resId);
        }

        /// <summary>
        /// 设置语言
        /// </summary>
        /// <param name="language">语言</param>
        public static void setLanguage(string language)
        {
            // Reloads the resources first, then saves the setting so that initCulture uses the
            // same language on the next start.
            Culture.InitialResource(language);
            Properties.Settings.Default.Language = language;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// 设置UI语言
        /// </summary>
        /// <param name="parent"></param>
        public static void setLanguageUI(Control parent)
        {
            // The parent's own Text is translated too, so passing a form also sets its caption.
            if (parent.Tag != null)
                parent.Text = Culture.GetString(parent.Tag.ToString());

            foreach (Control c in parent.Controls)
            {
                // Labels, buttons, group boxes and link labels are translated, and then their
                // children are visited, which reaches the controls inside a GroupBox.
                if (c is Label || c is Button || c is GroupBox || c is LinkLabel)
                {
                    if (c.Tag != null)
                    {
                        c.Text = Culture.GetString(c.Tag.ToString());
                    }
                    setLanguageUI(c);
                    continue;
                }
                // Only the first band's column headers are translated, each from its column's Tag;
                // the grid's children are not visited.
                if (c is UltraGrid)
                {
                    var gd = c as UltraGrid;
                    for (var j = 0; j < gd.DisplayLayout.Bands[0].Columns.Count; j++)
                    {
                        var col = gd.DisplayLayout.Bands[0].Columns[j];
                        if (col.Tag != null)
                            col.Header.Caption = Culture.GetString(col.Tag.ToString());
                    }
                    continue;
                }
                // UltraListView controls are skipped entirely.
                if (c is UltraListView)
                {
                    continue;
                }
                // Each tab page's caption comes from the page's Tag, and then that page's children
                // are visited.
                if (c is TabControl)
                {
                    var tab = c as TabControl;
                    for (var i = 0; i < tab.TabPages.Count; i++)
                    {
                        if (tab.TabPages[i].Tag != null)
                            tab.TabPages[i].Text = Culture.GetString(tab.TabPages[i].Tag.ToString());
                        setLanguageUI(tab.TabPages[i]);
                    }
                    continue;
                }
                if (c is LinkLabel)
                {
                    if (c.Tag != null)
                        c.Text = Culture.GetString(c.Tag.ToString());
                    continue;
                }
                // A panel keeps its own text but its children are visited; other control types,
                // such as text boxes, are neither translated nor searched.
                if (c is Panel)
                {
                    setLanguageUI(c);
                }
            }
        }

        #endregion

        /// <summary>
        /// 把中文转换成Unicode码
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string StringToUnicode(string text)
        {
            // Null, empty and whitespace-only input all give an empty string.
            if (text == null || text.Trim() == string.Empty)
                return string.Empty;
            var result = "";
            for (var i = 0; i < text.Length; i++)
            {
                // 每循环一个字符就进行一次判断
                if (text[i] > 32 && text[i] < 127)
                {
                    result += text[i];
                }
                else result += String.Format("\\u{0:x4}", (int) text[i]);
            }

            return result;
        }

        /**
         * 获取当前时间戳
         * @return string
         */

        public static string GetCurrentTimestamp()
        {
            // Same computation as GetTimeStamp.
            var startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
            var nowTime = DateTime.Now;
            var ret = (long) Math.Round((nowTime - startTime).TotalMilliseconds, MidpointRounding.AwayFromZero);
            return ret.ToString();
        }
    }
}
