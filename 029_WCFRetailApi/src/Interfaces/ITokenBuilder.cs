/*
 * Contract for turning a Credentials object into a TokenResponse; with no access modifier the
 * interface is internal to its assembly.
 */
using WCFRetailApi.TransactionEntities.Request_Response;

namespace WCFRetailApi.Interfaces
{
    interface ITokenBuilder
    {
       TokenResponse Build(Credentials creds);
    }
}
