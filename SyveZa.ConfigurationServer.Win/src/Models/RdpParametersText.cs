namespace SyveZa.ConfigurationServer.Win.Models
{
    /// <summary>
    /// One RDP input as saved in RDPParameter.RdpParametersText, to show it again.
    /// </summary>
    public class RdpParametersText
    {
        public string key { get; set; }

        public string value { get; set; }
    }
}
