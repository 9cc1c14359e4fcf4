/*
 * Tests the trial state stored under HKCU\CloseThatApp: a new start, a missing key or value, a
 * start dated three days back, and expiry, each checked through the wrapper's started, ended and
 * days-left answers.
 */
using System;
using Microsoft.Win32;
using TrialMaker;
using Xunit;

namespace TrialMaker.Tests
{
    // All tests share HKCU\CloseThatApp; xunit runs the tests of one class one at a time.
    public class TrialTests
    {
        TrialWrapper trial = new TrialWrapper();

        /// <summary>
        /// xunit creates a new instance for every test, so this runs before each one; passing false
        /// lets the delete succeed when the key is already absent.
        /// </summary>
        public TrialTests()
        {
            Registry.CurrentUser.DeleteSubKeyTree("CloseThatApp", false);
        }

        [Fact]
        public void StartTrialStoresTheStartDateAndLeavesNineDays()
        {
            trial.StartTrial();

            Assert.NotNull(Registry.CurrentUser.OpenSubKey("CloseThatApp").GetValue("TDate"));
            Assert.True(trial.HasTrialStarted());
            Assert.False(trial.HasTrialEnded());
            Assert.Equal(9, trial.GetTrialDaysRemaining());
        }

        [Fact]
        public void WithoutTheKeyOrTheValueTheTrialHasNotStartedAndHasEnded()
        {
            Assert.False(trial.HasTrialStarted());
            Assert.True(trial.HasTrialEnded());

            // This creates the key without a TDate value, so the second checks cover a key that
            // exists but holds no start date.
            Registry.CurrentUser.CreateSubKey("CloseThatApp").Close();
            Assert.False(trial.HasTrialStarted());
            Assert.True(trial.HasTrialEnded());
        }

        [Fact]
        public void AStartThreeDaysBackLeavesSixWholeDaysAndHasNotEnded()
        {
            // This writes the start date directly instead of calling StartTrial; nine days at a
            // new start minus three elapsed gives the expected 6.
            Assert.True(new RegistrySettings().SetTrialStartDate(DateTime.Now.AddDays(-3)));

            Assert.Equal(6, trial.GetTrialDaysRemaining());
            Assert.False(trial.HasTrialEnded());
        }

        [Fact]
        public void ExpireTrialMovesTheStartElevenDaysBackAndEndsTheTrial()
        {
            trial.StartTrial();
            trial.ExpireTrial();

            Assert.True(trial.HasTrialStarted());
            Assert.True(trial.HasTrialEnded());
            Assert.Equal(-1, trial.GetTrialDaysRemaining());
        }
    }
}
