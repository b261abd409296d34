/*
 * Loads command-line arguments into a session, runs CustomAction1 on it and prints the returned
 * result followed by the LaunchArgs property.
 */
using System;
using Microsoft.Deployment.WindowsInstaller;

namespace SymeBex.LaunchCustomAction
{
    // Does the host's part: each NAME=value argument becomes a property.
    public class Program
    {
        public static void Main(string[] args)
        {
            Session session = new Session();
            foreach (string arg in args)
            {
                // Splits at the first '=', so LaunchArgs=/voice=de sets LaunchArgs to /voice=de.
                int equals = arg.IndexOf('=');
                session[arg.Substring(0, equals)] = arg.Substring(equals + 1);
            }
            Console.WriteLine(CustomActions.CustomAction1(session) + " " + session["LaunchArgs"]);
        }
    }
}
