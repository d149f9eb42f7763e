namespace PelbeTo.Utility
{
    /// <summary>
    /// Datawire request conditions, numbered as DatawireHandler passes them to
    /// GenericHandler.GenerateDataWireXml (1 register ... 5 initiate session).
    /// </summary>
    public class ParadigmDatawire
    {
        public enum DatawireCondition
        {
            Register = 1,
            Activate = 2,
            Ping = 3,
            Transaction = 4,
            InitiateSession = 5
        }
    }
}
