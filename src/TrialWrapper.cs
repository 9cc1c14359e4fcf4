/*
 * Gives the app one place for trial checks, backed by a single RegistrySettings instance that does
 * all registry access. On first run the app should call HasTrialStarted and then StartTrial,
 * because HasTrialEnded treats a trial that was never started as ended.
 */
using System;
using Microsoft.Win32;

namespace TrialMaker
{
    public class TrialWrapper
    {
        RegistrySettings regSettings = new RegistrySettings();
        public TrialWrapper()
        {
        }

        /// <summary>
        /// Setting a new trial version. call this once when your app is first used
        /// </summary>
        public void StartTrial()
        {
            DateTime now = DateTime.Now;
            // The result of the write is not checked, so if it fails nothing is stored and
            // HasTrialStarted keeps returning false.
            regSettings.SetTrialStartDate(now);
        }
        
        /// <summary>
        /// Returns bool. True=Trial Version has Ended 
        /// </summary>
        /// <returns>True if the trial has not started or ended, otherwise False</returns>
        public bool HasTrialEnded()
        {
            if (regSettings.HasTrialStarted() == false)
            {
                return true;
            }
            else
            {
                return regSettings.CheckTrialStatus();
            }
        }

        /// <summary>
        /// Expires trial version, call this to expire the trial
        /// </summary>
        public void ExpireTrial()
        {
            // Eleven days back puts the start one day outside the ten-day window, so
            // CheckTrialStatus reports the trial as expired at once.
            DateTime past = DateTime.Now.AddDays(-11);
            regSettings.SetTrialStartDate(past);
        }
        
        /// <summary>
        /// Checks whether the trial version has started, ideally check this on startup of the main form
        /// </summary>
        /// <returns>True if the trial has started</returns>
        public bool HasTrialStarted()
        {
            return regSettings.HasTrialStarted();
        }

        /// <summary>
        /// Gets the remaining number of days left for the trial, call this to check for nearing expiry of the trial
        /// </summary>
        /// <returns>Number of days left in the trial</returns>
        public int GetTrialDaysRemaining()
        {
            return regSettings.GetTrialDaysRemaining();
        }
    }
}
