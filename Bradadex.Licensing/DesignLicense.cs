using System;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Bradadex.Licensing
{
   /// <summary>
   /// Represents a license used to control instance creation and use. 
   /// This license is available at design time and may not be used in a runtime context. 
   /// </summary>
   public class DesignLicense : License
   {
      private string _licenseKey;

      /// <summary>
      /// Gets the license key granted to this component.
      /// </summary>
      public override string LicenseKey { get { return _licenseKey; } }

      /// <summary>
      /// The key text is each byte's decimal value with no separator. For example, {0,1,2,3,5}
      /// gives "01235", and {1,23} and {12,3} both give "123".
      /// </summary>
      public DesignLicense(byte[] licenseKey)
      {
         if (licenseKey == null)
            throw new System.NullReferenceException("The license key may not be null.");

         System.Text.StringBuilder sb = new StringBuilder();
         foreach (byte b in licenseKey)
         {
            sb.Append(b);
         }

         _licenseKey = sb.ToString();
      }

      /// <summary>
      /// Holds no resources, so there is nothing to release.
      /// </summary>
      public override void Dispose()
      {
      }
   }
}
