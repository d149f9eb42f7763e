namespace ElvibexTalriVik.Model
{
    using System;

    /// <summary>
    /// Address-verification details for a 1100 request; Request_1100 of the ticket service creates one, no member of it is read yet.
    /// </summary>
    public class AddressVerificationForm
    {
    }
}
