/*
 * Keeps the application-wide preferences in static fields and persists them to Preferences.xml
 * beside the executing assembly. Save builds a Preferences element that holds the default view as
 * an attribute, the directory and reminder settings as child elements, and then the elements
 * produced by the standard-mode and batch-mode objects. Load reads the file back through FromXml,
 * which hands each nested element to the matching object's own FromXml. All state is shared
 * process-wide, so whatever has been set through the properties, including edits to the
 * StandardMode and BatchMode objects, is what the next Save writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Reflection;
using System.IO;

namespace Bradadex.PiXpert
{
    /// <summary>
    /// Only static members. The two mode objects are created once by the field initializers and
    /// never replaced, so references callers hold stay current after Load, which fills them in
    /// place.
    /// </summary>
    internal class Preferences
    {
        #region Private static variables
        /// <summary>
        /// These initial values apply whenever no preferences file exists or an element is missing
        /// from it.
        /// </summary>
        private static View _defaultView = View.BatchMode;
        private static bool _rememberSourceDirectory = true;
        private static string _defaultSourceDirectory = "";
        private static bool _rememberOutputDirectory = true;
        private static string _defaultOutputDirectory = "";
        private static bool _showActivationReminder = true;

        private static StandardModePreferences _standardModePreferences = new StandardModePreferences();
        private static BatchModePreferences _batchModePreferences = new BatchModePreferences();

        #endregion

        #region Public properties

        public static View DefaultView
        {
            get { return _defaultView; }
            set { _defaultView = value; }
        }

        public static bool RememberSourceDirectory
        {
            get { return _rememberSourceDirectory; }
            set { _rememberSourceDirectory = value; }
        }

        public static string DefaultSourceDirectory
        {
            get { return _defaultSourceDirectory; }
            set { _defaultSourceDirectory = value; }
        }

        public static bool RememberOutputDirectory
        {
            get { return _rememberOutputDirectory; }
            set { _rememberOutputDirectory = value; }
        }

        public static string DefaultOutputDirectory
        {
            get { return _defaultOutputDirectory; }
            set { _defaultOutputDirectory = value; }
        }

        public static bool ShowActivationReminder
        {
            get { return _showActivationReminder; }
            set { _showActivationReminder = value; }
        }

        public static StandardModePreferences StandardMode
        {
            get { return _standardModePreferences; }
        }

        public static BatchModePreferences BatchMode
        {
            get { return _batchModePreferences; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Builds the tree with doc but leaves attaching it to the caller, as Save does. FromXml
        /// finds children by name, so the order written here does not matter on reading.
        /// </summary>
        public static XmlNode ToXml(XmlDocument doc)
        {
            XmlNode root = doc.CreateNode(XmlNodeType.Element, _rootNodeName, null);

            // Default view attribute
            XmlAttribute defaultView = doc.CreateAttribute(_defaultViewAttributeName);
            // Stored by name, StandardMode or BatchMode, as an attribute rather than an element,
            // so FromXml reads it through Attributes.
            defaultView.Value = _defaultView.ToString();
            root.Attributes.Append(defaultView);

            // Remember source directory
            XmlNode rememberSourceDirectory = doc.CreateNode(XmlNodeType.Element, _rememberSourceDirectoryNodeName, null);
            rememberSourceDirectory.InnerText = _rememberSourceDirectory.ToString();
            root.AppendChild(rememberSourceDirectory);

            // Default source directory
            XmlNode defaultSourceDirectory = doc.CreateNode(XmlNodeType.Element, _defaultSourceDirectoryNodeName, null);
            // An empty directory string produces an empty element, which reads back as an empty
            // string.
            defaultSourceDirectory.InnerText = _defaultSourceDirectory;
            root.AppendChild(defaultSourceDirectory);

            // Remember output directory
            XmlNode rememberOutputDirectory = doc.CreateNode(XmlNodeType.Element, _rememberOutputDirectoryNodeName, null);
            rememberOutputDirectory.InnerText = _rememberOutputDirectory.ToString();
            root.AppendChild(rememberOutputDirectory);

            // Default output directory
            XmlNode defaultOutputDirectory = doc.CreateNode(XmlNodeType.Element, _defaultOutputDirectoryNodeName, null);
            defaultOutputDirectory.InnerText = _defaultOutputDirectory;
            root.AppendChild(defaultOutputDirectory);

            // Show activation reminder
            XmlNode showActivationReminder = doc.CreateNode(XmlNodeType.Element, _showActivationReminderNodeName, null);
            showActivationReminder.InnerText = _showActivationReminder.ToString();
            root.AppendChild(showActivationReminder);

            // Standard mode
            root.AppendChild(_standardModePreferences.ToXml(doc));

            // Batch mode
            root.AppendChild(_batchModePreferences.ToXml(doc));

            return root;
        }

        public static bool FromXml(XmlNode node, List<string> errors)
        {
            bool success = true;

            // An ordinal, case-sensitive check; on a mismatch nothing is read, and this includes
            // both mode sections.
            if (node.Name != _rootNodeName)
            {
                errors.Add(string.Format("Node name is not \"{0}\"", _rootNodeName));
                success = false;
            }
            else
            {
                // The Attributes indexer gives null for a missing attribute, in which case the
                // current view is kept.
                XmlAttribute defaultView = node.Attributes[_defaultViewAttributeName];
                if (defaultView != null)
                {
                    try
                    {
                        // Case-sensitive parse; an unknown name throws and is reported instead of
                        // changing the view.
                        _defaultView = (View)Enum.Parse(typeof(View), defaultView.Value);
                    }
                    catch
                    {
                        errors.Add(string.Format("Could not parse \"{0}\" value of \"{1}\"",
                            _defaultViewAttributeName, defaultView.Value));
                        success = false;
                    }
                }

                XmlNode rememberSourceDirectory = node.SelectSingleNode(_rememberSourceDirectoryNodeName);
                if (rememberSourceDirectory != null)
                {
                    // TryParse writes into the static field, so unparseable text logs an error and
                    // also sets it to false; the output-directory and reminder flags below behave
                    // the same way.
                    if (!Boolean.TryParse(rememberSourceDirectory.InnerText, out _rememberSourceDirectory))
                    {
                        errors.Add(string.Format("Could not parse \"{0}\" value of \"{1}\"",
                            _rememberSourceDirectoryNodeName, rememberSourceDirectory.InnerText));
                        success = false;
                    }
                }

                XmlNode defaultSourceDirectory = node.SelectSingleNode(_defaultSourceDirectoryNodeName);
                if (defaultSourceDirectory != null)
                {
                    _defaultSourceDirectory = defaultSourceDirectory.InnerText;
                }

                XmlNode rememberOutputDirectory = node.SelectSingleNode(_rememberOutputDirectoryNodeName);
                if (rememberOutputDirectory != null)
                {
                    if (!Boolean.TryParse(rememberOutputDirectory.InnerText, out _rememberOutputDirectory))
                    {
                        errors.Add(string.Format("Could not parse \"{0}\" value of \"{1}\"",
                            _rememberOutputDirectoryNodeName, rememberOutputDirectory.InnerText));
                        success = false;
                    }
                }

                XmlNode defaultOutputDirectory = node.SelectSingleNode(_defaultOutputDirectoryNodeName);
                if (defaultOutputDirectory != null)
                {
                    _defaultOutputDirectory = defaultOutputDirectory.InnerText;
                }

                // Show activation reminder
                XmlNode showActivationReminder = node.SelectSingleNode(_showActivationReminderNodeName);
                if (showActivationReminder != null)
                {
                    if (!Boolean.TryParse(showActivationReminder.InnerText, out _showActivationReminder))
                    {
                        errors.Add(string.Format("Could not parse \"{0}\" value of \"{1}\"",
                            _showActivationReminderNodeName, showActivationReminder.InnerText));
                        success = false;
                    }
                }

                // Each nested element is found by the name its class exposes. That class's FromXml
                // appends to the same error list, and its failure makes this method return false,
                // while the remaining settings are still applied.
                XmlNode standardModeRoot = node.SelectSingleNode(StandardModePreferences.RootNodeName);
                if (standardModeRoot != null)
                {
                    if (!_standardModePreferences.FromXml(standardModeRoot, errors))
                        success = false;
                }

                XmlNode batchModeRoot = node.SelectSingleNode(BatchModePreferences.RootNodeName);
                if (batchModeRoot != null)
                {
                    if (!_batchModePreferences.FromXml(batchModeRoot, errors))
                        success = false;
                }
            }

            return success;
        }

        public static void Load()
        {
            // When the file is absent nothing happens, so the field defaults stay in effect. A
            // file with some bad values still applies every value that parsed.
            if (File.Exists(GetPreferencesFilePath()))
            {
                XmlDocument doc = new XmlDocument();
                // Malformed XML makes XmlDocument.Load throw, and that exception is not caught
                // here.
                doc.Load(GetPreferencesFilePath());
                List<string> errors = new List<string>();
                // DocumentElement is the file's root element; FromXml accepts it only if it is
                // named Preferences.
                FromXml(doc.DocumentElement, errors);
            }
        }

        public static void Save()
        {
            // Builds a new document whose root is the Preferences element and writes it over any
            // existing file at the same path. If that location cannot be written, doc.Save throws.
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(ToXml(doc));
            doc.Save(GetPreferencesFilePath());
        }
        #endregion

        #region Private static methods

        private static string GetPreferencesFilePath()
        {
            // Uses the location of the assembly containing this class, so the file sits next to it
            // whatever the process's current directory is.
            Assembly assembly = Assembly.GetExecutingAssembly();
            return Path.Combine(Path.GetDirectoryName(assembly.Location), _preferencesFileName);
        }
        
        #endregion

        #region Private static members

        /// <summary>
        /// Names used both to write and to read the file; changing one stops older files from
        /// supplying that setting.
        /// </summary>
        private static readonly string _rootNodeName = "Preferences";
        private static readonly string _defaultViewAttributeName = "DefaultView";
        private static readonly string _rememberSourceDirectoryNodeName = "RememberSourceDirectory";
        private static readonly string _defaultSourceDirectoryNodeName = "DefaultSourceDirectory";
        private static readonly string _rememberOutputDirectoryNodeName = "RememberOutputDirectory";
        private static readonly string _defaultOutputDirectoryNodeName = "DefaultOutputDirectory";
        private static readonly string _showActivationReminderNodeName = "ShowActivationReminder";
        private static readonly string _preferencesFileName = "Preferences.xml";

        #endregion
    }

    /// <summary>
    /// The mode the main window shows at start.
    /// </summary>
    public enum View
    {
        /// <summary>
        /// Written and parsed by member name in the DefaultView attribute, so renaming a member
        /// makes older files report a parse error for that value.
        /// </summary>
        StandardMode,
        BatchMode
    }

    /// <summary>
    /// The format batch mode saves in by default; stored by name in Preferences.xml.
    /// </summary>
    public enum PreferencesImageFormat
    {
        /// <summary>
        /// Written and parsed by member name in the DefaultImageFormat element; Enum.Parse in
        /// BatchModePreferences needs the exact spelling, for example Png.
        /// </summary>
        Bmp,
        Gif,
        Jpeg,
        Png,
        Tiff
    }
}
