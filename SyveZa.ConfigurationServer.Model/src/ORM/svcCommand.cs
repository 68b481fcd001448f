/*
 * Queues commands for terminals. Each Add call builds one TerminalCommand row from its arguments
 * and inserts it at once through the context this service instance keeps.
 */
using System;
using SyveZa.ConfigurationServer.Model.ORM.Tables;

namespace SyveZa.ConfigurationServer.Model.ORM
{
    public class svcCommand : svcBase
    {
        private SyveZaContext context = new SyveZaContext();

        /// <summary>
        /// Queues one command for a terminal; it is deliverable until expiredTime.
        /// </summary>
        public void Add(string terminalId, string commandType, string commandText, DateTime expiredTime)
        {
            context.TerminalCommands.Add(new TerminalCommand()
            {
                TerminalId = terminalId,
                CommandType = commandType,
                CommandText = commandText,
                ExpiredTime = expiredTime
            });
            // Because it saves on every call, a command is stored even if a later Add fails.
            context.SaveChanges();
        }
    }
}
