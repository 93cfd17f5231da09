// Replacement of the XLog logging library (not served by any registry here), written from its callers in
// 004 (BaseLogger, LogSender) and 005 (Logger): a LogManager with a config of targets, loggers writing
// to them, and a file target that keeps one file a log and hands back the last ones.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace XLog
{
	public enum LogLevel
	{
		Debug,
		Info,
		Warning,
		Error,
		Fatal
	}

	public interface ILogStorage
	{
		IEnumerable<byte[]> GetLastLogs(int count);
	}

	public abstract class Target
	{
		public abstract void Write(string line);

		public virtual void Flush()
		{
		}
	}

	public class LogConfig
	{
		private readonly List<TargetConfig> TargetConfigs = new List<TargetConfig>();

		public void AddTarget(LogLevel minLevel, Target target)
		{
			TargetConfigs.Add(new TargetConfig(minLevel, target));
		}

		internal IEnumerable<Target> TargetsFor(LogLevel level)
		{
			return TargetConfigs.Where(c => level >= c.MinLevel).Select(c => c.Target);
		}

		internal IEnumerable<Target> Targets
		{
			get { return TargetConfigs.Select(c => c.Target); }
		}

		private class TargetConfig
		{
			internal readonly LogLevel MinLevel;
			internal readonly Target Target;

			public TargetConfig(LogLevel minLevel, Target target)
			{
				MinLevel = minLevel;
				Target = target;
			}
		}
	}

	public class LogManager
	{
		public static LogManager Default { get; private set; }

		public LogConfig Config { get; private set; }

		private LogManager(LogConfig config)
		{
			Config = config;
		}

		public static void Init(LogConfig config)
		{
			Default = new LogManager(config);
		}

		public Logger GetLogger(string tag)
		{
			return new Logger(tag, this);
		}

		public void Flush()
		{
			foreach (var target in Config.Targets)
			{
				target.Flush();
			}
		}

		internal void Write(LogLevel level, string line)
		{
			foreach (var target in Config.TargetsFor(level))
			{
				target.Write(line);
			}
		}
	}

	public class Logger
	{
		private readonly string tag;
		private readonly LogManager manager;

		internal Logger(string tag, LogManager manager)
		{
			this.tag = tag;
			this.manager = manager;
		}

		public void Log(LogLevel level, string message)
		{
			manager.Write(level, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}", DateTime.Now, level, tag, message));
		}

		public void Error(string message, Exception e)
		{
			Log(LogLevel.Error, message + Environment.NewLine + e);
		}
	}

	/// <summary>
	/// Writes each log into its own file in a folder and hands back the newest files.
	/// </summary>
	public class FileTarget : Target, ILogStorage
	{
		private readonly string folder;
		private readonly StreamWriter writer;

		public FileTarget(string folder, string fileName)
		{
			this.folder = folder;
			Directory.CreateDirectory(folder);
			writer = new StreamWriter(new FileStream(Path.Combine(folder, fileName), FileMode.Append, FileAccess.Write, FileShare.ReadWrite), Encoding.UTF8);
		}

		public override void Write(string line)
		{
			lock (writer)
			{
				writer.WriteLine(line);
			}
		}

		public override void Flush()
		{
			lock (writer)
			{
				writer.Flush();
			}
		}

		public IEnumerable<byte[]> GetLastLogs(int count)
		{
			return new DirectoryInfo(folder).GetFiles()
				.OrderByDescending(f => f.Name)
				.Take(count)
				.Select(f =>
				{
					using (var stream = new FileStream(f.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					using (var memory = new MemoryStream())
					{
						stream.CopyTo(memory);
						return memory.ToArray();
					}
				})
				.ToList();
		}
	}
}
