/*
 * Carries an AccuId with a return URL and a language for the PIN pad.
 */
namespace SolbeLix
{
    public class PinPadRequest
    {
       public string AccuId { get; set; }
       public string AccuReturnURL { get; set; }
       public string AccuLanguage { get; set; }
    }
}
