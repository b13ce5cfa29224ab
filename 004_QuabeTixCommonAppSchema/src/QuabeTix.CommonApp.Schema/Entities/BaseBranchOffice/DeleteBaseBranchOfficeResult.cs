namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Clase de Resultado de eliminación de sucursales
    /// </summary>    
    public class DeleteBaseBranchOfficeResult
    {
    }
}
