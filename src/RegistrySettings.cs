/*
 * Keeps a trial start timestamp under a per-user registry key and derives the trial state from it.
 * SetTrialStartDate writes the value, and every reader reopens the same key and value name, so
 * those strings must match across methods. Each method catches all exceptions and returns a
 * fallback result instead of throwing.
 */
using System;
using Microsoft.Win32;

namespace TrialMaker
{
    public class RegistrySettings
    {
        public RegistrySettings()
        {

        }

        //first time application is run, store the date and time of the trial in registry 
        public bool SetTrialStartDate(DateTime trialStartDate)
        {
            try
            {
                // CreateSubKey opens the key if it already exists, so a second call overwrites the
                // stored date rather than failing.
                RegistryKey rk = Registry.CurrentUser.CreateSubKey("CloseThatApp"); //Can be HKEY_USERS for all users
                // The DateTime is stored as its string form, which GetTrialStartDate parses back
                // with Convert.ToDateTime.
                rk.SetValue("TDate", trialStartDate);
                rk.Close();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //get the date of the trial
        DateTime GetTrialStartDate()
        {
            try
            {
                RegistryKey rk = Registry.CurrentUser;
                rk = rk.OpenSubKey("CloseThatApp");
                // If the key is absent, OpenSubKey yields null, so the GetValue call throws and
                // the catch returns the current time.
                return Convert.ToDateTime(rk.GetValue("TDate"));
            }
            catch (Exception ex)
            {
                return DateTime.Now;
            }
        }

        //check whether the trial has started
        public bool HasTrialStarted()
        {
            try
            {
                RegistryKey rk = Registry.CurrentUser;
                rk = rk.OpenSubKey("CloseThatApp");
                object trialStartDate = rk.GetValue("TDate");
                if (trialStartDate == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //check to see whether the trial is expired or not. 
        public bool CheckTrialStatus()
        {
            DateTime trialStart = GetTrialStartDate();
            DateTime now = DateTime.Now;
            if (now > trialStart.AddDays(10)) //trial time is of 10 days, change the days to suit your trial period 
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //get the date on which the trial started and add 10 days to it so that it expires on the 10th day. change the AddDays function value to set the trial period
        public int GetTrialDaysRemaining()
        {
            // Days truncates, so with 6 days 18 hours left it returns 6; once the ten days pass it
            // returns zero or a negative number.
            DateTime trialStart = GetTrialStartDate().AddDays(10);
            return trialStart.Subtract(DateTime.Now).Days;
        }
    }
}
