using System;
using System.IO;
using System.Windows.Forms;
namespace Logging
{
    internal class Log
    {
        public const int MAX_FILE_SIZE = 512 * 1024;
        protected string m_FileName = null;
        protected LogLvl m_LogLvl = LogLvl.Error;
        public void SetLogLevel(LogLvl logLvl)
        {
            m_LogLvl = logLvl;
        }
        public string GetFileName()
        {
            return m_FileName;
        }
        //not concurrent safe (2 threads could write into the same file: bad!)
        public void SetLogFile(string FileName)
        {
            if (!String.IsNullOrEmpty(FileName))
            {
                //Store it for the rest of the program..
                m_FileName = FileName;
                // A null or empty name leaves the earlier file name in place.
                FileInfo fi = new FileInfo(FileName);
                //first check that the file itself exist, and check its size: if too big
                //we rename it to: file_1, t create a new one!
                if (fi.Exists)
                {
                    // The file is rolled over only when it is strictly larger than 524288 bytes.
                    // An existing smaller file is kept and appended to.
                    if (fi.Length > MAX_FILE_SIZE)
                    {
                        String SaveFile = FindNextAvailableFile(FileName);
                        //then we move the current file to that new file
                        fi.MoveTo(SaveFile);

                        //now we are sure the original file should not exist anymore (we did move it, remember?!?)
                        fi = new FileInfo(FileName);
                        if (fi.Exists)
                        {
                            //this means we got a problem!
                            MessageBox.Show("The file: <" + FileName + "> should not exist.");
                        }
                        else
                        {
                            //Create the file here
                            CreateLogFile(fi);
                        }
                    }
                }
                else //file doesnt exist we create it
                {
                    CreateLogFile(fi);
                }
            }
        }
        public void LogMsg(String Msg)
        {
            LogMsg(LogLvl.Always, Msg);
        }
        /// <summary>
        /// Messages below the set level are skipped, but Always and any level at or above Debug are
        /// always written whatever level is set.
        /// </summary>
        public void LogMsg(LogLvl loglvl, String Msg)
        {
            //skip this msg is the lvl is > of the current loglvl we use, and we skip the loglvl: always (needed for INFO)
            if (loglvl > m_LogLvl && loglvl != LogLvl.Always && loglvl < LogLvl.Debug)
                return;

            // specify the lvl we are using here[Always, Error, Warning, Information, Debug];
            String sLvl = "";
            switch (loglvl)
            {
                case LogLvl.Always:
                    sLvl = "<LogAlways>: ";
                    break;
                case LogLvl.Error:
                    sLvl = "<Error>: ";
                    break;
                case LogLvl.Warning:
                    sLvl = "<Warning>: ";
                    break;
                case LogLvl.Information:
                    sLvl = "<Information>: ";
                    break;
                case LogLvl.Debug:
                    sLvl = "<Debug>: ";
                    break;

            }
            // The tag goes before the text, so Error with "disk full" is written as "<Error>: disk
            // full".
            Msg = String.Format("{0}{1}", sLvl, Msg);
            LogMsg(m_FileName, Msg);
        }
        public static void CreateLogFile(FileInfo Fi)
        {
            try
            {
                //Check that the dir exist first: if not, create it first.!
                DirectoryInfo di = Fi.Directory;
                // The folder is created first because Create fails if the folder is missing.
                if (!di.Exists)
                    di.Create();

                //Then time to create the file, which is just a test
                FileStream fs = Fi.Create();
                fs.Close();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }
        public static String FindNextAvailableFile(String FileName)
        {
            int count = 0;
            FileInfo fi = new FileInfo(FileName);

            String Extension = fi.Extension;
            // The extension is kept at the end, so "app.log" becomes the base "app" and results
            // look like "app_1.log". A name without an extension just gets "_1" added.
            String baseName = String.IsNullOrEmpty(Extension) ? FileName : FileName.Substring(0, FileName.Length - Extension.Length);
            
            String Res = null;
            do
            {
                // Numbering starts at 1 and goes up until a name is free. Gaps are filled first,
                // so older archives are not always lower numbers.
                count++;
                Res = String.Format("{0}_{1}{2}", baseName, count, Extension);
            }
            while (System.IO.File.Exists(Res));

            return Res;
        }
        /// <summary>
        /// An empty file name or message means nothing is written. The leveled overload always adds
        /// a tag, so its text is never empty here.
        /// </summary>
        public static void LogMsg(String FileName, String Msg)
        {
            //------------------------------
            //first check the parameters
            if (String.IsNullOrEmpty(FileName))
                return;
            if (String.IsNullOrEmpty(Msg))
                return;

            //------------------------------
            //then the current file to see if its exist and if we need to save/create a new file
            FileInfo fi = new FileInfo(FileName);
            if (!fi.Exists)
            {
                //we also need to check that the dir exist!!
                CreateLogFile(fi);
            }
            else
            {
                // The size is checked before every write, so rollover happens at most one message
                // late. A MoveTo failure is not caught and reaches the caller.
                if (fi.Length > MAX_FILE_SIZE)
                {
                    //we will create a new filename each time: <FileName>_Count
                    String SaveFile = FindNextAvailableFile(FileName);

                    //then we move the current file to that new file
                    fi.MoveTo(SaveFile);

                    //now we are sure the original file should not exist anymore (we did move it, remember?!?)
                    fi = new FileInfo(FileName);
                    // If the old file is still there, a message box is shown and the message is
                    // still appended to that oversized file.
                    if (fi.Exists)
                    {
                        //this means we got a problem!
                        MessageBox.Show("The file: <" + FileName + "> should not exist.");
                    }
                    else
                    {
                        //Create the file here
                        CreateLogFile(fi);
                    }
                }
            }

            //------------------------------
            //finaly write te message we want!
            try
            {
                // Errors from CreateLogFile above are swallowed, so a failure to open shows up
                // here and goes only to the console.
                StreamWriter sw = fi.AppendText();
                // The date is month/day/year with no padding, and TimeOfDay includes fractions of
                // a second. Each part reads DateTime.Now separately, so a write right at midnight
                // can mix two days.
                sw.WriteLine("<{0}/{1}/{2}><{3}>{4}",
                    DateTime.Now.Month,
                    DateTime.Now.Day,
                    DateTime.Now.Year,
                    DateTime.Now.TimeOfDay,
                    Msg);
                sw.Flush();
                sw.Close();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }
    }
}
