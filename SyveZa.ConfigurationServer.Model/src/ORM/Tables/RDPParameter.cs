/*
 * Holds the RDP settings of one profile, linked by ProfileId: a resolution and three separate
 * parameter text columns.
 */
namespace SyveZa.ConfigurationServer.Model.ORM.Tables
{
    public class RDPParameter
    {
        public int Id { get; set; }

        public string ProfileId { get; set; }

        public string Resolution { get; set; }

        public string RdpParametersText { get; set; }

        public string RdpParameters { get; set; }

        public string AdditionalRdpParameters { get; set; }
    }
}
