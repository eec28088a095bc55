/*
 * Holds the standard-mode preferences (default width, height, percentage and two flags) with
 * built-in starting values, and converts them to and from one XML element. ToXml builds an element
 * named by the root name with one child element per value, stored as text. FromXml reads those
 * children back from an element of the same name and overwrites only the values whose children are
 * present. Both methods use the same private node-name constants, so renaming a constant changes
 * which children existing XML must contain to be read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Bradadex.PiXpert
{
    /// <summary>
    /// Encapsulates the User Preferences related to Standard Mode
    /// </summary>
    internal class StandardModePreferences
    {
        /// <summary>
        /// Starting values, kept whenever no XML is read or a child element is missing.
        /// </summary>
        private int _defaultWidth = 500;
        private int _defaultHeight = 500;
        private int _defaultPercentage = 10;
        private bool _usePercentageByDefault = true;
        private bool _preserveAspectRatio = true;

        /// <summary>
        /// Element names shared by ToXml and FromXml, so each value is written and read under the
        /// same name.
        /// </summary>
        private static readonly string _rootNodeName = "StandardMode";
        private static readonly string _defaultWidthNodeName = "DefaultWidth";
        private static readonly string _defaultHeightNodeName = "DefalutHeight";
        private static readonly string _defaultPercentageNodeName = "DefaultPercentage";
        private static readonly string _usePercentageByDefaultNodeName = "UsePercentageByDefault";
        private static readonly string _preserveAspectRatioNodeName = "PreserveAspectRatio";

        /// <summary>
        /// Default Width for new images
        /// </summary>
        public int DefaultWidth
        {
            get { return _defaultWidth; }
            set { _defaultWidth = value; }
        }

        /// <summary>
        /// Default Height for new images
        /// </summary>
        public int DefaultHeight
        {
            get { return _defaultHeight; }
            set { _defaultHeight = value; }
        }

        /// <summary>
        /// Default Percentage for new images.  Must be between 1 and 100
        /// </summary>
        public int DefaultPercentage
        {
            get { return _defaultPercentage; }
            set
            {
                // Inclusive range: 1 and 100 are accepted, while 0 or 101 throws. FromXml applies
                // the same range itself and reports an error instead of throwing.
                if (value < 1 || value > 100)
                {
                    throw new ArgumentException("Value must be between 1 and 100");
                }

                _defaultPercentage = value;
            }
        }

        /// <summary>
        /// If <code>true</code>, will use percentage scaling by default, otherwise
        /// new images will be scaled by width and height
        /// </summary>
        public bool UsePercentageByDefault
        {
            get { return _usePercentageByDefault; }
            set { _usePercentageByDefault = value; }
        }

        /// <summary>
        /// If <code>true</code>, will preserve the aspect ratio of the source image when
        /// scaling by width and height
        /// </summary>
        public bool PreserveAspectRatio
        {
            get { return _preserveAspectRatio; }
            set { _preserveAspectRatio = value; }
        }

        /// <summary>
        /// Lets callers locate the matching element before passing it to FromXml, which rejects any
        /// other name.
        /// </summary>
        public static string RootNodeName
        {
            get { return _rootNodeName; }
        }

        /// <summary>
        /// Writes this set of preferences to XML
        /// </summary>
        /// <param name="doc">Document to write to </param>
        /// <returns>The XmlNode created</returns>
        public XmlNode ToXml(XmlDocument doc)
        {
            // Created by the document but not attached, so the caller must append the returned
            // node. The null namespace puts the elements in no namespace.
            XmlNode standardModeNode = doc.CreateNode(XmlNodeType.Element, _rootNodeName, null);

            XmlNode defaultWidthNode = doc.CreateNode(XmlNodeType.Element, _defaultWidthNodeName, null);
            defaultWidthNode.InnerText = _defaultWidth.ToString();
            standardModeNode.AppendChild(defaultWidthNode);

            XmlNode defaultHeightNode = doc.CreateNode(XmlNodeType.Element, _defaultHeightNodeName, null);
            defaultHeightNode.InnerText = _defaultHeight.ToString();
            standardModeNode.AppendChild(defaultHeightNode);

            XmlNode defaultPercentageNode = doc.CreateNode(XmlNodeType.Element, _defaultPercentageNodeName, null);
            defaultPercentageNode.InnerText = _defaultPercentage.ToString();
            standardModeNode.AppendChild(defaultPercentageNode);

            XmlNode usePercentageByDefaultNode = doc.CreateNode(XmlNodeType.Element, _usePercentageByDefaultNodeName, null);
            // bool.ToString writes "True" or "False", which bool.TryParse accepts when reading
            // back.
            usePercentageByDefaultNode.InnerText = _usePercentageByDefault.ToString();
            standardModeNode.AppendChild(usePercentageByDefaultNode);

            XmlNode preserveAspectRatioNode = doc.CreateNode(XmlNodeType.Element, _preserveAspectRatioNodeName, null);
            preserveAspectRatioNode.InnerText = _preserveAspectRatio.ToString();
            standardModeNode.AppendChild(preserveAspectRatioNode);

            return standardModeNode;
        }

        /// <summary>
        /// Reads this set of preferences from the XmlNode
        /// </summary>
        /// <param name="node">node to read from</param>
        /// <param name="errors">any errors that occured while parsing the node</param>
        /// <returns><code>true</code> if there are no errors</returns>
        public bool FromXml(XmlNode node, List<string> errors)
        {
            // Reading goes on after a bad child, so one call can report every problem in the list.
            bool retVal = true;

            // On a name mismatch nothing is read, and all current values stay as they were.
            if (node.Name != _rootNodeName)
            {
                errors.Add(string.Format("Node name does not equal \"{0}\"", _rootNodeName));
                retVal = false;
            }
            else
            {
                // A bare name selects the first child element with that name. If none exists, the
                // result is null and the value is left unchanged.
                XmlNode defaultWidthNode = node.SelectSingleNode(_defaultWidthNodeName);

                // TryParse writes straight into the field, and on failure its out value is 0. For
                // example, "abc" sets the width to 0 and also records an error.
                if (defaultWidthNode != null && !int.TryParse(defaultWidthNode.InnerText, out _defaultWidth))
                {
                    errors.Add(string.Format("Could not parse \"{0}\" value of \"{1}\"", _defaultWidthNodeName, defaultWidthNode.InnerText));
                    retVal = false;
                }

                XmlNode defaultHeightNode = node.SelectSingleNode(_defaultHeightNodeName);

                if (defaultHeightNode != null && !int.TryParse(defaultHeightNode.InnerText, out _defaultHeight))
                {
                    errors.Add(string.Format("Could not parse \"{0}\" value of \"{1}\"", _defaultHeightNodeName, defaultHeightNode.InnerText));
                    retVal = false;
                }

                XmlNode defaultPercentageNode = node.SelectSingleNode(_defaultPercentageNodeName);

                // Parsing into a temporary means a bad or out-of-range value leaves the current
                // percentage in place. This keeps it within the 1 to 100 rule the setter enforces;
                // for example, "150" leaves the starting 10.
                int tempDefaultPercentage;

                if (defaultPercentageNode != null)
                {
                    if (!int.TryParse(defaultPercentageNode.InnerText, out tempDefaultPercentage))
                    {
                        errors.Add(string.Format("Could not parse \"{0}\" value of \"{1}\"", _defaultPercentageNodeName, defaultPercentageNode.InnerText));
                        retVal = false;
                    }
                    else if (tempDefaultPercentage < 1 || tempDefaultPercentage > 100)
                    {
                        errors.Add(string.Format("\"{0}\" must be between 1 and 100", _defaultPercentageNodeName));
                        retVal = false;
                    }
                    else
                    {
                        _defaultPercentage = tempDefaultPercentage;
                    }
                }

                XmlNode usePercentageByDefaultNode = node.SelectSingleNode(_usePercentageByDefaultNodeName);

                // As with width, a failed parse sets the field to false and records an error.
                if (usePercentageByDefaultNode != null && !bool.TryParse(usePercentageByDefaultNode.InnerText, out _usePercentageByDefault))
                {
                    errors.Add(string.Format("Could not parse \"{0}\" value of \"{1}\"", _usePercentageByDefaultNodeName, usePercentageByDefaultNode.InnerText));
                    retVal = false;
                }

                XmlNode preserveAspectRatioNode = node.SelectSingleNode(_preserveAspectRatioNodeName);

                if (preserveAspectRatioNode != null && !bool.TryParse(preserveAspectRatioNode.InnerText, out _preserveAspectRatio))
                {
                    errors.Add(string.Format("Could not parse \"{0}\" value of \"{1}\"", _preserveAspectRatioNodeName, preserveAspectRatioNode.InnerText));
                    retVal = false;
                }
            }

            // True only when every present child parsed and passed its checks. The list is only
            // appended to, so it must not be null and may already hold earlier errors.
            return retVal;
        }
    }
}
