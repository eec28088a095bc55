// Stand-in for WMI (System.Management), which Mono leaves unimplemented. It holds only what
// Bradadex.Licensing's LicenseAdmin.GetSystemKey calls, and answers only a query for the UUID of
// Win32_ComputerSystemProduct, with this machine's ID: the DMI product UUID where it can be read,
// else the systemd machine ID.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
   public class ObjectQuery
   {
      private string _queryString;

      public ObjectQuery(string query)
      {
         _queryString = query;
      }

      internal string QueryString
      {
         get { return _queryString; }
      }
   }

   public class ManagementObjectSearcher
   {
      private static readonly string[] _machineIDPaths = { "/sys/class/dmi/id/product_uuid", "/etc/machine-id" };

      private ObjectQuery _query;

      public ManagementObjectSearcher(ObjectQuery query)
      {
         _query = query;
      }

      /// <summary>
      /// One object holding the selected properties, or none when this machine has no readable ID.
      /// </summary>
      public IEnumerable<ManagementObject> Get()
      {
         // This stub accepts only a bare "SELECT properties FROM class" and throws
         // ArgumentException for anything else, whereas System.Management hands full WQL, WHERE
         // clauses included, to WMI.
         Match match = Regex.Match(_query.QueryString, @"^\s*SELECT\s+(.+?)\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
         if (!match.Success)
         {
            throw new ArgumentException("Not a WQL SELECT query: " + _query.QueryString);
         }
         if (!string.Equals(match.Groups[2].Value, "Win32_ComputerSystemProduct", StringComparison.OrdinalIgnoreCase))
         {
            throw new NotSupportedException("This stand-in knows no class " + match.Groups[2].Value);
         }

         string machineID = ReadMachineID();
         List<PropertyData> properties = new List<PropertyData>();
         foreach (string name in match.Groups[1].Value.Split(','))
         {
            if (!string.Equals(name.Trim(), "UUID", StringComparison.OrdinalIgnoreCase))
            {
               throw new NotSupportedException("This stand-in knows no property " + name.Trim());
            }
            // Each property gets the machine ID as its value but no name, unlike
            // System.Management, whose PropertyData also carries Name.
            properties.Add(new PropertyData(machineID));
         }

         if (machineID == null)
         {
            return new ManagementObject[0];
         }
         return new ManagementObject[] { new ManagementObject(properties) };
      }

      private static string ReadMachineID()
      {
         foreach (string path in _machineIDPaths)
         {
            try
            {
               string id = File.ReadAllText(path).Trim();
               if (id.Length > 0)
               {
                  return id;
               }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
         }
         return null;
      }
   }

   public class ManagementObject
   {
      private List<PropertyData> _properties;

      internal ManagementObject(List<PropertyData> properties)
      {
         _properties = properties;
      }

      public IEnumerable<PropertyData> Properties
      {
         get { return _properties; }
      }
   }

   public class PropertyData
   {
      private object _value;

      internal PropertyData(object value)
      {
         _value = value;
      }

      public object Value
      {
         get { return _value; }
      }
   }
}
