namespace App
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Give the handle of the attribute type that AppMetadata casts each lookup to.
    /// </summary>
    internal static class ProductAttributeTypes
    {
        internal static RuntimeTypeHandle ir()
        {
            return typeof(AssemblyProductAttribute).TypeHandle;
        }
    }

    internal static class CompanyAttributeTypes
    {
        internal static RuntimeTypeHandle ib()
        {
            return typeof(AssemblyCompanyAttribute).TypeHandle;
        }
    }

    internal static class CopyrightAttributeTypes
    {
        internal static RuntimeTypeHandle ip()
        {
            return typeof(AssemblyCopyrightAttribute).TypeHandle;
        }
    }
}
