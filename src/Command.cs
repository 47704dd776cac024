/*
 * Runs one configured command line as a new process, optionally minimized, after an optional
 * delay, and optionally blocks until it exits. An empty command line is what marks the command as
 * disabled.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace SuspendWatcher
{
	public class Command
	{   
		public String CommandLine                 = String.Empty;
		public Boolean IsMinimized;
		public Int32 DelayTime;
		
		public Boolean WaitForExit;
		
		public Boolean Enable
		{
			get
			{
				if(! String.Empty.Equals(CommandLine))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		
		public Boolean Start()
		{
			try
			{
				ProcessStartInfo pInfo = new ProcessStartInfo(CommandLine);
				
				if(IsMinimized)
				{
					pInfo.WindowStyle = ProcessWindowStyle.Minimized;
				}
				
				Process p = new Process();
				p.StartInfo = pInfo;
				
				// wait for connection OR
				// specify command's delay time
				if(DelayTime > 0)
				{
				   // DelayTime is in seconds, so a value of 5 blocks the calling thread for 5000
				   // ms before launch.
				   Thread.Sleep(DelayTime * 1000);
				}
				
				p.Start();
				
				if(WaitForExit)
				{
					p.WaitForExit();
				}
				
				return true;
			}
			catch
			{
				// Any failure, such as an empty or unresolvable command line, returns false
				// instead of throwing.
				return false;
			}
		}
	}
}
