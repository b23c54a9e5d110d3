namespace App
{
    using System;
    using System.Reflection;

    public static class AppMetadata
    {
        /// <summary>
        /// Holds the last value Product read; each value field is paired with the flag that follows
        /// it.
        /// </summary>
        private static string product;
        private static bool productLoaded;
        private static string version;
        private static bool versionLoaded;
        private static string company;
        private static bool companyLoaded;
        private static string copyright;
        private static bool copyrightLoaded;

        public static string Product()
        {
            if (!productLoaded)
            {
                // GetEntryAssembly can return null, for example under an unmanaged host, which
                // leads to the empty-string branch.
                Assembly entryAssembly = Assembly.GetEntryAssembly();
                if (entryAssembly != null)
                {
                    AssemblyProductAttribute attribute = (AssemblyProductAttribute)Attribute.GetCustomAttribute(entryAssembly, typeof(AssemblyProductAttribute));
                    product = (attribute == null) ? "" : attribute.Product;
                }
                else
                {
                    product = "";
                }
                // When ed(0) returns zero the flag stays false, so the attribute is read again on
                // every call instead of being cached.
                productLoaded = EnvironmentFlags.ed(0) != 0;
            }
            return product;
        }

        public static string Version()
        {
            if (!versionLoaded)
            {
                Assembly entryAssembly = Assembly.GetEntryAssembly();
                version = (entryAssembly == null) ? "" : entryAssembly.GetName().Version.ToString();
                // Same caching rule as Product, keyed by argument 4.
                versionLoaded = EnvironmentFlags.ed(4) != 0;
            }
            return version;
        }

        public static string Company()
        {
            if (!companyLoaded)
            {
                Assembly entryAssembly = Assembly.GetEntryAssembly();
                if (entryAssembly != null)
                {
                    AssemblyCompanyAttribute attribute = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(entryAssembly, typeof(AssemblyCompanyAttribute));
                    company = (attribute == null) ? "" : attribute.Company;
                }
                else
                {
                    company = "";
                }
                // Same caching rule, keyed by argument 8.
                companyLoaded = EnvironmentFlags.ed(8) != 0;
            }
            return company;
        }

        public static string Copyright()
        {
            if (!copyrightLoaded)
            {
                Assembly entryAssembly = Assembly.GetEntryAssembly();
                if (entryAssembly != null)
                {
                    AssemblyCopyrightAttribute attribute = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(entryAssembly, typeof(AssemblyCopyrightAttribute));
                    copyright = (attribute == null) ? "" : attribute.Copyright;
                }
                else
                {
                    copyright = "";
                }
                // Same caching rule, keyed by argument 12.
                copyrightLoaded = EnvironmentFlags.ed(12) != 0;
            }
            return copyright;
        }
    }
}
