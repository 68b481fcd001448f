/*
 * Lists, adds, updates and deletes patches through one context held per service instance. Patches
 * are matched by PatchId, and every write ends with a single SaveChanges.
 */
using System.Collections.Generic;
using System.Linq;
using SyveZa.ConfigurationServer.Model.ORM.Tables;

namespace SyveZa.ConfigurationServer.Model.ORM
{
    public class svcPatch : svcBase
    {
        private SyveZaContext context = new SyveZaContext();

        /// <summary>
        /// All patches, newest release first.
        /// </summary>
        public List<Patch> getAllPatches()
        {
            return context.Patches.OrderByDescending(p => p.PatchReleaseTime).ToList();
        }

        public void Add(Patch patch)
        {
            context.Patches.Add(patch);
            context.SaveChanges();
        }

        /// <summary>
        /// A patch id that matches nothing is ignored.
        /// </summary>
        public void Update(Patch patch)
        {
            Patch p = context.Patches.Where(q => q.PatchId.Equals(patch.PatchId)).FirstOrDefault();
            if (p != null)
            {
                // The row was found by PatchId, so the copy writes that PatchId back unchanged.
                UpdateModel<Patch>(p, patch);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Ids that match no patch are skipped. All matches are removed in one SaveChanges, and an
        /// empty list saves nothing.
        /// </summary>
        public void Delete(List<string> lstPatch)
        {
            foreach (string id in lstPatch)
            {
                Patch p = context.Patches.Where(q => q.PatchId.Equals(id)).FirstOrDefault();
                if (p != null)
                    context.Patches.Remove(p);
            }
            context.SaveChanges();
        }
    }
}
