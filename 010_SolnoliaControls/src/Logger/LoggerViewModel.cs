/*
 * Keeps only the newest messages up to a limit, 500 by default: Add appends and then drops from
 * the front, so the 501st message removes the first.
 */
using System.Collections.ObjectModel;
using Solnolia.Common.LoggerClient;

namespace Solnolia.Controls.Logger;

public class LoggerViewModel
{
	private readonly int msgLimit;

	private readonly ObservableCollection<LoggerMessage> msgList = new ObservableCollection<LoggerMessage>();

	public LoggerViewModel(int limit = 500)
	{
		msgLimit = limit;
	}

	public ObservableCollection<LoggerMessage> Messages => msgList;

	public void Add(LoggerMessage loggerMessage)
	{
		msgList.Add(loggerMessage);
		while (msgList.Count > msgLimit)
		{
			msgList.RemoveAt(0);
		}
	}

	public void Clear()
	{
		msgList.Clear();
	}
}
