using System;
using System.Linq;
using System.Net;
using CertificateGenerator.Properties;
using TORRELIO.Common;

namespace CertificateGenerator
{
    /// <summary>
    /// Represents the Alternative Name external behaviors and interactions with the UI.
    /// </summary>
    public class AlternativeNamePresenter
    {
        /// <summary>
        /// Occurs when the user requests the removal of the alternative name.
        /// </summary>
        public event EventHandler<AlternativeNameViewEventArgs> RemoveAlternativeNameRequested;

        /// <summary>
        /// Occurs when the user has updated the alternative name text.
        /// </summary>
        public event EventHandler<AlternativeNameIsValidEventArgs> NameIsValidChanged;

        /// <summary>
        /// Gets or sets value indicating whether the alternative name type selected and the text provided are valid.
        /// </summary>
        public bool NameIsValid
        {
            get => nameIsValid;
            private set
            {
                nameIsValid = value;
                NameIsValidChanged?.Invoke(this, new AlternativeNameIsValidEventArgs(value));
            }
        }

        #region [ Constructor/Fields ]

        private readonly IAlternativeNameView alternativeNameView;
        private bool nameIsValid;

        public AlternativeNamePresenter(IAlternativeNameView alternativeNameView)
        {
            this.alternativeNameView = alternativeNameView;

            // The alternative name type options for the control are determined by the enum type
            alternativeNameView.AlternativeNameTypeDataSource = Enum.GetValues(typeof(AlternativeNameType)).Cast<AlternativeNameType>().Select(item => (Utility.GetEnumDescription(item), item)).ToList();

            // Hook up to the text changed and remove events
            this.alternativeNameView.AlternativeNameChanged += OnAlternativeNameChanged;
            this.alternativeNameView.RemoveAlternativeNameRequested += OnRemoveAlternativeNameRequested;
            
            OnAlternativeNameChanged(null, EventArgs.Empty);
        }

        #endregion

        #region [ Methods ]

        void OnAlternativeNameChanged(object sender, EventArgs e)
        {
            bool nameIsInvalid = false;

            if (alternativeNameView.SelectedAlternativeNameType == AlternativeNameType.IP)
            {
                // Check that the provided text can be parsed into an IP Address object
                if (!IPAddress.TryParse(alternativeNameView.AlternativeNameText, out IPAddress ip))
                    nameIsInvalid = true;
            }
            else if (alternativeNameView.SelectedAlternativeNameType == AlternativeNameType.Dns && Uri.CheckHostName(alternativeNameView.AlternativeNameText) == UriHostNameType.Unknown)
            {
                const string wildcardHost = "*.";
                string alternativeName = alternativeNameView.AlternativeNameText;
                bool startsWithWildcardHost = alternativeName.StartsWith(wildcardHost);
                string continuedDomain = startsWithWildcardHost ? alternativeName.Substring(wildcardHost.Length) : string.Empty;

                if (!startsWithWildcardHost ||
                    startsWithWildcardHost && Uri.CheckHostName(continuedDomain) == UriHostNameType.Unknown)
                {
                    nameIsInvalid = true;
                }
            }
            else if (alternativeNameView.SelectedAlternativeNameType == AlternativeNameType.Uri && !Uri.IsWellFormedUriString(alternativeNameView.AlternativeNameText, UriKind.Absolute))
            {
                // Check that URI is well formed
                nameIsInvalid = true;
            }

            if (nameIsInvalid)
            {
                // Show the error provider if the name is invalid
                alternativeNameView.SetError(Resources.AlternativeNameInvalidError);

                NameIsValid = false;

                return;
            }

            // Clear the error provider
            alternativeNameView.ClearError();

            NameIsValid = true;
        }

        void OnRemoveAlternativeNameRequested(object sender, EventArgs e)
        {
            RemoveAlternativeNameRequested?.Invoke(this, new AlternativeNameViewEventArgs(alternativeNameView));
        }

        #endregion
    }
}
