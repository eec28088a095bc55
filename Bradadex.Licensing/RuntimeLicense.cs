using System;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Bradadex.Licensing
{
   /// <summary>
   /// Represents a license used to control instance creation and use. 
   /// This license is available at both design and runtime and is intended to be distributed with the client.
   /// </summary>
   class RuntimeLicense : License
   {
      private string _licenseKey;

      /// <summary>
      /// Gets the license key granted to this component.
      /// </summary>
      public override string LicenseKey
      {
         get { return _licenseKey; }
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="RuntimeLicense"/> class.
      /// </summary>
      /// <param name="licenseKey">The license key.</param>
      public RuntimeLicense(byte[] licenseKey)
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
