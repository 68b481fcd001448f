using System.Reflection;

namespace SyveZa.ConfigurationServer.Model.ORM
{
    public class svcBase
    {
        /// <summary>
        /// Copies every public property from source to target except the key Id, so rows with
        /// different keys can take each other's values.
        /// </summary>
        protected void UpdateModel<T>(T target, T source)
        {
            foreach (PropertyInfo prop in typeof(T).GetProperties())
            {
                if (prop.Name == "Id" || !prop.CanWrite)
                    continue;
                prop.SetValue(target, prop.GetValue(source, null), null);
            }
        }
    }
}
