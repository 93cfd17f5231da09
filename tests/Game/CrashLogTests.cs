using System;
using System.Threading.Tasks;
using Xunit;
using lorvinor.controllers.popup;
using lorvinor.log;

namespace Tests.Game
{
	public class CrashLogTests
	{
		// The send-logs popup's step: PFLog.send has the app's logger (005) upload its log files to the collector,
		// and the key the collector answers comes back to the popup's callback.
		[Fact]
		public async Task SentLogsAreAnsweredWithTheCollectorsKey()
		{
			var reply = new TaskCompletionSource<string>();
			PFLog.send(new SendLogsState_process_Fun(key => reply.TrySetResult("sent " + key)),
				new SendLogsState_process_Fun(message => reply.TrySetResult("failed " + message)));

			Assert.Equal("sent logs-key-1", await reply.Task.WaitAsync(TimeSpan.FromSeconds(20)));
			Assert.Contains("name=logs; filename=velvadex_PCL_logs_0", AppStart.LogCollector.LastBody);
		}
	}
}
