/*
 * Tests the certificate parameter presenters against fake views: alternative names checked by
 * their type, the remove request of a name row, when a whole parameter set counts as valid, and
 * the key and alternative-name choices. The base class copies the OpenSSL path into the settings
 * before each test. The fake views raise the same input events a user would, and the tests then
 * read back the presenter's state and what it wrote to the view.
 */
using System.Linq;
using Xunit;

namespace CertificateGenerator.Tests
{
    public class ParameterTests : GeneratorTest
    {
        /// <summary>
        /// Each row pairs a type and a name with the expected verdict: "*.example.com" passes as
        /// DNS, but "*example.com", a lone "*" and an empty name don't, and the IP and URI types
        /// reject a bare host name.
        /// </summary>
        [Theory]
        [InlineData(AlternativeNameType.IP, "192.0.2.1", true)]
        [InlineData(AlternativeNameType.IP, "device.example.com", false)]
        [InlineData(AlternativeNameType.Dns, "device.example.com", true)]
        [InlineData(AlternativeNameType.Dns, "*.example.com", true)]
        [InlineData(AlternativeNameType.Dns, "*example.com", false)]
        [InlineData(AlternativeNameType.Dns, "*", false)]
        [InlineData(AlternativeNameType.Dns, "", false)]
        [InlineData(AlternativeNameType.Uri, "https://device.example.com/", true)]
        [InlineData(AlternativeNameType.Uri, "device.example.com", false)]
        public void AlternativeNamesAreValidatedByTheirType(AlternativeNameType type, string name, bool valid)
        {
            var view = new FakeAlternativeNameView();
            var presenter = new AlternativeNamePresenter(view);
            // Every NameIsValidChanged event is recorded, so the test can check that one entry
            // raises exactly one event.
            var reported = new System.Collections.Generic.List<bool>();
            presenter.NameIsValidChanged += (sender, e) => reported.Add(e.IsValid);

            view.Enter(type, name);

            Assert.Equal(valid, presenter.NameIsValid);
            // The error is shown exactly when the name is invalid.
            Assert.Equal(!valid, view.IsShowingError);
            Assert.Equal(new[] { valid }, reported);
            // The type list pairs display text with its enum value, in the order IP, DNS, URI.
            Assert.Equal(new[] { ("IP", AlternativeNameType.IP), ("DNS", AlternativeNameType.Dns), ("URI", AlternativeNameType.Uri) }, view.AlternativeNameTypeDataSource.ToArray());
        }

        [Fact]
        public void RemovingAnAlternativeNameNamesItsView()
        {
            var view = new FakeAlternativeNameView();
            var presenter = new AlternativeNamePresenter(view);
            IAlternativeNameView removed = null;
            presenter.RemoveAlternativeNameRequested += (sender, e) => removed = e.AlternativeNameView;

            view.RaiseRemoveAlternativeNameRequested();

            // Assert.Same checks identity: the event carries the very view that asked to be
            // removed, not a copy.
            Assert.Same(view, removed);
        }

        [Fact]
        public void ParametersAreValidWithACommonNameValidNamesAndAProtocol()
        {
            // The column starts hidden, so the assertion below shows that the presenter turned it
            // on because protocols were offered.
            var view = new FakeCertificateParametersView { ProtocolsColumnVisible = false };
            var arguments = TestData.Arguments("127.0.0.9");
            // Only MQTT and OPC UA are offered, so the HTTPS choice stays disabled.
            var presenter = new CertificateParametersPresenter(view, arguments, new[] { ("127.0.0.9", AlternativeNameType.IP) }, ProtocolTypes.Mqtt | ProtocolTypes.OpcUa);

            Assert.True(view.ProtocolsColumnVisible);
            Assert.False(view.AssignHttpsEnabled);
            Assert.True(view.AssignMqttEnabled && view.AssignOpcUaEnabled);
            // Nothing is chosen at first, so the set is invalid and a protocol error is shown.
            Assert.Equal(ProtocolTypes.None, presenter.ProtocolsForCertificate);
            Assert.False(presenter.AllParametersAreValid);
            Assert.NotNull(view.ProtocolsError);

            view.ChooseProtocols(ProtocolTypes.Mqtt);
            Assert.True(presenter.AllParametersAreValid);
            Assert.Null(view.ProtocolsError);
            Assert.Equal(ProtocolTypes.Mqtt, presenter.ProtocolsForCertificate);

            // Choosing no protocol again brings the error back.
            view.ChooseProtocols(ProtocolTypes.None);
            Assert.False(presenter.AllParametersAreValid);
            Assert.NotNull(view.ProtocolsError);

            view.ChooseProtocols(ProtocolTypes.OpcUa);
            // A blank common name counts as missing: it sets an error text and the settings' error
            // background color.
            view.EnterCommonName(" ");
            Assert.False(presenter.AllParametersAreValid);
            Assert.NotNull(view.CommonNameError);
            Assert.Equal(Properties.Settings.Default.ErrorInputBackgroundColor, view.CommonNameTextBackColor);

            view.EnterCommonName("device");
            // The new row is empty, so the set is invalid until its text is filled in; it sits at
            // index 1, after the one name that was passed in.
            view.RaiseAddAlternativeNameRequested();
            Assert.False(presenter.AllParametersAreValid);
            ((AlternativeNameView)view.AlternativeNameDataSource[1]).AlternativeNameText = "192.0.2.7";
            Assert.True(presenter.AllParametersAreValid);
            Assert.Equal(new[] { ("127.0.0.9", AlternativeNameType.IP), ("192.0.2.7", AlternativeNameType.IP) }, presenter.AlternativeNames);
            // The common name comes from the view, while the key algorithm and the 7 CRL days come
            // from TestData.Arguments.
            Assert.Equal("device", presenter.CertificateArguments.CommonName);
            Assert.Equal(KeyAlgorithm.EllipticCurve, presenter.CertificateArguments.KeyAlgorithm);
            Assert.Equal(7, presenter.CertificateArguments.CrlValidDays);
        }

        [Fact]
        public void TheKeyChoiceFollowsTheAlgorithmAndNamesStopAtTheSettingsMaximum()
        {
            var view = new FakeCertificateParametersView();
            // With null arguments and null names the presenter still fills the view: 2048 is
            // selected and, with no protocols offered, the column is hidden.
            new CertificateParametersPresenter(view, null, null, ProtocolTypes.None);

            Assert.Equal(KeySize.KeySize2048, view.KeySizeSelectedItem);
            Assert.False(view.ProtocolsColumnVisible);
            var filled = new FakeCertificateParametersView { ProtocolsColumnVisible = true };
            // With no protocols offered, a common name alone is enough for the set to be valid.
            Assert.True(new CertificateParametersPresenter(filled, TestData.Arguments("device"), null, ProtocolTypes.None).AllParametersAreValid);
            Assert.Equal(new[] { 1024, 2048 }, view.KeySizeDataSource.Select(item => item.Item2));
            Assert.Equal(new[] { "prime256v1", "secp384r1", "secp521r1" }, view.KeyCurveDataSource.Select(item => item.Item2));
            // Under the default algorithm the size list shows and the curve list is hidden;
            // choosing elliptic curve swaps them.
            Assert.True(view.KeySizeVisible);
            Assert.False(view.KeyCurveVisible);
            view.ChooseKeyAlgorithm(KeyAlgorithm.EllipticCurve);
            Assert.False(view.KeySizeVisible);
            Assert.True(view.KeyCurveVisible);

            // No names were passed in, so adding is allowed before each of the
            // MaximumNumberOfAlternativeNames adds and refused after the last.
            for (var i = 0; i < Properties.Settings.Default.MaximumNumberOfAlternativeNames; i++)
            {
                Assert.True(view.CanAddAlternativeName);
                view.RaiseAddAlternativeNameRequested();
            }
            Assert.False(view.CanAddAlternativeName);
            // The first row's private RemoveButton_Click handler is called by reflection with a
            // null sender, as a click would call it; the count then drops by one and adding is
            // allowed again.
            typeof(AlternativeNameView).GetMethod("RemoveButton_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(view.AlternativeNameDataSource[0], new object[] { null, System.EventArgs.Empty });
            Assert.True(view.CanAddAlternativeName);
            Assert.Equal(Properties.Settings.Default.MaximumNumberOfAlternativeNames - 1, view.AlternativeNameDataSource.Count);
        }
    }
}
