using System.Collections.Generic;

namespace SyveZa.ConfigurationServer.Win.Models
{
    /// <summary>
    /// The RDP settings a terminal offers, as read from conf\version-*.conf.
    /// </summary>
    public class RdpItems
    {
        public List<RdpItem> Items { get; set; }
    }

    public class RdpItem
    {
        public string Key { get; set; }

        /// <summary>Language key of the label; shown as it is when it has no translation.</summary>
        public string Text { get; set; }

        /// <summary>string, bool or number.</summary>
        public string DataType { get; set; }

        public bool Enable { get; set; }

        /// <summary>Shown text to option value; empty for free input.</summary>
        public Dictionary<string, string> Values { get; set; }

        /// <summary>Option templates with {$value}; a bool item has one for true and one for false.</summary>
        public string[] RdpParameterKey { get; set; }
    }
}
