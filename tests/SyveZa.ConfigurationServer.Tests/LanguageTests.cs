/*
 * Checks that the English and Chinese resource files hold every language key the screens use, and
 * that switching language relabels an open form. The class needs no database and so does not
 * derive from TestDb.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using SyveZa.ConfigurationServer.Win.Forms;
using SyveZa.ConfigurationServer.Win.Services;
using Xunit;

namespace SyveZa.ConfigurationServer.Tests
{
    [Trait("Category", "NoDatabase")]
    public class LanguageTests
    {
        [Fact]
        public void BothLanguageFilesHoldEveryKeyTheScreensUse()
        {
            // Climbs parent folders from the test output folder until it finds the one that holds
            // the Win project.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "SyveZa.ConfigurationServer.Win")))
                root = Path.GetDirectoryName(root);
            // Captures the quoted key after each kind of lookup the sources use, such as a Tag
            // assignment or a getLanguangeString call. Keys built at run time cannot be found this
            // way.
            Regex used = new Regex("(?:Tag = |getLanguangeString\\(|GetString\\(|addMenuItem\\(|addLabel\\()\"([^\"]+)\"");
            string[] keys = Directory.GetFiles(Path.Combine(root, "SyveZa.ConfigurationServer.Win", "src"), "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => used.Matches(File.ReadAllText(f)).Cast<Match>().Select(m => m.Groups[1].Value))
                .Concat(RdpItemConfig.Read("").Items.Select(i => i.Text)).Distinct().ToArray();
            // These checks guard the search itself: if the pattern or the folder lookup stopped
            // finding keys, the checks below would pass on an empty list.
            Assert.Contains("main.grid_1", keys);
            Assert.Contains("terminaledit.label_1", keys);
            Assert.Contains("rdp.resolution", keys);

            foreach (string culture in new[] { "en-US", "zh-CN" })
            {
                using (ResourceReader reader = new ResourceReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "SyveZa." + culture + ".resources")))
                {
                    // Reads the compiled .resources file for the culture straight from the output
                    // folder into a key-to-text map.
                    var texts = reader.Cast<DictionaryEntry>().ToDictionary(e => (string)e.Key, e => (string)e.Value);
                    Assert.Empty(keys.Where(k => !texts.ContainsKey(k)).Select(k => culture + ": " + k));
                    // Every text must be non-empty, except the one key that is allowed to be
                    // blank.
                    Assert.Empty(texts.Where(t => t.Value == string.Empty && t.Key != "ucprofileedit.label_5").Select(t => culture + ": " + t.Key));
                }
            }
        }

        [Fact]
        public void SwitchingLanguageRelabelsAnOpenForm()
        {
            frmLogon logon = new frmLogon();
            try
            {
                Funcs.setLanguage("zh-CN");
                TestDb.ReadLanguageFromBuild(TestDb.LanguageInUse().BaseName);
                Funcs.setLanguageUI(logon);
                // After setLanguageUI has run over the form, its two labels and two buttons show
                // their Chinese texts.
                Assert.Equal(new[] { "用户", "密码", "登录", "取消" }, new[] { "label1", "label2", "btnOK", "btnCancel" }.Select(n => logon.Controls[n].Text));
                // setLanguage also stores the chosen culture in the user settings.
                Assert.Equal("zh-CN", SyveZa.ConfigurationServer.Win.Properties.Settings.Default.Language);
            }
            finally
            {
                // English is restored even when an assertion fails, because the choice persists
                // and the other tests expect English messages.
                Funcs.setLanguage("en-US");
            }
        }
    }
}
