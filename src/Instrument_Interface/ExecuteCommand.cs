/*
 * Runs a list of instrument commands on a background thread over one opened port, reporting
 * progress before each command. Results collect one success flag per command executed, and the
 * port is closed however the loop ends. Callers subscribe to OnReportProgress and
 * OnReportComplete, which forward the BackgroundWorker progress and completion events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

 using  Lanrotia.NoiseSafe.Parameters;


namespace Lanrotia.NoiseSafe.Instrument_Interface
{
	class ExecuteCommandWorker : BackgroundWorker
	{
		public event EventHandler OnReportProgress;
		public event EventHandler OnReportComplete;

		public ExecuteCommandWorker()
			: base()
		{
			this.WorkerSupportsCancellation = true;
			this.WorkerReportsProgress = true;
		}

		protected override void OnDoWork(DoWorkEventArgs e)
		{
			ExecuteCommandWorkerCompletedArguments args = new ExecuteCommandWorkerCompletedArguments();

			List<Boolean> successList = new List<Boolean>();
			List<String> responseList = new List<String>();

			Int32 commandIndex = 0;

			if (Thread.CurrentThread.Name == null)
				Thread.CurrentThread.Name = "ExecuteCommandWorker";

			ExecuteCommandWorkerArguments arguments = e.Argument as ExecuteCommandWorkerArguments;
			// Nothing runs unless the arguments, commands and tag exist and the port opens; the
			// result then holds empty lists.
			if (arguments != null && arguments.Commands != null && arguments.Tag != null && Instrument.OpenPort(arguments.Tag.PortName))
			{
				Int32 commandCount = arguments.Commands.Count;

				try
				{
				foreach (String command in arguments.Commands)
				{
					// report cancellation
					if (this.CancellationPending)
					{
						// Checked before each command, so a cancel stops before the next one and
						// the results cover only commands already run.
						e.Cancel = true;
						break;
					}

					ExecuteCommandWorkerProgressArguments progressArgs = new ExecuteCommandWorkerProgressArguments();

					// report that we will be executing a command
					progressArgs.Message = String_Resources.SRGeneral.ExecutingCommandFormat(command);
					progressArgs.UpdateMessage = true;
					progressArgs.UpdateProgress = true;

					// Progress is taken before the command runs: 4 commands report 0, 25, 50 and
					// 75, never 100.
					Int32 progress = ((commandIndex++) * 100) / commandCount;
					this.ReportProgress(progress, progressArgs);

					// execute the command
					if (Instrument.ExecuteUpdate(command) == Instrument.EResultCode.OK)
					{
						successList.Add(true);
						// Responses get a null for each command so the list stays index-aligned
						// with Results.
						responseList.Add(null);
					}
					else
					{
						successList.Add(false);
						responseList.Add(null);
					}
				}
				}
				finally
				{
					// Closed after the last command, after a cancellation, and after an error.
					Instrument.ClosePort();
				}
			}

			args.Results = successList;
			args.Responses = responseList;

			e.Result = args;
		}

		protected override void OnProgressChanged(ProgressChangedEventArgs e)
		{
			base.OnProgressChanged(e);

			if (this.OnReportProgress != null)
				this.OnReportProgress.Invoke(this, e);
		}

		protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
		{
			base.OnRunWorkerCompleted(e);

			if (this.OnReportComplete != null)
				this.OnReportComplete.Invoke(this, e);
		}
	}

	/// <summary>
	/// Input read from DoWorkEventArgs.Argument: the tag supplies the port name, and Commands run
	/// in list order.
	/// </summary>
	public class ExecuteCommandWorkerArguments
	{
		public SearchWorkerTag Tag { get; set; }
		public List<String> Commands { get; set; }
	}

	public class ExecuteCommandWorkerProgressArguments
	{
		public String Message;
		public Boolean UpdateMessage;
		public Boolean UpdateProgress;
	}

	/// <summary>
	/// Result set by OnDoWork, with Results and Responses holding one entry per command executed.
	/// </summary>
	public class ExecuteCommandWorkerCompletedArguments
	{
		public List<Boolean> Results { get; set; }
		public List<String> Responses { get; set; }
	}
}
