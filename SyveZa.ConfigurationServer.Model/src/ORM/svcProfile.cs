/*
 * Reads profiles and their RDP parameters by ProfileId, and writes profile edits back. Update
 * loads the stored profile, hands it and the incoming one to UpdateModel, then saves through this
 * instance's own context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveZa.ConfigurationServer.Model.ORM.Tables;

namespace SyveZa.ConfigurationServer.Model.ORM
{
    public class svcProfile : svcBase
    {
        /// <summary>
        /// Created with the instance and kept for its lifetime, so the entity that Update loads is
        /// the one its SaveChanges submits.
        /// </summary>
        private SyveZaContext context = new SyveZaContext();

        /// <summary>
        /// 获取所有RDPPorfile简要信息
        /// 返回结果按照ProfileId升序
        /// </summary>
        /// <returns></returns>
        public List<Profile> getAllProfile()
        {
            return context.Profiles.OrderBy(p => p.ProfileId).ToList<Profile>();
        }

        public Profile getProfileById(string profileId)
        {
            return context.Profiles.Where(p => p.ProfileId.Equals(profileId)).FirstOrDefault<Profile>();
        }

        public RDPParameter getRDPParameterById(string profileId)
        {
            // Looked up by ProfileId rather than by a parameter id; null when none matches.
            return context.RDPParameters.Where(p => p.ProfileId.Equals(profileId)).FirstOrDefault<RDPParameter>();
        }

        public void Update(Profile profile)
        {
            Profile pro = context.Profiles.Where(p => p.ProfileId.Equals(profile.ProfileId)).FirstOrDefault<Profile>();
            // An unknown ProfileId is ignored: nothing changes and SaveChanges is not called.
            if (pro != null)
            {
                UpdateModel<Profile>(pro, profile);
                context.SaveChanges();
            }
        }
    }
}
