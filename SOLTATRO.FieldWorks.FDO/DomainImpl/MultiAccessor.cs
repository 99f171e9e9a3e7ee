using System.Collections.Generic;
using System.Linq;
using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.Common.COMInterfaces;
using SOLTATRO.FieldWorks.FDO.Infrastructure;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	#region MultiAccessor
	/// <summary>
	/// A multi-string property: one ITsString per writing system, kept in NFD. A change records
	/// the writing system and the old and new strings for undo.
	/// </summary>
	internal abstract class MultiAccessor : ITsMultiString
	{
		private readonly CmObject m_owner;
		private readonly int m_flid;
		private readonly SortedDictionary<int, ITsString> m_strings = new SortedDictionary<int, ITsString>();

		/// <summary />
		protected MultiAccessor(CmObject owner, int flid)
		{
			m_owner = owner;
			m_flid = flid;
		}

		/// <summary>The object whose property this is.</summary>
		internal CmObject Owner
		{
			get { return m_owner; }
		}

		/// <summary />
		public int StringCount
		{
			get
			{
				lock (m_strings)
					return m_strings.Count;
			}
		}

		/// <summary />
		public ITsString GetStringFromIndex(int iws, out int ws)
		{
			lock (m_strings)
			{
				var alternative = m_strings.ElementAt(iws);
				ws = alternative.Key;
				return alternative.Value;
			}
		}

		/// <summary />
		public ITsString get_String(int ws)
		{
			lock (m_strings)
			{
				ITsString tss;
				return m_strings.TryGetValue(ws, out tss) ? tss : m_owner.Cache.TsStrFactory.EmptyString(ws);
			}
		}

		/// <summary>
		/// A string equal to the current one (also in another normalization form) changes nothing.
		/// </summary>
		public void set_String(int ws, ITsString tss)
		{
			var newValue = TsStringUtils.NormalizeNfd(tss);
			ITsString oldValue;
			lock (m_strings)
				m_strings.TryGetValue(ws, out oldValue);
			if (Equals(newValue, oldValue))
				return;
			SetAlternative(ws, newValue);
			((IServiceLocatorInternal)m_owner.Cache.ServiceLocator).UnitOfWorkService.
				RegisterObjectAsModified(m_owner, m_flid, ws, oldValue, newValue);
		}

		/// <summary>
		/// Set the string of the writing system without recording it (loading, undo).
		/// </summary>
		internal void SetAlternative(int ws, ITsString tss)
		{
			lock (m_strings)
			{
				if (tss == null)
					m_strings.Remove(ws);
				else
					m_strings[ws] = tss;
			}
		}
	}
	#endregion MultiAccessor

	#region MultiUnicodeAccessor
	/// <summary>
	/// A multi-string property of plain strings.
	/// </summary>
	internal sealed class MultiUnicodeAccessor : MultiAccessor, IMultiUnicode
	{
		/// <summary />
		internal MultiUnicodeAccessor(CmObject owner, int flid)
			: base(owner, flid)
		{
		}
	}
	#endregion MultiUnicodeAccessor

	#region MultiStringAccessor
	/// <summary>
	/// A multi-string property of formatted strings.
	/// </summary>
	internal sealed class MultiStringAccessor : MultiAccessor, IMultiString
	{
		/// <summary />
		internal MultiStringAccessor(CmObject owner, int flid)
			: base(owner, flid)
		{
		}
	}
	#endregion MultiStringAccessor
}
