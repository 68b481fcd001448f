/*
 * Table row for a command stored for one terminal, with its type, its text and an expiry time.
 */
using System;

namespace SyveZa.ConfigurationServer.Model.ORM.Tables
{
    public class TerminalCommand
    {
        public int Id { get; set; }

        public string TerminalId { get; set; }

        public string CommandType { get; set; }

        public string CommandText { get; set; }

        public DateTime ExpiredTime { get; set; }
    }
}
