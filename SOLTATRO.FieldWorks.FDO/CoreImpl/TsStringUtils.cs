using System.Text;
using SOLTATRO.FieldWorks.Common.COMInterfaces;

namespace SOLTATRO.CoreImpl
{
	/// <summary>
	/// Helpers for ITsString values.
	/// </summary>
	public static class TsStringUtils
	{
		/// <summary>
		/// The same string with its text in NFD; null stays null.
		/// </summary>
		public static ITsString NormalizeNfd(ITsString tss)
		{
			if (tss == null)
				return null;
			return new TsString(tss.Text.Normalize(NormalizationForm.FormD), tss.WritingSystem);
		}
	}
}
