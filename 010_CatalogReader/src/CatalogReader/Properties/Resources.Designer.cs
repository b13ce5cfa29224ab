using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace QuabeTix.CommonEntities.CatalogReader.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    public class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    ResourceManager temp = new ResourceManager("QuabeTix.CommonEntities.CatalogReader.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string c_ClaveProdServ
        {
            get { return ResourceManager.GetString("c_ClaveProdServ", resourceCulture); }
        }

        public static string c_Colonia_1
        {
            get { return ResourceManager.GetString("c_Colonia_1", resourceCulture); }
        }

        public static string c_Colonia_2
        {
            get { return ResourceManager.GetString("c_Colonia_2", resourceCulture); }
        }

        public static string c_Colonia_3
        {
            get { return ResourceManager.GetString("c_Colonia_3", resourceCulture); }
        }

        public static string C_Estado
        {
            get { return ResourceManager.GetString("C_Estado", resourceCulture); }
        }

        public static string c_Localidad
        {
            get { return ResourceManager.GetString("c_Localidad", resourceCulture); }
        }

        public static string c_Moneda
        {
            get { return ResourceManager.GetString("c_Moneda", resourceCulture); }
        }

        public static string c_Municipio
        {
            get { return ResourceManager.GetString("c_Municipio", resourceCulture); }
        }

        public static string c_Pais
        {
            get { return ResourceManager.GetString("c_Pais", resourceCulture); }
        }

        public static string c_RegimenFiscal
        {
            get { return ResourceManager.GetString("c_RegimenFiscal", resourceCulture); }
        }

        public static string c_TipoComprobante
        {
            get { return ResourceManager.GetString("c_TipoComprobante", resourceCulture); }
        }

        public static string c_Unidad_Unicode
        {
            get { return ResourceManager.GetString("c_Unidad_Unicode", resourceCulture); }
        }

        public static string c_UsoCFDI
        {
            get { return ResourceManager.GetString("c_UsoCFDI", resourceCulture); }
        }

        public static string CodigoPostal_1
        {
            get { return ResourceManager.GetString("CodigoPostal_1", resourceCulture); }
        }

        public static string CodigoPostal_2
        {
            get { return ResourceManager.GetString("CodigoPostal_2", resourceCulture); }
        }

        public static string Metadata
        {
            get { return ResourceManager.GetString("Metadata", resourceCulture); }
        }

        public static string ParentsProdServ1
        {
            get { return ResourceManager.GetString("ParentsProdServ1", resourceCulture); }
        }
    }
}
