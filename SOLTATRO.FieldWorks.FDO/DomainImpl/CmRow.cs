/*
 * Defines a table row that owns an ordered sequence of cell objects under field id 10001. The
 * sequence is created on first access to CellsOS under SyncRoot, or replaced when a Cells element
 * is loaded. Reads by field id come from the field, not the property, so they return 0, the null
 * hvo, -1 or an empty array while no sequence exists. Writes go through CellsOS, which creates the
 * sequence if needed. Removing an owned cell records the before and after guid arrays with the
 * unit of work service, and deletion clears and drops the sequence.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.Common.COMInterfaces;
using SOLTATRO.FieldWorks.FDO.Infrastructure;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	[ModelClass(10, "ICmRow")]
	internal class CmRow : CmObject, ICmRow
	{
		#region Data members
		/// <summary>
		/// This stays null until CellsOS is read or stored data supplies Cells, and the read
		/// handlers below treat null as an empty row.
		/// </summary>
		private IFdoOwningSequence<ICmCell> m_CellsOS;
		#endregion Data members

		#region Construction and initialization
		internal CmRow()
		{
		}
		internal CmRow(FdoCache cache, int hvo, Guid guid) : base(cache, hvo, guid)
		{
		}
		#endregion Construction and initialization

		public override ClassOwnershipStatus OwnershipStatus
		{
			get
			{
				return ClassOwnershipStatus.kOwnerRequired;
			}
		}

		public override string ClassName
		{
			get
			{
				return "CmRow";
			}
		}

		public override int ClassID
		{
			get
			{
				return 10;
			}
		}

		[ModelProperty(CellarPropertyType.OwningSequence, 10001, "CmCell")]
		public IFdoOwningSequence<ICmCell> CellsOS
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_CellsOS == null)
					{
						// The sequence is tied to the unit of work service and the cell
						// repository, with this row as owner under field 10001.
						m_CellsOS = new FdoOwningSequence<ICmCell>(((IServiceLocatorInternal)Cache.ServiceLocator).UnitOfWorkService, Cache.ServiceLocator.GetInstance<ICmCellRepository>(), this, 10001);
					}
				}
				return m_CellsOS;
			}
		}



		#region Other methods

		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			base.ToXMLStringInternal(writer);
			// This writes the field directly, so serializing does not create an empty sequence.
			ReadWriteServices.WriteVectorProperty(writer, "Cells", m_CellsOS);
		}

		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			var objIdFactory = loadingServices.m_objIdFactory;
			var uowSrvc = loadingServices.m_uowService;

			var valueElement = root.Element("Cells");
			if (valueElement != null)
			{
				// This replaces any existing sequence and uses the unit of work service supplied
				// by the loading services.
				m_CellsOS = new FdoOwningSequence<ICmCell>(uowSrvc, Cache.ServiceLocator.GetInstance<ICmCellRepository>(), this, 10001);
				((IFdoVectorInternal)m_CellsOS).LoadFromDataStoreInternal(valueElement, objIdFactory);
				// The element is removed once it is consumed, so the base loader does not see
				// Cells.
				valueElement.Remove();
			}

			base.LoadFromDataStoreInternal(root, loadingServices);
		}



		#endregion Other methods

		#region Other virtual methods

		protected override int GetVectorSizeInternal(int flid)
		{
			switch (flid)
			{
				case 10001: // subclass CmRow.Cells
					lock (SyncRoot)
					{
						// Querying the size does not create the sequence, so a row whose cells
						// were never touched reports 0.
						return (m_CellsOS == null) ? 0 : m_CellsOS.Count;
					}
				default:
					return base.GetVectorSizeInternal(flid);
			}
		}

		protected override int GetVectorItemInternal(int flid, int index)
		{
			switch (flid)
			{
				case 10001: // subclass CmRow.Cells
					lock (SyncRoot)
					{
						// While no sequence exists, any index yields kNullHvo instead of indexing
						// into a sequence.
						return (m_CellsOS == null) ? FdoCache.kNullHvo : m_CellsOS[index].Hvo;
					}
				default:
					return base.GetVectorItemInternal(flid, index);
			}
		}

		protected override int GetObjIndexInternal(int flid, int hvo)
		{
			switch (flid)
			{
				case 10001: // subclass CmRow.Cells
					lock (SyncRoot)
					{
						// The hvo is resolved to its object, then located in the sequence, and -1
						// means the row has no sequence.
						return (m_CellsOS == null) ? -1 : m_CellsOS.IndexOf((ICmCell)GetObjectFromHvo(hvo));
					}
				default:
					return base.GetObjIndexInternal(flid, hvo);
			}
		}

		protected override IEnumerable<ICmObject> GetVectorPropertyInternal(int flid)
		{
			switch (flid)
			{
				case 10001: // subclass CmRow.Cells
					lock (SyncRoot)
					{
						// A fresh empty array stands in for a missing sequence so callers can
						// still enumerate.
						return (m_CellsOS == null) ? new ICmObject[] {} : m_CellsOS.Objects;
					}
				default:
					return base.GetVectorPropertyInternal(flid);
			}
		}

		protected override void SetPropertyInternal(int flid, Guid[] newValue, bool useAccessor)
		{
			switch (flid)
			{
				case 10001: // subclass CmRow.Cells
					((IFdoVectorInternal)CellsOS).ReplaceAll(newValue, useAccessor);
					break;
				default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		protected override void ReplaceInternal(int flid, int start, int numberToDelete, IEnumerable<ICmObject> thingsToAdd)
		{
			switch (flid)
			{
				case 10001: // subclass CmRow.Cells
					// As with ReplaceAll, the property guarantees there is a sequence to splice
					// into.
					CellsOS.Replace(start, numberToDelete, thingsToAdd);
					break;
				default:
					base.ReplaceInternal(flid, start, numberToDelete, thingsToAdd);
					break;
			}
		}

		internal override void RemoveOwnee(int owningFlid, ICmObject removee)
		{
			switch (owningFlid)
			{
				case 10001: // subclass CmRow.Cells
					// The guids are taken before the removal so the modification record holds both
					// the old and the new contents of the field.
					Guid[] oldVal = m_CellsOS.ToGuidArray();
					((IFdoOwningSequenceInternal<ICmCell>)m_CellsOS).RemoveOwnee((ICmCell)removee);
					((IServiceLocatorInternal)Cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, owningFlid, oldVal, m_CellsOS.ToGuidArray());
					break;
				default:
					base.RemoveOwnee(owningFlid, removee);
					break;
			}
		}

		#endregion Other virtual methods

		#region Virtual methods related to this class' properties

		#endregion Virtual methods related to this class' properties

		#region Deletion methods

		protected override void DeleteObjectBasics()
		{
			if (m_CellsOS != null)
			{
				((IFdoClearForDelete)m_CellsOS).Clear(true);
				m_CellsOS = null;
			}

			// The base cleanup runs only after this row's own cells are handled.
			base.DeleteObjectBasics();
		}

		#endregion Deletion methods

		#region IPostLocalDataLoading_Members
		// Nothing to see here, please move along.
		#endregion IPostLocalDataLoading_Members

		#region IFwDisposable_Members

		#endregion IFwDisposable_Members

		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}
	}
}
