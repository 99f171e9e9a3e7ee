// The string and writing-system interfaces the data layer uses, with their small implementations:
// a string is one text in one writing system; writing systems are identifiers such as "en" with handles.
using System.Collections.Generic;

namespace SOLTATRO.FieldWorks.Common.COMInterfaces
{
	/// <summary>
	/// A text in one writing system. Two strings with the same text and writing system are equal.
	/// </summary>
	public interface ITsString
	{
		/// <summary>The text.</summary>
		string Text { get; }

		/// <summary>The writing system handle of the text.</summary>
		int WritingSystem { get; }
	}

	/// <summary>
	/// Makes ITsString values.
	/// </summary>
	public interface ITsStrFactory
	{
		/// <summary>A string of the text in the writing system.</summary>
		ITsString MakeString(string text, int ws);

		/// <summary>An empty string in the writing system.</summary>
		ITsString EmptyString(int ws);
	}

	/// <summary>
	/// One ITsString per writing system.
	/// </summary>
	public interface ITsMultiString
	{
		/// <summary>The number of writing systems that have a string.</summary>
		int StringCount { get; }

		/// <summary>The iws'th alternative and its writing system, in order of writing system.</summary>
		ITsString GetStringFromIndex(int iws, out int ws);

		/// <summary>The string in the writing system: an empty string there when it has none.</summary>
		ITsString get_String(int ws);

		/// <summary>Set the string in the writing system; null removes it.</summary>
		void set_String(int ws, ITsString tss);
	}

	/// <summary>
	/// Maps writing system identifiers (such as "en") to the handles that strings carry.
	/// </summary>
	public interface ILgWritingSystemFactory
	{
		/// <summary>The writing system of the user interface.</summary>
		int UserWs { get; }

		/// <summary>The handle of the identifier; a new identifier gets the next handle.</summary>
		int GetWsFromStr(string id);

		/// <summary>The identifier of the handle.</summary>
		string GetStrFromWs(int ws);
	}

	#region TsString
	/// <summary>
	/// The ITsString implementation.
	/// </summary>
	internal sealed class TsString : ITsString
	{
		/// <summary />
		internal TsString(string text, int ws)
		{
			Text = text ?? string.Empty;
			WritingSystem = ws;
		}

		/// <summary />
		public string Text { get; }

		/// <summary />
		public int WritingSystem { get; }

		/// <summary>Same text in the same writing system.</summary>
		public override bool Equals(object obj)
		{
			var other = obj as ITsString;
			return other != null && other.Text == Text && other.WritingSystem == WritingSystem;
		}

		/// <summary />
		public override int GetHashCode()
		{
			return Text.GetHashCode() ^ WritingSystem;
		}
	}
	#endregion TsString

	#region TsStrFactory
	/// <summary>
	/// The ITsStrFactory implementation.
	/// </summary>
	internal sealed class TsStrFactory : ITsStrFactory
	{
		/// <summary />
		public ITsString MakeString(string text, int ws)
		{
			return new TsString(text, ws);
		}

		/// <summary />
		public ITsString EmptyString(int ws)
		{
			return new TsString(string.Empty, ws);
		}
	}
	#endregion TsStrFactory

	#region WritingSystemFactory
	/// <summary>
	/// The ILgWritingSystemFactory implementation: handles are 1, 2, ... in order of first use.
	/// </summary>
	internal sealed class WritingSystemFactory : ILgWritingSystemFactory
	{
		private readonly List<string> m_ids = new List<string>();

		/// <summary />
		internal WritingSystemFactory(string userWs)
		{
			UserWs = GetWsFromStr(userWs);
		}

		/// <summary />
		public int UserWs { get; }

		/// <summary />
		public int GetWsFromStr(string id)
		{
			lock (m_ids)
			{
				int index = m_ids.IndexOf(id);
				if (index < 0)
				{
					m_ids.Add(id);
					index = m_ids.Count - 1;
				}
				return index + 1;
			}
		}

		/// <summary />
		public string GetStrFromWs(int ws)
		{
			lock (m_ids)
				return m_ids[ws - 1];
		}
	}
	#endregion WritingSystemFactory
}
