using System;
using System.Collections.Generic;

namespace CertificateGenerator
{
    /// <summary>
    /// Interface to connect a presenter with an alternative name view.
    /// </summary>
    public interface IAlternativeNameView
    {
        /// <summary>
        /// Gets or sets the alternative name text.
        /// </summary>
        string AlternativeNameText { get; set; }

        /// <summary>
        /// Gets or sets the alternative name type data source.
        /// </summary>
        IEnumerable<(string Name, AlternativeNameType AlternativeNameType)> AlternativeNameTypeDataSource { get; set; }

        /// <summary>
        /// Gets or sets the selected alternative name type value.
        /// </summary>
        AlternativeNameType SelectedAlternativeNameType { get; set; }

        /// <summary>
        /// Gets a value indicating whether the view is in an error state.
        /// </summary>
        bool IsShowingError { get; }

        /// <summary>
        /// Event raised when the remove alternative name button is clicked.
        /// </summary>
        event EventHandler RemoveAlternativeNameRequested;

        /// <summary>
        /// Event raised when the alternative name changes.
        /// </summary>
        event EventHandler AlternativeNameChanged;

        /// <summary>
        /// Sets an error message.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        void SetError(string errorMessage);

        /// <summary>
        /// Clears the error message if any.
        /// </summary>
        void ClearError();
    }
}
