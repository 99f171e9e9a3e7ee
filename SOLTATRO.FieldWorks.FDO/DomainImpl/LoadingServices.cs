using SOLTATRO.FieldWorks.Common.COMInterfaces;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using SOLTATRO.FieldWorks.FDO.Infrastructure.Impl;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	/// <summary>
	/// The services an object needs to load itself from XML.
	/// </summary>
	internal sealed class LoadingServices
	{
		/// <summary>Makes the ids that loaded references hold.</summary>
		internal readonly ICmObjectIdFactory m_objIdFactory;
		/// <summary />
		internal readonly ILgWritingSystemFactory m_wsf;
		/// <summary />
		internal readonly ITsStrFactory m_tsf;
		/// <summary>The cache's own unit-of-work service.</summary>
		internal readonly IUnitOfWorkService m_uowService;

		/// <summary />
		internal LoadingServices(FdoCache cache)
		{
			m_objIdFactory = new CmObjectIdFactory();
			m_wsf = cache.WritingSystemFactory;
			m_tsf = cache.TsStrFactory;
			m_uowService = ((IServiceLocatorInternal)cache.ServiceLocator).UnitOfWorkService;
		}
	}
}
