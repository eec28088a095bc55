using System;
using System.ComponentModel;
using System.Configuration;
using System.Runtime.InteropServices;
using Bradadex.Licensing;
using Microsoft.Win32;
using Xunit;

namespace Bradadex.PiXpert.Tests
{
    public class LicensingTests
    {
        /// <summary>
        /// LicenseProviderAttribute makes LicenseManager.Validate and IsValid on this type go
        /// through BradadexLicenseProvider.
        /// </summary>
        [Guid("5a0d8d3e-6d3f-4c63-9d55-6f0f3b1d2a71")]
        [LicenseProvider(typeof(BradadexLicenseProvider))]
        public class LicensedComponent
        {
        }

        /// <summary>
        /// A licence context that reports design time, passed straight to GetLicense in the last
        /// test instead of LicenseManager's current runtime context.
        /// </summary>
        private class DesignTimeContext : LicenseContext
        {
            public override LicenseUsageMode UsageMode
            {
                get { return LicenseUsageMode.Designtime; }
            }
        }

        /// <summary>
        /// Points activation where PiXpert's App.config points it, at the licence server stand-in
        /// that tests/run.sh starts. Under Mono the settings are read from the test host's config
        /// rather than from this AppDomain's, so the value is copied into the library's settings.
        /// </summary>
        public LicensingTests()
        {
            const string urlSetting = "Bradadex_Licensing_Bradadex_Licensing_WebService_LicenseServer";
            ClientSettingsSection section = (ClientSettingsSection)ConfigurationManager
                .OpenExeConfiguration(typeof(Program).Assembly.Location)
                .GetSection("applicationSettings/Bradadex.Licensing.Properties.Settings");
            // Properties.Settings.Default is reached by reflection through LicenseAdmin's
            // assembly; setting a value through the indexer changes it for this process only and
            // does not save it.
            SettingsBase settings = (SettingsBase)typeof(LicenseAdmin).Assembly
                .GetType("Bradadex.Licensing.Properties.Settings").GetProperty("Default").GetValue(null);
            // ValueXml is the value element, so InnerText is the URL itself. A missing section or
            // setting throws here, which fails the test being set up.
            settings[urlSetting] = section.Settings.Get(urlSetting).Value.ValueXml.InnerText;
        }

        private static bool IsStored(Guid productID)
        {
            // OpenSubKey returns null when the key does not exist, which counts as not stored.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(LicenseAdmin.RegistryKey))
            {
                return key != null && key.GetValue(productID.ToString()) != null;
            }
        }

        [Fact]
        public void ActivationIsRefusedByTheServerAndNothingIsStored()
        {
            // A new random product ID means any value stored afterwards came from this call.
            Guid productID = Guid.NewGuid();

            LicenseAdminResult result = LicenseAdmin.GetLicenseKey(productID, Guid.NewGuid());

            Assert.Equal(LicenseAdminResult.InvalidLicenseCode, result);
            Assert.False(IsStored(productID));
        }

        [Fact]
        public void EmptyLicenseCodeIsRefused()
        {
            // Guid.Empty gets InvalidLicenseCode, the same result as the refused code above.
            Assert.Equal(LicenseAdminResult.InvalidLicenseCode, LicenseAdmin.GetLicenseKey(Guid.NewGuid(), Guid.Empty));
        }

        [Fact]
        public void ValidationRefusesAnEmptyProductAndAProductWithNoKey()
        {
            byte[] licenseKey;

            Assert.Equal(LicenseAdminResult.InvalidProductID, LicenseAdmin.ValidateLicenseKey(Guid.Empty, out licenseKey));
            Assert.Null(licenseKey);

            LicenseAdminResult result = LicenseAdmin.ValidateLicenseKey(Guid.NewGuid(), out licenseKey);
            // Which of the two comes back depends on whether the registry key exists yet, and
            // another test in this class creates it with CreateSubKey, so the test does not rely
            // on their order.
            Assert.Contains(result, new[] { LicenseAdminResult.UnableToOpenRegistryKey, LicenseAdminResult.UnableToReadRegistryKey });
            Assert.Null(licenseKey);
        }

        [Fact]
        public void StoredBytesThatAreNoSignatureOverThisMachineAreInvalid()
        {
            Guid productID = Guid.NewGuid();
            // Seed 1 makes the 40 bytes the same on every run.
            byte[] notASignature = new byte[40];
            new Random(1).NextBytes(notASignature);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(LicenseAdmin.RegistryKey))
            {
                // The value is named by the product ID's string form, which is how IsStored looks
                // it up.
                key.SetValue(productID.ToString(), notASignature, RegistryValueKind.Binary);
            }

            try
            {
                byte[] licenseKey;
                Assert.Equal(LicenseAdminResult.InvalidLicenseKey, LicenseAdmin.ValidateLicenseKey(productID, out licenseKey));
                Assert.Null(licenseKey);
            }
            finally
            {
                // CreateSubKey opens the key when it exists; only this test's value is deleted,
                // and the key itself stays.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(LicenseAdmin.RegistryKey))
                {
                    key.DeleteValue(productID.ToString());
                }
            }
        }

        [Fact]
        public void UnactivatedComponentGetsNoRuntimeLicense()
        {
            // Validate throws LicenseException when no valid licence is granted, while IsValid
            // returns false for the same case instead of throwing.
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(LicensedComponent)));
            Assert.False(LicenseManager.IsValid(typeof(LicensedComponent)));
        }

        [Fact]
        public void DesignTimeLicenseNeedsNoActivation()
        {
            // The provider is called directly so the design-time context is used; allowExceptions
            // true lets a refusal throw instead of returning null.
            System.ComponentModel.License license = new BradadexLicenseProvider()
                .GetLicense(new DesignTimeContext(), typeof(LicensedComponent), null, true);

            Assert.Equal("01235", license.LicenseKey);
        }
    }
}
