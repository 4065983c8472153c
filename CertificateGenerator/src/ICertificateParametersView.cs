/*
 * Declares the form that a presenter drives to collect certificate parameters. Each choice list is
 * a data source of value and label pairs with a selected-item property, and the text and number
 * fields are plain get/set properties. Visibility flags let one form show or hide key size, curve,
 * CRL days and whole column groups. Change events report user edits back, and paired Set and Clear
 * error methods mark the common name or the protocol choice as invalid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace CertificateGenerator
{
	public interface ICertificateParametersView
	{
		/// <summary>
		/// Each pair holds an enum value and the text shown for it.
		/// </summary>
		IList<Tuple<KeyAlgorithm, string>> KeyAlgorithmDataSource { get; set; }
		KeyAlgorithm KeyAlgorithmSelectedItem { get; set; }
		event EventHandler KeyAlgorithmChanged;

		/// <summary>
		/// The second item here is an int, matching the numeric values of KeySize.
		/// </summary>
		IList<Tuple<KeySize, int>> KeySizeDataSource { get; set; }
		KeySize KeySizeSelectedItem { get; set; }

		bool KeySizeVisible { get; set; }

		IList<Tuple<KeyCurve, string>> KeyCurveDataSource { get; set; }
		KeyCurve KeyCurveSelectedItem { get; set; }

		bool KeyCurveVisible { get; set; }

		IList<Tuple<SignatureAlgorithm, string>> SignatureAlgorithmDataSource { get; set; }
		SignatureAlgorithm SignatureAlgorithmSelectedItem { get; set; }

		int ValidDaysValue { get; set; }
		int CrlValidDaysValue { get; set; }

		string CountryNameText { get; set; }
		string StateProvinceText { get; set; }
		string LocalityText { get; set; }
		string OrganizationNameText { get; set; }
		string OrganizationalUnitText { get; set; }
		string EmailText { get; set; }
		string CommonNameText { get; set; }
		event EventHandler CommonNameChanged;

		Color CommonNameTextBackColor { get; set; }

		void SetErrorForProtocolsToAssign(string errorMessage);
		void ClearErrorForProtocolsToAssign();
		void SetErrorForCommonName(string errorMessage);
		void ClearErrorForCommonName();

		IBindingList AlternativeNameDataSource { get; set; }

		bool CanAddAlternativeName { get; set; }
		event EventHandler AddAlternativeNameRequested;

		bool CrlDaysVisible { get; set; }
		bool ProtocolsColumnVisible { get; set; }
		bool AlgorithmColumnVisible { get; set; }
		bool OrganizationColumnVisible { get; set; }
		bool IdentityColumnVisible { get; set; }
		bool AlternativeNameColumnVisible { get; set; }

		/// <summary>
		/// Enabled says whether a protocol can be changed; IsSelected, below, says whether it is
		/// chosen.
		/// </summary>
		bool AssignHttpsEnabled { get; set; }
		bool AssignMqttEnabled { get; set; }
		bool AssignOpcUaEnabled { get; set; }

		bool AssignHttpsIsSelected { get; set; }
		bool AssignMqttIsSelected { get; set; }
		bool AssignOpcUaIsSelected { get; set; }

		event EventHandler<ProtocolsToAssignEventArgs> ProtocolsToAssignChanged;
	}
}
