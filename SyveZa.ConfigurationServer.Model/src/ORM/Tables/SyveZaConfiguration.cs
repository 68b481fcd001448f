/*
 * Table row for settings that apply to the whole server: customer id and name, a protection time,
 * and the console login user and password.
 */
using System;

namespace SyveZa.ConfigurationServer.Model.ORM.Tables
{
    public class SyveZaConfiguration
    {
        public int Id { get; set; }

        public string CustomerId { get; set; }

        public string CustomerName { get; set; }

        public DateTime ProtectionTime { get; set; }

        public string ConsoleUserId { get; set; }

        public string ConsolePassword { get; set; }
    }
}
