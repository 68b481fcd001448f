/*
 * Link row that pairs one license id with one terminal id.
 */
namespace SyveZa.ConfigurationServer.Model.ORM.Tables
{
    public class LicenseTerminal
    {
        public int Id { get; set; }
        public string LicenseId { get; set; }
        public string TerminalId { get; set; }
    }
}
