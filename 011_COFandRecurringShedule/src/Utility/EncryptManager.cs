namespace COFandRecurringShedule.Utility
{
    /// <summary>
    /// Encrypts the card data kept on file with the gateway's EncryptManager, so the other parts
    /// read what this writes.
    /// </summary>
    public static class EncryptManager
    {
        public static string Encrypt(string plan_test)
        {
            return ParadigmGateway.Business.EncryptManager.Encrypt(plan_test);
        }

        public static string Decrypt(string cipher_text)
        {
            return ParadigmGateway.Business.EncryptManager.Decrypt(cipher_text);
        }
    }
}
