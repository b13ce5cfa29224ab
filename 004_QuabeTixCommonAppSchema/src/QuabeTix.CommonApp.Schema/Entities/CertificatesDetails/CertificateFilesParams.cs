using System;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Parametros usados para el metodo GetCertificateFiles
    /// </summary>
    public class CertificateFilesParams
    {
        /// <summary>
        /// Identificador del contenedor (carpeta padre)
        /// </summary>
        public String ContainerID { get; set; }
        /// <summary>
        /// Nombre del certificado
        /// </summary>
        public String CertName { get; set; }
        /// <summary>
        /// Nombre de la subcarpeta del certificado
        /// </summary>
        public String Subfolder { get; set; }
        /// <summary>
        /// Contenido del certificado
        /// </summary>
        public String Certificate { get; set; }
        /// <summary>
        /// Contraseña
        /// </summary>
        public String Password { get; set; }
        /// <summary>
        /// Nombre del archivo Key
        /// </summary>
        public string keyName { get; set; }
       
        
    }
}
