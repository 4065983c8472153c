using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CertificateGenerator.Properties;

// ReSharper disable once CheckNamespace
namespace CertificateGenerator
{
    /// <summary>
    /// Represents an entry for Alternative Name in the certificate properties
    /// </summary>
    public partial class AlternativeNameView : UserControl, IAlternativeNameView
    {
        /// <summary>
        /// Occurs when the user requests to remove the alternative name
        /// </summary>
        public event EventHandler RemoveAlternativeNameRequested;

        /// <summary>
        /// Occurs when the user updates the alternative name
        /// </summary>
        public event EventHandler AlternativeNameChanged;

        /// <summary>
        /// Gets or sets the alternative name value
        /// </summary>
        public string AlternativeNameText
        {
            get => alternativeNameTextBox.Text;
            set => alternativeNameTextBox.Text = value;
        }

        /// <summary>
        /// Gets available alternative name types that can be used with the view
        /// </summary>
        public IEnumerable<(string, AlternativeNameType)> AlternativeNameTypeDataSource
        {
            get => ((IList<Tuple<string, AlternativeNameType>>) typeComboBox.DataSource).Select(item => (item.Item1, item.Item2));
            set => typeComboBox.DataSource = value.Select(item => Tuple.Create(item.Item1, item.Item2)).ToList();
        }

        /// <summary>
        /// Gets or sets currently selected alternative name type.
        /// </summary>
        public AlternativeNameType SelectedAlternativeNameType
        {
            get => (AlternativeNameType) typeComboBox.SelectedValue;
            set => typeComboBox.SelectedValue = value;
        }

        /// <summary>
        /// Gets if the view is presently showing an error
        /// </summary>
        public bool IsShowingError { get; private set; }

        private readonly int alternativeNameTextBoxBaseWidth;

        /// <summary>
        /// Creates a new instance of the <see cref="AlternativeNameView"/>
        /// </summary>
        public AlternativeNameView()
        {
            InitializeComponent();

            // Preserve default width of text box controls
            alternativeNameTextBoxBaseWidth = alternativeNameTextBox.Width;
        }

        /// <summary>
        /// Displays an error indicator next to the text box control along with provided error.
        /// </summary>
        /// <param name="errorMessage"></param>
        public void SetError(string errorMessage)
        {
            // Shrink the textbox control when the error providers needs the space to display its icon
            alternativeNameTextBox.Width = alternativeNameTextBoxBaseWidth - errorProvider.Icon.Width;
            errorProvider.SetError(alternativeNameTextBox, errorMessage);

            IsShowingError = true;
        }

        /// <summary>
        /// Hides the error when valid data has been provided in the text box control.
        /// </summary>
        public void ClearError()
        {
            alternativeNameTextBox.Width = alternativeNameTextBoxBaseWidth;
            errorProvider.Clear();

            IsShowingError = false;
        }

        void RemoveButton_Click(object sender, EventArgs e)
        {
            RemoveAlternativeNameRequested?.Invoke(this, e);
        }

        void AlternativeNameTextBox_TextChanged(object sender, EventArgs e)
        {
            AlternativeNameChanged?.Invoke(this, e);
        }

        void TypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            AlternativeNameChanged?.Invoke(this, e);
        }
    }
}
