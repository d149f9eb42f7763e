/*
 * Returns logo and background image paths. Both backing fields start as empty strings and both
 * setters turn null into an empty string, so neither getter ever returns null.
 */
namespace GiftCardTransaction.Model
{
    public class UploadLogoResponseData
    {
        #region Fields

        private string _LogoImagePath = string.Empty;
        private string _BackgroundImagePath = string.Empty;

        #endregion Fields

        #region Properties

        public string LogoImagePath
        {
            get => _LogoImagePath;
            set
            {
                // Assigning null stores string.Empty and returns early, while any other value,
                // including whitespace, is stored unchanged; setting null and then reading gives
                // "".
                if (value == null)
                {
                    _LogoImagePath = string.Empty;
                    return;
                }
                _LogoImagePath = value;
            }
        }

        public string BackgroundImagePath
        {
            get => _BackgroundImagePath;
            set
            {
                if (value == null)
                {
                    _BackgroundImagePath = string.Empty;
                    return;
                }
                _BackgroundImagePath = value;
            }
        }

        #endregion Properties
    }
}
