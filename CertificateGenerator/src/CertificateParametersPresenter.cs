/*
 * Drives a certificate parameters view. It fills the view's choice lists from the key algorithm,
 * key size, curve and signature enums, loads any given arguments and alternative names into it,
 * and reads the edited values back as CertificateArgs, name and type pairs, and protocol flags.
 * Each alternative name has its own view in a binding list shown by the parameters view, and its
 * own presenter in a second list; both lists are changed together. Changes to the common name, the
 * protocols or any alternative name lead to UpdateAllParametersAreValid, which raises
 * AllParametersAreValidChanged only when the overall result flips.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using TORRELIO.Common;

namespace CertificateGenerator
{
	public class CertificateParametersPresenter
	{
		private readonly ICertificateParametersView certificateParametersView;
		/// <summary>
		/// Set as the view's alternative name data source; each add or remove here is paired with
		/// the same change to alternativeNamePresenters.
		/// </summary>
		private readonly BindingList<IAlternativeNameView> alternativeNameViews = new BindingList<IAlternativeNameView>();
		private readonly IList<AlternativeNamePresenter> alternativeNamePresenters = new List<AlternativeNamePresenter>();

		/// <summary>
		/// Starts false and is changed only through the AllParametersAreValid setter, so the first
		/// true result raises the change event.
		/// </summary>
		private bool allParametersAreValid;



		/// <summary>
		/// Reading this sets or clears the common name error on the view as a side effect. A name
		/// made only of spaces counts as invalid, the same as null or empty.
		/// </summary>
		public bool ValidCommonName
		{
			get
			{
				bool valid = !string.IsNullOrWhiteSpace(certificateParametersView.CommonNameText);
				if (!valid)
				{
					certificateParametersView.SetErrorForCommonName(Properties.Resources.CommonNameInvalidError);
					return valid;
				}

				certificateParametersView.ClearErrorForCommonName();
				return valid;
			}
		}

		/// <summary>
		/// Maps the three check boxes to flags and back; for example, Https and OpcUa checked reads
		/// as Https | OpcUa, and setting None unchecks all three.
		/// </summary>
		public ProtocolTypes ProtocolsForCertificate
		{
			get
			{
				return
					((certificateParametersView.AssignHttpsIsSelected ? ProtocolTypes.Https : ProtocolTypes.None) |
					 (certificateParametersView.AssignMqttIsSelected ? ProtocolTypes.Mqtt : ProtocolTypes.None) |
					 (certificateParametersView.AssignOpcUaIsSelected ? ProtocolTypes.OpcUa : ProtocolTypes.None));
			}
			set
			{
				certificateParametersView.AssignHttpsIsSelected = value.HasFlag(ProtocolTypes.Https);
				certificateParametersView.AssignMqttIsSelected = value.HasFlag(ProtocolTypes.Mqtt);
				certificateParametersView.AssignOpcUaIsSelected = value.HasFlag(ProtocolTypes.OpcUa);
			}
		}

		public event EventHandler CommonNameChanged;

		/// <summary>
		/// Builds a new CertificateArgs from the current view values on every read; alternative
		/// names are not included and are read through AlternativeNames.
		/// </summary>
		public CertificateArgs CertificateArguments =>
			new CertificateArgs
			{
				KeyAlgorithm = certificateParametersView.KeyAlgorithmSelectedItem,
				KeySize = certificateParametersView.KeySizeSelectedItem,
				KeyCurve = certificateParametersView.KeyCurveSelectedItem,
				SignatureAlgorithm = certificateParametersView.SignatureAlgorithmSelectedItem,
				ValidDays = certificateParametersView.ValidDaysValue,
				CountryName = certificateParametersView.CountryNameText,
				StateProvince = certificateParametersView.StateProvinceText,
				Locality = certificateParametersView.LocalityText,
				OrganizationName = certificateParametersView.OrganizationNameText,
				OrganizationalUnit = certificateParametersView.OrganizationalUnitText,
				CommonName = certificateParametersView.CommonNameText,
				Email = certificateParametersView.EmailText,
				CrlValidDays = certificateParametersView.CrlValidDaysValue
			};

		public IEnumerable<(string name, AlternativeNameType alternativeNameType)> AlternativeNames =>
			alternativeNameViews.Select(item => (item.AlternativeNameText, item.SelectedAlternativeNameType));

		/// <summary>
		/// Setting the same value again raises nothing, so a subscriber must read the current value
		/// itself once after construction.
		/// </summary>
		public bool AllParametersAreValid
		{
			get => allParametersAreValid;
			set
			{
				if (allParametersAreValid != value)
				{
					allParametersAreValid = value;

					AllParametersAreValidChanged?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		public event EventHandler AllParametersAreValidChanged;

		public CertificateParametersPresenter(
			ICertificateParametersView certificateParametersWindow,
			CertificateArgs certificateArgs,
			IEnumerable<(string name, AlternativeNameType alternativeNameType)> alternativeNames,
			ProtocolTypes enabledProtocolTypes)
		{
			certificateParametersView = certificateParametersWindow ??
										throw new ArgumentNullException(nameof(certificateParametersWindow));


			// Each choice list pairs an enum value with its display text, here the enum's
			// description.
			List<Tuple<KeyAlgorithm, string>> keyAlgorithmDatasource = Enum.GetValues(typeof(KeyAlgorithm)).Cast<KeyAlgorithm>()
																		.Select(item => Tuple.Create(item, item.GetEnumDescription()))
																		.ToList();
			certificateParametersView.KeyAlgorithmDataSource = keyAlgorithmDatasource;

			// Key sizes show their integer value instead of a description.
			List<Tuple<KeySize, int>> keySizeDatasource = Enum.GetValues(typeof(KeySize)).Cast<KeySize>().Select(item => Tuple.Create(item, (int)item)).ToList();
			certificateParametersView.KeySizeDataSource = keySizeDatasource;

			List<Tuple<KeyCurve, string>> keyCurveDatasource = Enum.GetValues(typeof(KeyCurve)).Cast<KeyCurve>().Select(item => Tuple.Create(item, item.GetEnumDescription())).ToList();
			certificateParametersView.KeyCurveDataSource = keyCurveDatasource;

			List<Tuple<SignatureAlgorithm, string>> signatureAlgorithmDatasource = Enum.GetValues(typeof(SignatureAlgorithm)).Cast<SignatureAlgorithm>()
																						.Select(item => Tuple.Create(item, item.GetEnumDescription()))
																						.ToList();
			certificateParametersView.SignatureAlgorithmDataSource = signatureAlgorithmDatasource;

			// Without arguments only the key size is preselected; the text fields keep whatever
			// the view already holds.
			if (certificateArgs != null)
			{
				certificateParametersView.KeyAlgorithmSelectedItem = certificateArgs.KeyAlgorithm;
				certificateParametersView.KeySizeSelectedItem = certificateArgs.KeySize;
				certificateParametersView.KeyCurveSelectedItem = certificateArgs.KeyCurve;
				certificateParametersView.SignatureAlgorithmSelectedItem = certificateArgs.SignatureAlgorithm;
				certificateParametersView.ValidDaysValue = certificateArgs.ValidDays;
				certificateParametersView.CountryNameText = certificateArgs.CountryName;
				certificateParametersView.StateProvinceText = certificateArgs.StateProvince;
				certificateParametersView.LocalityText = certificateArgs.Locality;
				certificateParametersView.OrganizationNameText = certificateArgs.OrganizationName;
				certificateParametersView.OrganizationalUnitText = certificateArgs.OrganizationalUnit;
				certificateParametersView.CommonNameText = certificateArgs.CommonName;
				certificateParametersView.EmailText = certificateArgs.Email;
				certificateParametersView.CrlValidDaysValue = certificateArgs.CrlValidDays;
			}
			else
			{
				certificateParametersView.KeySizeSelectedItem = KeySize.KeySize2048;
			}

			// A null sequence is treated as empty. Each name gets its own view and presenter,
			// wired to the same removal and validity handlers that OnAddAlternativeName uses.
			foreach ((string name, AlternativeNameType alternativeNameType) in alternativeNames ?? Enumerable.Empty<(string, AlternativeNameType)>())
			{
				var alternativeNameView = new AlternativeNameView { AlternativeNameText = name, SelectedAlternativeNameType = alternativeNameType };
				alternativeNameViews.Add(alternativeNameView);

				var alternativeNamePresenter = new AlternativeNamePresenter(alternativeNameView);
				alternativeNamePresenter.RemoveAlternativeNameRequested += OnRemoveAlternativeNameRequested;
				alternativeNamePresenter.NameIsValidChanged += OnAlternativeNameIsValidChanged;
				alternativeNamePresenters.Add(alternativeNamePresenter);
			}

			// For example, with a maximum of 5 and 5 names loaded, adding is disabled; the same
			// test is repeated after every add and remove.
			certificateParametersView.CanAddAlternativeName = alternativeNamePresenters.Count <
															  Properties.Settings.Default.MaximumNumberOfAlternativeNames;


			certificateParametersView.AlternativeNameDataSource = alternativeNameViews;
			// Runs once here so the key size or curve field matches the preselected algorithm
			// before any KeyAlgorithmChanged event arrives.
			UpdateKeySizeCurveVisibility();

			certificateParametersView.AddAlternativeNameRequested += OnAddAlternativeName;
			certificateParametersView.KeyAlgorithmChanged += OnKeyAlgorithmChanged;
			certificateParametersView.CommonNameChanged += OnCommonNameChanged;
			certificateParametersView.ProtocolsToAssignChanged += OnProtocolsToAssignChanged;

			// With None the protocols column is hidden, which also lets ValidateProtocols pass
			// with no box checked.
			if (enabledProtocolTypes != ProtocolTypes.None)
			{
				certificateParametersView.ProtocolsColumnVisible = true;
				certificateParametersView.AssignHttpsEnabled = enabledProtocolTypes.HasFlag(ProtocolTypes.Https);
				certificateParametersView.AssignMqttEnabled = enabledProtocolTypes.HasFlag(ProtocolTypes.Mqtt);
				certificateParametersView.AssignOpcUaEnabled = enabledProtocolTypes.HasFlag(ProtocolTypes.OpcUa);

				// Preselects HTTPS only, and only when HTTPS is enabled; otherwise no box starts
				// checked and validation reports the protocols error.
				ProtocolsForCertificate = enabledProtocolTypes & ProtocolTypes.Https;
			}
			else
			{
				certificateParametersView.ProtocolsColumnVisible = false;
			}
			// Runs last, so the first validity result reflects every loaded value and the initial
			// protocol choice.
			UpdateAllParametersAreValid();
			
		}

		private void OnAddAlternativeName(object sender, EventArgs e)
		{
			var alternativeNameView = new AlternativeNameView();
			var alternativeNamePresenter = new AlternativeNamePresenter(alternativeNameView);
			alternativeNamePresenter.RemoveAlternativeNameRequested += OnRemoveAlternativeNameRequested;
			alternativeNamePresenter.NameIsValidChanged += OnAlternativeNameIsValidChanged;


			alternativeNameViews.Add(alternativeNameView);
			alternativeNamePresenters.Add(alternativeNamePresenter);
			certificateParametersView.CanAddAlternativeName = alternativeNamePresenters.Count < Properties.Settings.Default.MaximumNumberOfAlternativeNames;
			UpdateAllParametersAreValid();
		}

		private void OnRemoveAlternativeNameRequested(object sender, AlternativeNameViewEventArgs e)
		{
			alternativeNameViews.Remove(e.AlternativeNameView);
			// Relies on the sender being the presenter that raised the request; the view to remove
			// comes from the event arguments.
			alternativeNamePresenters.Remove(sender as AlternativeNamePresenter);
			certificateParametersView.CanAddAlternativeName = alternativeNamePresenters.Count < Properties.Settings.Default.MaximumNumberOfAlternativeNames;
			UpdateAllParametersAreValid();
		}

		private void OnAlternativeNameIsValidChanged(object sender, AlternativeNameIsValidEventArgs e)
		{
			UpdateAllParametersAreValid();
		}

		private void OnKeyAlgorithmChanged(object sender, EventArgs e)
		{
			UpdateKeySizeCurveVisibility();
		}

		private void OnCommonNameChanged(object sender, EventArgs e)
		{
			UpdateAllParametersAreValid();

			// Raised after validity is updated, passing the view's event arguments on.
			CommonNameChanged?.Invoke(this, e);

		}

		private void OnProtocolsToAssignChanged(object sender, ProtocolsToAssignEventArgs e)
		{
			// Writing the flags back keeps the check boxes in step with the event's value before
			// validation reads them.
			ProtocolsForCertificate = e.ProtocolsToAssign;

			UpdateAllParametersAreValid();
		}

		private void UpdateKeySizeCurveVisibility()
		{
			// Key size is shown only for RSA and the curve only for EllipticCurve; any other
			// algorithm hides both.
			certificateParametersView.KeySizeVisible = certificateParametersView.KeyAlgorithmSelectedItem == KeyAlgorithm.RSA;
			certificateParametersView.KeyCurveVisible = certificateParametersView.KeyAlgorithmSelectedItem == KeyAlgorithm.EllipticCurve;
		}

		private void UpdateAllParametersAreValid()
		{
			bool alternativeNamesAreValid = alternativeNamePresenters.All(item => item.NameIsValid);
			// The checks are joined with &&, so when an alternative name is invalid the common
			// name and protocol error indications are not refreshed in this call.
			AllParametersAreValid = alternativeNamesAreValid && GetStatusForCommonNameAndUpdateErrorIndication() && ValidateProtocols();
		}

		private bool GetStatusForCommonNameAndUpdateErrorIndication()
		{
			// Both the colour choice and the return value go through ValidCommonName, which also
			// sets or clears the common name error text.
			certificateParametersView.CommonNameTextBackColor = ValidCommonName ?
				System.Drawing.SystemColors.Window :
				Properties.Settings.Default.ErrorInputBackgroundColor;

			return ValidCommonName;
		}

		private bool ValidateProtocols()
		{
			// A missing protocol counts as an error only while the protocols column is visible.
			if (certificateParametersView.ProtocolsColumnVisible && ProtocolsForCertificate == ProtocolTypes.None)
			{
				certificateParametersView.SetErrorForProtocolsToAssign(Properties.Resources.NoProtocolToAssignToCertificateErrorMessage);
				return false;
			}

			certificateParametersView.ClearErrorForProtocolsToAssign();
			return true;
		}
	}
}
