/*
 * Runs the trial check from the command line. An "expire" argument is applied first, a trial that
 * has not started is then started, and finally it prints either that the trial ended or the days
 * left.
 */
using System;
using TrialMaker;

namespace Example
{
    class Program
    {
        static void Main(string[] args)
        {
            TrialWrapper trial = new TrialWrapper();
            if (args.Length > 0 && args[0] == "expire")
            {
                trial.ExpireTrial();
            }
            if (!trial.HasTrialStarted())
            {
                trial.StartTrial();
            }
            if (trial.HasTrialEnded())
            {
                Console.WriteLine("The trial has ended.");
            }
            else
            {
                Console.WriteLine("Trial days left: " + trial.GetTrialDaysRemaining());
            }
        }
    }
}
