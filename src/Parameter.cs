/*
 * Holds the watcher settings: a target drive, four Commands tied to power and session events, and
 * a hidden check file on that drive. IsOK judges whether the drive still looks healthy in one of
 * two ways. It either compares the check file with a stored resource text or, when FileSystemCheck
 * is on, asks format.com whether the drive reports a RAW file system. Setting TargetDrive or
 * FileSystemCheck creates or removes the check file as a side effect, so the order of these
 * assignments matters.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace SuspendWatcher
{
	public class Parameter
	{
		private String TargetDriveValue;
		
		public Boolean DoShutdown              = true;
		public Boolean DoLogoff                = true;
		
		public Command ResumeCommand;
		public Command SuspendCommand;
		public Command LogoffCommand;
		public Command ShutdownCommand;
		
		private readonly String CheckFilename  = "SuspendWatcher.tmp";
		
		public String ShutdownCommandArgs      = "-s -t 0";
		public String LogoffCommandArgs        = "/l";
		
		private String CheckFilePath
		{
			get
			{
				// With TargetDrive "D" this yields D:\SuspendWatcher.tmp.
				return String.Format("{0}:\\{1}", TargetDrive, CheckFilename);
			}
		}
		
		public String TargetDrive
		{
			get
			{
				return TargetDriveValue;
			}
			set
			{
				// remove old checkfile
				DeleteCheckFile();
				
				TargetDriveValue = value;
				
				// An empty drive turns crash detection off (see EnableDetectCrash), so no new file
				// is written.
				if(! "".Equals(value))
				{
					// make new checkfile
					MakeCheckFile();
				}
			}
		}
		
		public Boolean EnableDetectCrash
		{
			get
			{
				if(! String.Empty.Equals(TargetDrive))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		
		private Boolean FileSystemCheckValue;
		public Boolean FileSystemCheck
		{
			get
			{
				return FileSystemCheckValue;
			}
			set
			{
				// Assigned first because MakeCheckFile reads FileSystemCheck and writes nothing
				// while it is true.
				FileSystemCheckValue = value;
				
				// remove old checkfile
				if(value)
				{
					DeleteCheckFile();
				}
				else
				{
					// if checked, in spite of the "File System Check" is canceled.
					MakeCheckFile();
				}
			}
		}
		
		public Parameter()
		{
			Initialize();
		}
		
		private void Initialize()
		{
			// Goes through the setter, so crash detection starts off and no file is written.
			TargetDrive          = String.Empty;
			
			SuspendCommand       = new Command();
			ResumeCommand        = new Command();
			LogoffCommand        = new Command();
			ShutdownCommand      = new Command();
		}
		
		public Boolean MakeCheckFile()
		{
			// if file exists, then delete file
			if(CheckFileExists())
			{
				DeleteCheckFile();
			}
			
			// don't make file due to eliminate the time required
			if(FileSystemCheck)
			{
				// By this point any old file has been deleted, so in file-system-check mode the
				// drive is left with no check file.
				return false;
			}
			
			try{
				using(StreamWriter writer = new StreamWriter(CheckFilePath, false))
				{
					// This is the same resource text that CheckFileContents compares against
					// later.
					writer.Write(Properties.Resources.readme);
				}
				
				// set file attribute
				//   - Hidden
				//   - Temporary
				
				File.SetAttributes(CheckFilePath, FileAttributes.Hidden | FileAttributes.Temporary);
				
				return true;
			}
			catch
			{
				return false;
			}
		}
		
		// not check target file's attributes
		public Boolean CheckFileExists()
		{
			return File.Exists(CheckFilePath);
		}
		
		public Boolean DeleteCheckFile()
		{
			if(! CheckFileExists())
			{
				// A missing file counts as success, so callers can delete without checking first.
				return true;
			}
			else
			{
				try{
					File.Delete(CheckFilePath);
					return true;
				}
				catch
				{
					return false;
				}
			}
		}
		
		public Boolean CheckFileContents()
		{
			// if file not exists
			if(! CheckFileExists())
			{
				// no file
				return false;
			}
			
			String readText = String.Empty;
			
			try{
				using(StreamReader reader = new StreamReader(CheckFilePath))
				{
					readText = reader.ReadToEnd();
				}
				
				// Exact string equality, so any changed, truncated or extra content makes IsOK
				// report failure.
				if(readText.Equals(Properties.Resources.readme))
				{
					// 'read' good
					return true;
				}
				else
				{
					// 'read' is not so good!
					return false;
				}
			}
			catch
			{
				// Deny Reading !
				return false;
			}
		}
		
	    // File System Check by executing format.com
	    // return boolean
		public Boolean IsTargetDriveRAWFS()
		{
			// only a single drive letter may reach the command line
			if(TargetDrive == null || ! Regex.IsMatch(TargetDrive, "^[A-Za-z]$"))
			{
				return false;
			}
			
			ProcessStartInfo pInfo = new ProcessStartInfo();
			// Runs through the command interpreter so that the echoed line can be piped into
			// format.com's standard input.
			pInfo.FileName         = Environment.GetEnvironmentVariable("ComSpec");
			pInfo.Arguments        = String.Format(@"/C echo -------------------------- | format.com {0}:", TargetDrive);
			
			pInfo.RedirectStandardError  = false;
			pInfo.RedirectStandardInput  = false;
			pInfo.RedirectStandardOutput = true;
			
			// Shell execution must be off for standard output to be redirected.
			pInfo.UseShellExecute  = false;
			pInfo.CreateNoWindow   = true;
			pInfo.ErrorDialog      = false;
			pInfo.WindowStyle      = ProcessWindowStyle.Hidden;
			
			Process p              = Process.Start(pInfo);
			
			// ReadToEnd blocks until format.com closes its output, so this call waits for the
			// whole run.
			String outputText      = p.StandardOutput.ReadToEnd();
			
			// Matches one fixed message only at the very start of the output, followed by CRLF;
			// any other output yields false.
			if(Regex.IsMatch(outputText, "^ファイル システムの種類は RAW です。\r\n"))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		
		public Boolean IsOK()
		{
			if(FileSystemCheck)
			{
				// In file-system-check mode, output that does not match the RAW message counts as
				// OK.
				if(! IsTargetDriveRAWFS())
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return CheckFileContents();
			}
		}
		
		public Boolean StartChangePowerModeProcess(PowerModes powermode, Boolean wait)
		{
			switch(powermode)
			{
				case PowerModes.Resume:
					// The flag is stored on the shared Command, so it stays at the last value
					// passed.
					ResumeCommand.WaitForExit = wait;
					return ResumeCommand.Start();
				case PowerModes.Suspend:
					SuspendCommand.WaitForExit = wait;
					return SuspendCommand.Start();
				case PowerModes.StatusChange:
					// StatusChange has no Command and reports false, like unknown modes.
					return false;
				default:
					return false;
			}
		}
		
		public Boolean StartChangeSessionEndingProcess(SessionEndReasons reason, Boolean wait)
		{
			switch(reason)
			{
				case SessionEndReasons.Logoff:
					LogoffCommand.WaitForExit = wait;
					return LogoffCommand.Start();
				case SessionEndReasons.SystemShutdown:
					ShutdownCommand.WaitForExit = wait;
					return ShutdownCommand.Start();
				default:
					return false;
			}
		}
	}
}
