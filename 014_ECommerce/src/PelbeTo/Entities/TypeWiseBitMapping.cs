/*
 * Returns a fixed ascending list of integer positions for each request type; each getter builds a
 * new array on every read, so a caller that changes one copy leaves later reads unchanged.
 */
using PelbeTo.Entities;
using System.Security.Policy;

namespace PelbeTo.Entities
{
    public class TypeWiseBitMapping
    {
        public int[] AuthorizationOnlyRequest
        {
            get { return new[] { 2, 3, 4, 7, 11, 12, 13, 14, 18, 22, 24, 25, 31, 32, 35, 37, 41, 42, 43, 45, 48, 49, 59, 60, 62, 63, 100 }; }
        }

        public int[] FinancialTransDebitHostRequest
        {
            get { return new[] { 2, 3, 4, 7, 11, 12, 13, 14, 18, 22, 24, 25, 31, 32, 35, 37, 41, 42, 43, 49, 52, 54, 63 }; }
        }

        public int[] EchoTestRequest
        {
            // Five positions, all of which also appear in the authorization-only list.
            get { return new[] { 3, 11, 24, 41, 42 }; }
        }



    }

}
