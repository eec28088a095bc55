/*
 * Tests the static Preferences store in four ways: a Save followed by a Load, parsing of faulty
 * XML through FromXml, a refused root element, and the dialog's OK handler. Each test first sets
 * known values on Preferences, then changes or loads them, and then asserts on the static
 * properties. The dialog test reaches its private controls through reflection and calls its OK
 * handler directly. It ends with Load to show that OK also saved the values, not only set them in
 * memory.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static Bradadex.PiXpert.Tests.TestSupport;

namespace Bradadex.PiXpert.Tests
{
    public class PreferencesTests
    {
        /// <summary>
        /// Returns the root element of the parsed text, which is the node FromXml takes.
        /// </summary>
        private static XmlNode Xml(string text)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(text);
            return doc.DocumentElement;
        }

        [Fact]
        public void WhatIsSavedLoadsBack()
        {
            Preferences.DefaultView = View.StandardMode;
            // Empty strings are included to check that an empty value comes back empty rather than
            // being dropped or replaced.
            Preferences.DefaultSourceDirectory = "";
            Preferences.DefaultOutputDirectory = "/pictures/out";
            Preferences.ShowActivationReminder = false;
            Preferences.StandardMode.DefaultHeight = 321;
            Preferences.StandardMode.DefaultPercentage = 42;
            Preferences.BatchMode.DefaultSuffix = "";
            Preferences.BatchMode.DefaultImageFormat = PreferencesImageFormat.Tiff;
            Preferences.BatchMode.DefaultScale = 7;
            Preferences.Save();

            // Every value is changed to something different from what was saved, so the asserts
            // can pass only if Load restores them.
            Preferences.DefaultView = View.BatchMode;
            Preferences.DefaultSourceDirectory = "elsewhere";
            Preferences.DefaultOutputDirectory = "elsewhere";
            Preferences.ShowActivationReminder = true;
            Preferences.StandardMode.DefaultHeight = 1;
            Preferences.StandardMode.DefaultPercentage = 1;
            Preferences.BatchMode.DefaultSuffix = "x";
            Preferences.BatchMode.DefaultImageFormat = PreferencesImageFormat.Gif;
            Preferences.BatchMode.DefaultScale = 1;
            Preferences.Load();

            Assert.Equal(View.StandardMode, Preferences.DefaultView);
            Assert.Equal("", Preferences.DefaultSourceDirectory);
            Assert.Equal("/pictures/out", Preferences.DefaultOutputDirectory);
            Assert.False(Preferences.ShowActivationReminder);
            Assert.Equal(321, Preferences.StandardMode.DefaultHeight);
            Assert.Equal(42, Preferences.StandardMode.DefaultPercentage);
            Assert.Equal("", Preferences.BatchMode.DefaultSuffix);
            Assert.Equal(PreferencesImageFormat.Tiff, Preferences.BatchMode.DefaultImageFormat);
            Assert.Equal(7, Preferences.BatchMode.DefaultScale);
        }

        [Fact]
        public void ValuesThatDoNotParseAreReportedAndRangeErrorsKeepTheValue()
        {
            // These known values are set first so the asserts can show that faulty entries leave
            // earlier values in place.
            Preferences.DefaultView = View.BatchMode;
            Preferences.StandardMode.DefaultPercentage = 30;
            Preferences.BatchMode.DefaultScale = 20;
            List<string> errors = new List<string>();

            // The XML has five faults: an unknown view, a non-boolean reminder, a percentage of
            // 150 that parses but is out of range, an unknown image format, and a scale that is
            // not a number.
            bool loaded = Preferences.FromXml(Xml(
                "<Preferences DefaultView=\"Sideways\">" +
                "<ShowActivationReminder>maybe</ShowActivationReminder>" +
                "<StandardMode><DefaultPercentage>150</DefaultPercentage></StandardMode>" +
                "<BatchMode><DefaultImageFormat>jpeg</DefaultImageFormat><DefaultScale>abc</DefaultScale></BatchMode>" +
                "</Preferences>"), errors);

            // FromXml returns false when it reports any error, and it reports each fault
            // separately rather than stopping at the first.
            Assert.False(loaded);
            Assert.Equal(5, errors.Count);
            Assert.Contains(errors, e => e.Contains("DefaultView") && e.Contains("Sideways"));
            Assert.Contains(errors, e => e.Contains("ShowActivationReminder") && e.Contains("maybe"));
            // Only the setting name is checked here, because an out-of-range value parses and the
            // message may not quote it.
            Assert.Contains(errors, e => e.Contains("DefaultPercentage"));
            Assert.Contains(errors, e => e.Contains("DefaultImageFormat") && e.Contains("jpeg"));
            Assert.Contains(errors, e => e.Contains("DefaultScale") && e.Contains("abc"));
            // The view and the scale failed to parse and the percentage was out of range, yet all
            // three keep their earlier values.
            Assert.Equal(View.BatchMode, Preferences.DefaultView);
            Assert.Equal(30, Preferences.StandardMode.DefaultPercentage);
            Assert.Equal(20, Preferences.BatchMode.DefaultScale);
        }

        [Fact]
        public void ElementOfAnotherNameIsRefusedUnread()
        {
            Preferences.DefaultOutputDirectory = "kept";
            List<string> errors = new List<string>();

            // The root is named Settings instead of Preferences, so the one error reported is for
            // the root and its child is not applied.
            bool loaded = Preferences.FromXml(Xml(
                "<Settings><DefaultOutputDirectory>lost</DefaultOutputDirectory></Settings>"), errors);

            Assert.False(loaded);
            Assert.Single(errors);
            Assert.Equal("kept", Preferences.DefaultOutputDirectory);
        }

        [Fact]
        public void PreferencesDialogStoresEditedValuesOnOk()
        {
            Preferences.BatchMode.DefaultPrefix = "t_";
            using (PreferencesForm form = new PreferencesForm())
            {
                PreferencesUserControl preferences = Field<PreferencesUserControl>(form, "_preferencesUserControl");
                Field<TextBox>(preferences, "_prefixTextBox").Text = "big_";
                // The test expects index 0 of the view combo box to map to View.StandardMode.
                Field<ComboBox>(preferences, "_defaultViewComboBox").SelectedIndex = 0;

                // The OK handler is invoked through reflection with a null sender and empty
                // arguments, as TestSupport.Click does.
                Click(form, "OkButtonClick");

                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            Assert.Equal("big_", Preferences.BatchMode.DefaultPrefix);
            Assert.Equal(View.StandardMode, Preferences.DefaultView);
            // Clearing the prefix and then loading proves that OK also saved it, because only the
            // stored value can bring back "big_".
            Preferences.BatchMode.DefaultPrefix = "";
            Preferences.Load();
            Assert.Equal("big_", Preferences.BatchMode.DefaultPrefix);
        }
    }
}
