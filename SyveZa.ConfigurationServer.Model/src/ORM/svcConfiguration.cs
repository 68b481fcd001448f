/*
 * Reads and writes the server configuration row through one context that lives as long as this
 * service instance. Update copies a caller's row onto the stored row with the same Id and saves
 * it.
 */
using System.Linq;
using SyveZa.ConfigurationServer.Model.ORM.Tables;

namespace SyveZa.ConfigurationServer.Model.ORM
{
    public class svcConfiguration : svcBase
    {
        private SyveZaContext context = new SyveZaContext();

        /// <summary>
        /// The single server-wide configuration row, or null when the table is empty.
        /// </summary>
        public SyveZaConfiguration getConfiguration()
        {
            // Ordering by Id means the lowest Id is returned when the table holds more than one
            // row.
            return context.SyveZaConfigurations.OrderBy(p => p.Id).FirstOrDefault();
        }

        public void Update(SyveZaConfiguration configuration)
        {
            // If the argument came from getConfiguration on this same instance, EF returns that
            // same tracked object here. The copy then changes nothing, and SaveChanges saves the
            // edits already made to it.
            SyveZaConfiguration conf = context.SyveZaConfigurations.Where(p => p.Id == configuration.Id).FirstOrDefault();
            if (conf != null)
            {
                UpdateModel<SyveZaConfiguration>(conf, configuration);
                context.SaveChanges();
            }
        }
    }
}
