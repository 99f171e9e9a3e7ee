using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CommonServiceLocator;

namespace SOLTATRO.FieldWorks.FDO.Infrastructure.Impl
{
	#region FdoServiceLocator
	/// <summary>
	/// A cache's services: every repository and every factory, registered by one reflection pass,
	/// and the unit-of-work service.
	/// </summary>
	internal sealed class FdoServiceLocator : ServiceLocatorImplBase, IServiceLocatorInternal
	{
		private readonly Dictionary<Type, object> m_services = new Dictionary<Type, object>();

		/// <summary />
		internal FdoServiceLocator(FdoCache cache, IDataReader dataReader)
		{
			UnitOfWorkService = new UnitOfWorkService(cache);
			foreach (var type in typeof(FdoServiceLocator).Assembly.GetTypes())
			{
				if (!type.IsAbstract && type.BaseType != null && type.BaseType.IsGenericType
					&& type.BaseType.GetGenericTypeDefinition() == typeof(FdoRepositoryBase<>))
				{
					var repository = Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.NonPublic, null,
						new object[] { cache, dataReader }, null);
					foreach (var service in type.GetInterfaces().Where(service => service.Name.EndsWith("Repository")))
						m_services[service] = repository;
				}
				else if (type.IsInterface && type.Namespace == typeof(FdoCache).Namespace && type.Name.EndsWith("Factory"))
				{
					m_services[type] = FdoFactory.Create(type);
				}
			}
		}

		/// <summary />
		public IUnitOfWorkService UnitOfWorkService { get; }

		/// <summary />
		protected override object DoGetInstance(Type serviceType, string key)
		{
			return m_services[serviceType];
		}

		/// <summary />
		protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
		{
			return m_services.Values.Where(serviceType.IsInstanceOfType).Distinct();
		}
	}
	#endregion FdoServiceLocator

	#region FdoFactory
	/// <summary>
	/// The one implementation of every I&lt;Class&gt;Factory: Create() makes a new, uninitialized
	/// object of the class the factory is named for.
	/// </summary>
	internal class FdoFactory : DispatchProxy
	{
		private Type m_classType;

		/// <summary>
		/// The factory for the interface I&lt;Class&gt;Factory.
		/// </summary>
		internal static object Create(Type factoryType)
		{
			var factory = DispatchProxy.Create(factoryType, typeof(FdoFactory));
			string className = factoryType.Name.Substring(1, factoryType.Name.Length - "IFactory".Length);
			((FdoFactory)factory).m_classType = typeof(FdoFactory).Assembly.GetType(
				"SOLTATRO.FieldWorks.FDO.DomainImpl." + className, true);
			return factory;
		}

		/// <summary />
		protected override object Invoke(MethodInfo targetMethod, object[] args)
		{
			return Activator.CreateInstance(m_classType, true);
		}
	}
	#endregion FdoFactory
}
