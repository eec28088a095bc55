/*
 * Holds the batch-mode defaults (output naming, image format, size limits or scale percentage, and
 * whether the list is cleared) and round-trips them through one XML element. ToXml writes one
 * child element per setting under a BatchMode element, and FromXml reads the same child names
 * back, so the two methods must agree on the node-name constants at the bottom of the class.
 * FromXml keeps going after a bad value: it adds a message to the caller's list, returns false,
 * and leaves any setting whose element is absent at its current value. Preferences owns a single
 * instance, nests its element inside the Preferences root, and calls these methods when saving and
 * loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Bradadex.PiXpert
{
    /// <summary>
    /// Field initializers act as the defaults, so a fresh object, or one loaded from XML missing
    /// some elements, uses a t_ prefix, an empty suffix, Jpeg with extension jpg, a 150 by 150
    /// limit and a scale of 10.
    /// </summary>
    internal class BatchModePreferences
    {
        #region Private variables

        /// <summary>
        /// Starts false, the default for a bool field, as does _useScaleByDefault below.
        /// </summary>
        private bool _preserveFileNameByDefault;
        private string _defaultPrefix = "t_";
        private string _defaultSuffix = "";
        private PreferencesImageFormat _defaultImageFormat = PreferencesImageFormat.Jpeg;
        private string _defaultExtension = "jpg";
        private int _defaultMaxWidth = 150;
        private int _defaultMaxHeight = 150;
        /// <summary>
        /// Kept within 1 to 100 both by the DefaultScale setter and by FromXml; the initial 10 lies
        /// inside that range.
        /// </summary>
        private int _defaultScale = 10;
        private bool _useScaleByDefault;
        private bool _clearListAfterBatchOperation = true;

        #endregion

        #region Public properties

        public bool PreserveFileNameByDefault
        {
            get { return _preserveFileNameByDefault; }
            set { _preserveFileNameByDefault = value; }
        }

        public string DefaultPrefix
        {
            get { return _defaultPrefix; }
            set { _defaultPrefix = value; }
        }

        public string DefaultSuffix
        {
            get { return _defaultSuffix; }
            set { _defaultSuffix = value; }
        }

        public PreferencesImageFormat DefaultImageFormat
        {
            get { return _defaultImageFormat; }
            set { _defaultImageFormat = value; }
        }

        public string DefaultExtension
        {
            get { return _defaultExtension; }
            set { _defaultExtension = value; }
        }

        public int DefaultMaxWidth
        {
            get { return _defaultMaxWidth; }
            set { _defaultMaxWidth = value; }
        }

        public int DefaultMaxHeight
        {
            get { return _defaultMaxHeight; }
            set { _defaultMaxHeight = value; }
        }

        public int DefaultScale
        {
            get { return _defaultScale; }
            set 
            {
                // Out-of-range values throw rather than being clamped, so 0 or 101 raises
                // ArgumentException and leaves the old value in place, while 1 and 100 are both
                // accepted.
                if (value >= 1 && value <= 100)
                    _defaultScale = value;
                else
                    throw new ArgumentException("Value must be between 1 and 100");
            }
        }

        public bool UseScaleByDefault
        {
            get { return _useScaleByDefault; }
            set { _useScaleByDefault = value; }
        }

        public bool ClearListAfterBatchOperation
        {
            get { return _clearListAfterBatchOperation; }
            set { _clearListAfterBatchOperation = value; }
        }

        /// <summary>
        /// Exposed so Preferences can locate this class's element with SelectSingleNode before
        /// calling FromXml; it must match the name ToXml gives the root.
        /// </summary>
        public static string RootNodeName
        {
            get { return _rootNodeName; }
        }
        
        #endregion

        #region Public methods

        /// <summary>
        /// Converts the preferences to XML
        /// </summary>
        public XmlNode ToXml(XmlDocument doc)
        {
            // Nodes are created by doc but not attached, so the caller must append the returned
            // element. A null namespace gives unqualified names, which FromXml's plain-name
            // lookups match.
            XmlNode root = doc.CreateNode(XmlNodeType.Element, _rootNodeName, null);

            // Preserve file name
            XmlNode preserveFileNameByDefault = doc.CreateNode(XmlNodeType.Element, _preserveFileNameByDefaultNodeName, null);
            // bool.ToString writes True or False, which Boolean.TryParse in FromXml reads back
            // case-insensitively.
            preserveFileNameByDefault.InnerText = _preserveFileNameByDefault.ToString();
            root.AppendChild(preserveFileNameByDefault);

            // Default prefix
            XmlNode prefix = doc.CreateNode(XmlNodeType.Element, _defaultPrefixNodeName, null);
            prefix.InnerText = _defaultPrefix;
            root.AppendChild(prefix);

            // Default suffix
            XmlNode suffix = doc.CreateNode(XmlNodeType.Element, _defaultSuffixNodeName, null);
            suffix.InnerText = _defaultSuffix;
            root.AppendChild(suffix);

            // Default image format
            XmlNode defaultImageFormat = doc.CreateNode(XmlNodeType.Element, _defaultImageFormatNodeName, null);
            // The enum is written by its member name, for example Jpeg, and FromXml turns it back
            // with Enum.Parse.
            defaultImageFormat.InnerText = _defaultImageFormat.ToString();
            root.AppendChild(defaultImageFormat);

            // Default extension
            XmlNode extension = doc.CreateNode(XmlNodeType.Element, _defaultExtensionNodeName, null);
            extension.InnerText = _defaultExtension;
            root.AppendChild(extension);

            // Default width
            XmlNode width = doc.CreateNode(XmlNodeType.Element, _defaultMaxWidthNodeName, null);
            // Integers are written as decimal text and read back with Int32.TryParse; no range
            // check applies to width or height on either side.
            width.InnerText = _defaultMaxWidth.ToString();
            root.AppendChild(width);

            // Default height
            XmlNode height = doc.CreateNode(XmlNodeType.Element, _defaultMaxHeightNodeName, null);
            height.InnerText = _defaultMaxHeight.ToString();
            root.AppendChild(height);

            // Default scale
            XmlNode scale = doc.CreateNode(XmlNodeType.Element, _defaultScaleNodeName, null);
            scale.InnerText = _defaultScale.ToString();
            root.AppendChild(scale);

            // Use scale by default flag
            XmlNode useScaleMethodByDefault = doc.CreateNode(XmlNodeType.Element, _useScaleByDefaultNodeName, null);
            useScaleMethodByDefault.InnerText = _useScaleByDefault.ToString();
            root.AppendChild(useScaleMethodByDefault);

            // Clear list after batch operation
            XmlNode clearListAfterBatchOperation = doc.CreateNode(XmlNodeType.Element, _clearListAfterBatchOperationNodeName, null);
            clearListAfterBatchOperation.InnerText = _clearListAfterBatchOperation.ToString();
            root.AppendChild(clearListAfterBatchOperation);

            return root;
        }

        /// <summary>
        /// Returns the preferences from XML
        /// </summary>
        public bool FromXml(XmlNode node, List<string> errors)
        {
            // success only ever turns false, and each failing setting adds one message. A single
            // call can therefore report several errors while still applying every setting that did
            // parse.
            bool success = true;

            // The comparison is ordinal and case-sensitive, so a root named batchMode is rejected
            // and no field is touched.
            if (node.Name != _rootNodeName)
            {
                errors.Add(string.Format("Node name does not equal \"{0}\"", _rootNodeName));
                success = false;
            }
            else
            {
                // SelectSingleNode with a bare name finds the first direct child element of that
                // name. A missing element is skipped without an error, keeping the current value.
                XmlNode preserveFileNameByDefault = node.SelectSingleNode(_preserveFileNameByDefaultNodeName);
                if (preserveFileNameByDefault != null)
                {
                    // TryParse writes straight into the field, so text such as yes logs an error
                    // and also sets the field to false. True, true and TRUE all parse.
                    if (!Boolean.TryParse(preserveFileNameByDefault.InnerText, out _preserveFileNameByDefault))
                    {
                        errors.Add(string.Format("Could not parse \"{0}\" value of \"{1}\"",
                            _preserveFileNameByDefaultNodeName, preserveFileNameByDefault.InnerText));
                        success = false;
                    }
                }

                XmlNode defaultPrefix = node.SelectSingleNode(_defaultPrefixNodeName);
                if (defaultPrefix != null)
                {
                    // Strings are taken as they stand, with no parsing; an empty element gives an
                    // empty prefix.
                    _defaultPrefix = defaultPrefix.InnerText;
                }

                XmlNode defaultSuffix = node.SelectSingleNode(_defaultSuffixNodeName);
                if (defaultSuffix != null)
                {
                    _defaultSuffix = defaultSuffix.InnerText;
                }

                XmlNode defaultImageFormat = node.SelectSingleNode(_defaultImageFormatNodeName);
                if (defaultImageFormat != null)
                {
                    try
                    {
                        // Enum.Parse here is case-sensitive and throws for an unknown name, caught
                        // below. For example, jpeg is reported as an error and the format keeps
                        // its previous value.
                        _defaultImageFormat = (PreferencesImageFormat)Enum.Parse(typeof(PreferencesImageFormat),
                            defaultImageFormat.InnerText);
                    }
                    catch
                    {
                        errors.Add(string.Format("Could not parse \"{0}\" value of \"{1}\"",
                            _defaultImageFormatNodeName, defaultImageFormat.InnerText));
                        success = false;
                    }
                }

                XmlNode defaultExtension = node.SelectSingleNode(_defaultExtensionNodeName);
                if (defaultExtension != null)
                {
                    _defaultExtension = defaultExtension.InnerText;
                }

                XmlNode defaultWidth = node.SelectSingleNode(_defaultMaxWidthNodeName);
                if (defaultWidth != null)
                {
                    // A failed parse logs an error and, because TryParse writes into the field,
                    // sets the width to 0; the height block below behaves the same way.
                    if (!Int32.TryParse(defaultWidth.InnerText, out _defaultMaxWidth))
                    {
                        errors.Add(string.Format("Could not parse \"{0}\" value of \"{1}\"",
                            _defaultMaxWidthNodeName, defaultWidth.InnerText));
                        success = false;
                    }
                }

                XmlNode defaultHeight = node.SelectSingleNode(_defaultMaxHeightNodeName);
                if (defaultHeight != null)
                {
                    if (!Int32.TryParse(defaultHeight.InnerText, out _defaultMaxHeight))
                    {
                        errors.Add(string.Format("Could not parse \"{0}\" value of \"{1}\"",
                            _defaultMaxHeightNodeName, defaultHeight.InnerText));
                        success = false;
                    }
                }

                XmlNode defaultScale = node.SelectSingleNode(_defaultScaleNodeName);
                if (defaultScale != null)
                {
                    // The value is parsed into a local, so the field changes only when it is a
                    // number from 1 to 100. For example, 150 logs the range message and keeps the
                    // previous scale, matching what the DefaultScale setter enforces.
                    if (!Int32.TryParse(defaultScale.InnerText, out int scale))
                    {
                        errors.Add(string.Format("Could not parse \"{0}\" value of \"{1}\"",
                            _defaultScaleNodeName, defaultScale.InnerText));
                        success = false;
                    }
                    else if (scale < 1 || scale > 100)
                    {
                        errors.Add(string.Format("\"{0}\" value of \"{1}\" is not between 1 and 100",
                            _defaultScaleNodeName, defaultScale.InnerText));
                        success = false;
                    }
                    else
                        _defaultScale = scale;
                }

                XmlNode useScalingMethodByDefault = node.SelectSingleNode(_useScaleByDefaultNodeName);
                if (useScalingMethodByDefault != null)
                {
                    if (!Boolean.TryParse(useScalingMethodByDefault.InnerText, out _useScaleByDefault))
                    {
                        errors.Add(string.Format("Could not parse \"{0}\" value of \"{1}\"",
                            _useScaleByDefaultNodeName, useScalingMethodByDefault.InnerText));
                        success = false;
                    }
                }

                XmlNode clearListAfterBatchOperation = node.SelectSingleNode(_clearListAfterBatchOperationNodeName);
                if (clearListAfterBatchOperation != null)
                {
                    if (!Boolean.TryParse(clearListAfterBatchOperation.InnerText, out _clearListAfterBatchOperation))
                    {
                        errors.Add(string.Format("Could not parse \"{0}\" value of \"{1}\"",
                            _clearListAfterBatchOperationNodeName, clearListAfterBatchOperation.InnerText));
                        success = false;
                    }
                }
            }

            return success;
        }

        #endregion

        #region Private static members

        /// <summary>
        /// Element names shared by ToXml and FromXml. Renaming one means a file written under the
        /// old name loads with that setting left at its current value.
        /// </summary>
        private static readonly string _rootNodeName = "BatchMode";
        private static readonly string _rememberSourceDirectoryNodeName = "RememberLastSourceDirectory";
        private static readonly string _defaultSourceDirectoryNodeName = "DefaultSourceDirectory";
        private static readonly string _preserveFileNameByDefaultNodeName = "PreserveFileNameByDefault";
        private static readonly string _defaultPrefixNodeName = "DefaultPrefix";
        private static readonly string _defaultSuffixNodeName = "DefaultSuffix";
        private static readonly string _defaultImageFormatNodeName = "DefaultImageFormat";
        private static readonly string _defaultExtensionNodeName = "DefaultExtension";
        /// <summary>
        /// Width and height are stored under DefaultWidth and DefaultHeight, not under the property
        /// names.
        /// </summary>
        private static readonly string _defaultMaxWidthNodeName = "DefaultWidth";
        private static readonly string _defaultMaxHeightNodeName = "DefaultHeight";
        private static readonly string _defaultScaleNodeName = "DefaultScale";
        private static readonly string _defaultOutputDirectoryNodeName = "DefaultOutputDirectory";
        private static readonly string _rememberOutputDirectoryNodeName = "RememberLastOutputDirectory";
        private static readonly string _useScaleByDefaultNodeName = "UseScaleByDefault";
        private static readonly string _clearListAfterBatchOperationNodeName = "ClearListAfterBatchOperation";

        #endregion
    }
}
