using System.Collections.Generic;
using System.Configuration;
using CertificateGenerator.Properties;
using System.Threading.Tasks;
using ModuleStandIn;
using Xunit;

namespace CertificateGenerator.Tests
{
    /// <summary>
    /// The base of the tests: they take the OpenSSL path from the program's configuration file, which the test runner,
    /// a program of its own, does not read.
    /// </summary>
    public abstract class GeneratorTest
    {
        private static readonly string OpenSslPath = ReadOpenSslPath();

        protected GeneratorTest()
        {
            Settings.Default["OpenSslPath"] = OpenSslPath;
        }

        private static string ReadOpenSslPath()
        {
            var configuration = ConfigurationManager.OpenExeConfiguration(typeof(Settings).Assembly.Location);
            var settings = (ClientSettingsSection)configuration.GetSectionGroup("applicationSettings").Sections[typeof(Settings).FullName];
            return settings.Settings.Get("OpenSslPath").Value.ValueXml.InnerText;
        }
    }

    /// <summary>Modules for the module stand-in, on loopback addresses of the tests' own, and certificates to give them.</summary>
    internal static class TestData
    {
        public const string FactoryThumbprint = "00112233445566778899AABBCCDDEEFF00112233";

        public static StandInModule Gateway() => new StandInModule
        {
            Description = "Test Gateway",
            IpAddressText = "127.0.1.2",
            MacIdText = "02-00-00-01-00-02",
            Protocols = new Dictionary<string, int> { ["HTTPS"] = 2, ["Secure-MQTT"] = 2 },
            Assignments = new Dictionary<string, string> { ["Secure-MQTT"] = FactoryThumbprint }
        };

        public static StandInModule OpcUaModule() => new StandInModule
        {
            Description = "Test OPC UA Module",
            IpAddressText = "127.0.1.3",
            MacIdText = "02-00-00-01-00-03",
            Protocols = new Dictionary<string, int> { ["OPC UA"] = 1 },
            Username = "admin",
            Password = "right"
        };

        public static StandInModule PlainModule() => new StandInModule
        {
            Description = "Test Plain Module",
            IpAddressText = "127.0.1.4",
            MacIdText = "02-00-00-01-00-04"
        };

        public static StandInModule ModuleWithoutAddress() => new StandInModule
        {
            Description = "Test Module Without Address",
            IpAddressText = "0.0.0.0",
            MacIdText = "02-00-00-01-00-05"
        };

        public static ModuleServer StartModules(params StandInModule[] modules)
        {
            var server = new ModuleServer(modules);
            server.Start();
            return server;
        }

        public static CertificateArgs Arguments(string commonName, KeyAlgorithm keyAlgorithm = KeyAlgorithm.EllipticCurve) => new CertificateArgs
        {
            KeyAlgorithm = keyAlgorithm,
            KeyCurve = KeyCurve.Prime256v1,
            KeySize = KeySize.KeySize1024,
            SignatureAlgorithm = SignatureAlgorithm.Sha256,
            ValidDays = 30,
            CrlValidDays = 7,
            CommonName = commonName
        };

        /// <summary>Waits for the task while the test's thread goes on pumping its messages.</summary>
        public static T Await<T>(Task<T> task)
        {
            Await((Task)task);
            return task.GetAwaiter().GetResult();
        }

        /// <summary>Waits for the task while the test's thread goes on pumping its messages.</summary>
        public static void Await(Task task)
        {
            Assert.True(Ui.WaitUntil(() => task.IsCompleted, 60000), "The task did not finish in time.");
            task.GetAwaiter().GetResult();
        }
    }
}
