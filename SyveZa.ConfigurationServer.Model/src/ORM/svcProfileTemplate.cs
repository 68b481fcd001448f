/*
 * Manages templates, each of which points by ProfileId to a profile and an RDP parameter row,
 * through one context per instance. Add inserts all three, and Delete removes a template with
 * whatever profile and parameter share its ProfileId. Update applies the incoming values to the
 * stored rows through UpdateModel. Each write method ends with a single SaveChanges, so its
 * changes are submitted together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveZa.ConfigurationServer.Model.ORM.Tables;

namespace SyveZa.ConfigurationServer.Model.ORM
{
    public class svcProfileTemplate : svcBase
    {
        private SyveZaContext context = new SyveZaContext();
        /// <summary>
        /// 获取所有模板信息
        /// 返回结果按照TemplateId升序
        /// </summary>
        /// <returns></returns>
        public List<ProfileTemplate> getAllProfileTemplate()
        {
            // Templates are read in ascending TemplateId, then each one is fetched again by id
            // through getTemplateById, so the returned list keeps that order.
            List<ProfileTemplate> temps = context.ProfileTemplates.OrderBy(p => p.TemplateId).ToList<ProfileTemplate>();
            List<ProfileTemplate> ret = new List<ProfileTemplate>();
            foreach (ProfileTemplate temp in temps)
            {
                ret.Add(getTemplateById(temp.TemplateId));
            }
            return ret;
        }

        public ProfileTemplate getTemplateById(string templateId)
        {
            return context.ProfileTemplates.Where(p => p.TemplateId.Equals(templateId)).FirstOrDefault<ProfileTemplate>();
        }

        /// <summary>
        /// 创建模板、PROFILE和参数
        /// </summary>
        /// <param name="template"></param>
        /// <param name="profile"></param>
        /// <param name="rdpParameter"></param>
        public void Add(ProfileTemplate template, Profile profile, RDPParameter rdpParameter)
        {
            // The rows are added as given; nothing here links them, so the caller must make the
            // template's ProfileId match the profile and parameter, or Delete and Update will not
            // find them later.
            context.Profiles.Add(profile);
            context.RDPParameters.Add(rdpParameter);
            context.ProfileTemplates.Add(template);
            context.SaveChanges();
        }
        /// <summary>
        /// 移除模板
        /// 一个模板文件对应一个PROFILE和一个其它参数
        /// </summary>
        /// <param name="lstTemplate"></param>
        public void Delete(List<string> lstTemplate)
        {
            foreach (string id in lstTemplate)
            {
                ProfileTemplate template = context.ProfileTemplates.Where(p => p.TemplateId.Equals(id)).FirstOrDefault<ProfileTemplate>();
                if (template != null)
                {
                    // The parameter is only looked for once the profile is found, so a parameter
                    // whose profile is already gone stays, while the template is removed either
                    // way.
                    Profile profile = context.Profiles.Where(p => p.ProfileId.Equals(template.ProfileId)).FirstOrDefault<Profile>();
                    if (profile != null)
                    {
                        RDPParameter rdpParameter = context.RDPParameters.Where(p => p.ProfileId.Equals(template.ProfileId)).FirstOrDefault<RDPParameter>();
                        if (rdpParameter != null)
                        {
                            context.RDPParameters.Remove(rdpParameter);
                        }
                        context.Profiles.Remove(profile);
                    }
                    context.ProfileTemplates.Remove(template);
                }
            }
            // A single save after the loop; an empty list, or ids that match nothing, leave
            // nothing to save.
            context.SaveChanges();
        }

        public void Update(ProfileTemplate template, Profile profile, RDPParameter rdpParameter)
        {
            ProfileTemplate temp = context.ProfileTemplates.Where(p => p.TemplateId.Equals(template.TemplateId)).FirstOrDefault<ProfileTemplate>();
            if (temp != null)
            {
                UpdateModel<ProfileTemplate>(temp, template);
                // Uses temp.ProfileId as it stands after UpdateModel has run on temp.
                Profile pro = context.Profiles.Where(p => p.ProfileId.Equals(temp.ProfileId)).FirstOrDefault<Profile>();
                if (pro != null)
                {
                    RDPParameter rdp = context.RDPParameters.Where(p => p.ProfileId.Equals(temp.ProfileId)).FirstOrDefault<RDPParameter>();
                    if (rdp != null)
                    {
                        UpdateModel<RDPParameter>(rdp, rdpParameter);
                    }
                    UpdateModel<Profile>(pro, profile);
                }
            }
            // Runs even when no template matched, and then has nothing to submit.
            context.SaveChanges();
        }
    }
}
