/*
 * Issues component licenses: at runtime it asks LicenseAdmin to validate the key stored for the
 * type's GUID and wraps the returned bytes in a RuntimeLicense; in design mode it returns a
 * DesignLicense from fixed bytes without checking anything.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;

namespace Bradadex.Licensing
{
   public class BradadexLicenseProvider : LicenseProvider
   {
      public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
      {
         if (context.UsageMode == LicenseUsageMode.Runtime)
         {
            string errorMessage = null;
            byte[] licenseKey = null;

            if (LicenseAdmin.ValidateLicenseKey(type.GUID, out licenseKey) == LicenseAdminResult.Success)
            {
               return new RuntimeLicense(licenseKey);
            }
            else if (allowExceptions)
            {
               // On failed validation, allowExceptions decides between throwing here and returning
               // null below.
               throw new LicenseException(type, instance, errorMessage);
            }
            else
            {
               return null;
            }
         }
         else
         {
            return new DesignLicense(new byte[] { 0, 1, 2, 3, 5 });
         }
      }
   }
}
