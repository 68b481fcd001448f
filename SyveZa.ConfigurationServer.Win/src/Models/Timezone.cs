using System.Collections.Generic;

namespace SyveZa.ConfigurationServer.Win.Models
{
    /// <summary>
    /// The time zones offered by the profile editor, read from conf\timezone.conf.
    /// </summary>
    public class Timezone
    {
        public List<string> Timezones { get; set; }
    }
}
