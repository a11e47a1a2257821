/*
 * Copies up to three data files from the working directory into a dev or prod folder under the
 * machine-wide application data folder, then widens their permissions so any user can read and
 * write them. Main reads flags from the arguments, picks the subfolder, creates it if it is
 * absent, and for each requested file that exists locally overwrites the target copy and passes
 * its path to GrantAccess. GrantAccess sets Unix mode bits on non-Windows systems and adds an
 * access rule on Windows.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;

namespace CopyFiles
{
    class Program
    {
        private const string ARG_DEV   = "-dev";
        private const string ARG_PROD  = "-prod";
        private const string ARG_GENSETDATA_COPY = "-genset";
        private const string ARG_LOCALDATA_COPY  = "-local";
        private const string ARG_USERRESOURCES_COPY = "-user";
        private const string SUBPATH_DEV  = "QuicksizeDev";
        private const string SUBPATH_PROD = "Quicksize";
        private const string FILE_GENSET_DATA = "GensetData.db";
        private const string FILE_LOCAL_DATA  = "LocalData.db";
        private const string FILE_USERRESOURCES = "UserResources.xml";

        static void Main(string[] args)
        {
            int numArgs = args.Length;

            // With fewer than two arguments it only prints a message and waits for input, so
            // nothing is copied; a valid call looks like "-prod -genset".
            if (numArgs < 2)
            {
                Console.WriteLine("Bad args");
                Console.Read();
            }
            else
            {
                //True == Prod ; false == default (dev)
                bool prod = false, genset = false, local = false, userResources = false;
                
                for (int i = 0; i < numArgs; ++i)
                {
                    // Matching is exact and case-sensitive, and unknown arguments are ignored. If
                    // both -dev and -prod are given, prod wins whatever their order.
                    switch (args[i])
                    {
                        case ARG_DEV:
                            break;
                        case ARG_PROD:
                            prod = true;
                            break;
                        case ARG_GENSETDATA_COPY:
                            genset = true;
                            break;
                        case ARG_LOCALDATA_COPY:
                            local = true;
                            break;
                        case ARG_USERRESOURCES_COPY:
                            userResources = true;
                            break;
                    }
                }

                var subpath = prod ? SUBPATH_PROD : SUBPATH_DEV;
                var directoryFullpath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), subpath);
                if (!Directory.Exists(directoryFullpath))
                    Directory.CreateDirectory(directoryFullpath);

                // Source names are relative, so they resolve against the current working
                // directory. A missing source is skipped without a message, and an existing target
                // is overwritten.
                if (genset && File.Exists(FILE_GENSET_DATA))
                {
                    File.Copy(FILE_GENSET_DATA, Path.Combine(directoryFullpath, FILE_GENSET_DATA), true);
                    GrantAccess(Path.Combine(directoryFullpath, FILE_GENSET_DATA));
                }
                if (local && File.Exists(FILE_LOCAL_DATA))
                {
                    File.Copy(FILE_LOCAL_DATA, Path.Combine(directoryFullpath, FILE_LOCAL_DATA), true);
                    GrantAccess(Path.Combine(directoryFullpath, FILE_LOCAL_DATA));
                }
                // The user resources file is read from a Resources subfolder of the working
                // directory but lands directly in the target folder.
                if (userResources && File.Exists(Path.Combine("Resources", FILE_USERRESOURCES)))
                {
                    File.Copy(Path.Combine("Resources", FILE_USERRESOURCES), Path.Combine(directoryFullpath, FILE_USERRESOURCES), true);
                    GrantAccess(Path.Combine(directoryFullpath, FILE_USERRESOURCES));
                }
            }
        }

        private static bool GrantAccess(string fullPath)
        {
            if (!OperatingSystem.IsWindows()) // no ACLs: read and write for everyone through the file's mode
            {
                UnixFileMode readWrite = UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.GroupRead | UnixFileMode.GroupWrite | UnixFileMode.OtherRead | UnixFileMode.OtherWrite;
                // OR-ing keeps the existing bits and only adds read and write for owner, group and
                // others, so 0600 becomes 0666.
                File.SetUnixFileMode(fullPath, File.GetUnixFileMode(fullPath) | readWrite);
                // its folder too, with search: SQLite creates its journal beside the database
                string folder = Path.GetDirectoryName(fullPath);
                // Execute on a folder lets users enter it, so a folder at 0755 becomes 0777.
                File.SetUnixFileMode(folder, File.GetUnixFileMode(folder) | readWrite | UnixFileMode.UserExecute | UnixFileMode.GroupExecute | UnixFileMode.OtherExecute);
                return true;
            }
            DirectoryInfo dInfo = new DirectoryInfo(fullPath);
            DirectorySecurity dSecurity = dInfo.GetAccessControl();
            // WorldSid is the Everyone group, given full control. The rule is added to the ACL
            // read above, so existing entries stay.
            dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
            dInfo.SetAccessControl(dSecurity);
            // This path also always returns true, and Main ignores the result; failures surface
            // only as exceptions.
            return true;
        }
    }
}
