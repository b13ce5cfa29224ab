namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateCurrencyFiscalRelationshipsResult

    /// <summary>
    /// Resultado de la respuesta de UpdateCurrencyFiscalRelationships
    /// </summary>    
    public class UpdateCurrencyFiscalRelationshipsResult
    {

    }
    #endregion
}
