/*
 * Keeps the latest log lines in a fixed-size ring for a later dump, while passing every call on to
 * MB2_Log.Log. Log writes at pos and wraps it to zero, so the oldest entry is overwritten first.
 */
using UnityEngine;
using System;
using System.Text;

namespace DigitalOpus.MB.Core
{
	/// <summary>
	///  This class logs to a circular buffer.
	/// </summary>
	public class LODLog
	{
		int pos = 0;
		string[] logMessages;

		public LODLog(short bufferSize)
		{
			logMessages = new string[bufferSize];
		}

		public void Log(MB2_LogLevel l, string msg, MB2_LogLevel currentThreshold)
		{
			MB2_Log.Log(l,msg,currentThreshold);
			if (logMessages.Length == 0) {
				return;
			}
			if (l <= currentThreshold) {
				logMessages[pos] = String.Format("frm={0} {1} {2}",Time.frameCount, l, msg);
				pos++;
				if (pos >= logMessages.Length) {
					pos = 0;
				}
			}
		}

		public string Dump()
		{
			StringBuilder str = new StringBuilder();
			if (logMessages.Length == 0) {
				return str.ToString();
			}
			int startPos = 0;
			// A filled last slot means the ring has wrapped, so the oldest line is at pos. For
			// example, with 3 slots and 4 messages the slots hold m4,m2,m3 and pos is 1, so the
			// output is m2,m3,m4. Otherwise reading starts at 0 and stops at the first empty slot.
			if (logMessages[logMessages.Length - 1] != null) {
				startPos = pos;
			}

			for (int i = 0; i < logMessages.Length; i++) {
				int j = (startPos + i)%logMessages.Length;
				if (logMessages[j] == null) break;
				str.AppendLine(logMessages[j]);
			}
			return str.ToString();
		}
	}
}
