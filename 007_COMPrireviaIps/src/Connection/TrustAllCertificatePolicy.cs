/*
 * Certificate policy that accepts a server certificate only when the reported problem code is
 * zero, ignoring the service point and request.
 */
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Com.Prirevia.Ips.Connection
{
    class TrustAllCertificatePolicy : ICertificatePolicy
    { 
         internal TrustAllCertificatePolicy()
        {

        }

        public bool CheckValidationResult(ServicePoint sp, X509Certificate cert, WebRequest req,
            int problem)
        {
            return problem == 0;
        }
    }
}
