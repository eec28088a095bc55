/*
 * Checks that ticking "don't show again" and pressing Continue on the unlicensed form saves the
 * reminder as off.
 */
using System.Windows.Forms;
using Xunit;
using static Bradadex.PiXpert.Tests.TestSupport;

namespace Bradadex.PiXpert.Tests
{
    public class UnlicensedFormTests
    {
        [Fact]
        public void ContinueWithDontShowAgainTickedTurnsTheReminderOff()
        {
            Preferences.ShowActivationReminder = true;
            Preferences.Save();
            using (UnlicensedForm form = new UnlicensedForm())
            {
                Field<CheckBox>(form, "_dontShowAgainCheckBox").Checked = true;

                Click(form, "ContinueButtonClick");
            }

            // The flag is set back to true before Load, so only the saved value can make it false.
            Preferences.ShowActivationReminder = true;
            Preferences.Load();
            Assert.False(Preferences.ShowActivationReminder);
        }
    }
}
