/*
 * Pairs a terminal id with the connection id it arrived on.
 */
namespace SyveZa.ConfigurationServer.Win.Models
{
    public class SocketInfo
    {
        public string TerminalId { get; set; }

        public int ConnectId { get; set; }
    }
}
