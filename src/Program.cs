/*
 * Lets only one copy of the main form run at a time, using a named system mutex. The first start
 * creates and owns the mutex, denying its own account some rights, and runs the form until it
 * closes. A later start finds the mutex and exits without showing a form; if the deny rule blocks
 * it, it first swaps that rule for an allow rule and reopens.
 */
using System;
using System.Threading;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace WindowMode
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // When the first open succeeds, every flag stays false and Main reaches its end
            // without running the form.
            Mutex mut = null;
            bool no_mut = false;
            bool un_acs = false;
            bool mut_does_not_exist = false;
            try
            {
                mut = Mutex.OpenExisting("MU WindowMode_v2.0.0.0");
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                no_mut = true;
            }
            catch (UnauthorizedAccessException)
            {
                un_acs = true;
            }
            
            if (no_mut)
            {
                string user_name = Environment.UserDomainName + "\\" + Environment.UserName;
                MutexSecurity mut_sec = new MutexSecurity();
                // OpenExisting without a rights argument asks for Modify and Synchronize, so
                // denying both to this account makes a later plain open throw
                // UnauthorizedAccessException, which sends that start into the second branch.
                MutexAccessRule mar = new MutexAccessRule(user_name, MutexRights.Modify | MutexRights.Synchronize, AccessControlType.Deny);
                // Where the user's name maps to no Windows account (Mono), the mutex is created
                // without these rules.
                try
                {
                    mut_sec.AddAccessRule(mar);
                    // Leaves read and change of the rules open, so a later start can still rewrite
                    // them.
                    MutexAccessRule mar2 = new MutexAccessRule(user_name, MutexRights.ReadPermissions | MutexRights.ChangePermissions, AccessControlType.Allow);
                    mut_sec.AddAccessRule(mar2);
                }
                catch (IdentityNotMappedException)
                {
                    mut_sec = null;
                }
                // The out flag is false if another start created the mutex after this one's failed
                // open; this start then returns.
                mut = new Mutex(true, "MU WindowMode_v2.0.0.0", out mut_does_not_exist, mut_sec);
                if (mut_does_not_exist)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // Blocks until the form closes, so the mutex stays owned for the whole run.
                    Application.Run(new MU_FENTAZO());
                }
                else
                    return;
            }
            else if (un_acs)
            {
                try
                {
                    mut = Mutex.OpenExisting("MU WindowMode_v2.0.0.0", MutexRights.ReadPermissions | MutexRights.ChangePermissions);
                    MutexSecurity mut_sec = mut.GetAccessControl();
                    string user_name = Environment.UserDomainName + "\\" + Environment.UserName;
                    MutexAccessRule mar = new MutexAccessRule(user_name, MutexRights.Modify | MutexRights.Synchronize, AccessControlType.Deny);
                    mut_sec.RemoveAccessRule(mar);
                    mar = new MutexAccessRule(user_name, MutexRights.Modify | MutexRights.Synchronize, AccessControlType.Allow);
                    mut_sec.AddAccessRule(mar);
                    mut.SetAccessControl(mut_sec);
                    mut = Mutex.OpenExisting("MU WindowMode_v2.0.0.0");
                }
                catch (UnauthorizedAccessException)
                {
                    return;
                }
            }

            // Only the start that created the mutex owns it; a second start exits without
            // releasing it.
            if (mut_does_not_exist)
                mut.ReleaseMutex();
        }
    }
}
