namespace ParadigmGateway.Entities
{
    /// <summary>
    /// The gateway's transaction response: the same model as PelbeTo.Entities.TransactionResponseModel
    /// (its fullest copy), under the name the ParadigmGateway classes use.
    /// </summary>
    public class TransactionResponseModel : PelbeTo.Entities.TransactionResponseModel
    {
    }
}
