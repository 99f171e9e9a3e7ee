using SOLTATRO.FieldWorks.FDO;
using SOLTATRO.FieldWorks.FDO.Infrastructure;

namespace SOLTATRO.FieldWorks.Tests
{
	/// <summary>
	/// A new empty project ("en" analysis, "fr" vernacular) and its objects made by their factories.
	/// </summary>
	public abstract class FdoTestBase
	{
		protected FdoCache m_cache = FdoCache.CreateCache("en", "fr");

		protected IUnitOfWorkService UnitOfWork
		{
			get { return ((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService; }
		}

		/// <summary>A new object of the class from its factory, not yet in the cache.</summary>
		protected ICmObject Create(string className)
		{
			var factoryType = typeof(FdoCache).Assembly.GetType("SOLTATRO.FieldWorks.FDO.I" + className + "Factory", true);
			var factory = m_cache.ServiceLocator.GetInstance(factoryType);
			return (ICmObject)factoryType.GetMethod("Create").Invoke(factory, null);
		}

		/// <summary>A new object of the class made live at the top of the project.</summary>
		protected ICmObject Live(string className)
		{
			var obj = Create(className);
			((ICmObjectInternal)obj).InitializeNewOwnerlessCmObject(m_cache);
			return obj;
		}

		protected T Create<T>() where T : class, ICmObject
		{
			return (T)Create(typeof(T).Name.Substring(1));
		}

		protected T Live<T>() where T : class, ICmObject
		{
			return (T)Live(typeof(T).Name.Substring(1));
		}

		protected static ICmObjectInternal Internal(ICmObject obj)
		{
			return (ICmObjectInternal)obj;
		}
	}
}
