/*
 * Declares an internal class whose only member is an empty constructor.
 */
using EMVRestaurant.Entities;
using System.Data.SqlClient;

namespace GatewayTestApp.Business
{
    class HandleTalriVikRequest
    {
        public HandleTalriVikRequest()
        {

        }
    }
}
