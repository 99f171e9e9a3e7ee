/*
 * Models a folder that must have an owner. It holds two multilingual text values, Name and
 * Description, and two owning collections, subfolders and files. Each property is created lazily
 * under the SyncRoot lock. Writing to XML emits the base data and then the four properties.
 * Loading works the other way round: it reads each known child element into its field, removes
 * that element from root, and calls the base loader last. The flid-keyed methods dispatch on the
 * two collection ids or the two text ids and pass every other id to the base. A collection that
 * was never created reads as empty, and deletion clears both collections before the base runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using SOLTATRO.CoreImpl;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using SOLTATRO.FieldWorks.Common.COMInterfaces;
using System.Xml.Linq;

namespace SOLTATRO.FieldWorks.FDO.DomainImpl
{
	/// <summary>
	/// Derived from the class CmFolder
	/// </summary>
	[ModelClass(CmFolderTags.kClassId, "ICmFolder")]
	internal class CmFolder : CmObject, ICmFolder
	{
		internal CmFolder()
		{
		}

		/// <summary>
		/// Passes cache, hvo and guid to the CmObject base; every property field stays null until
		/// it is first read or filled by loading.
		/// </summary>
		internal CmFolder(FdoCache cache, int hvo, Guid guid)
			: base(cache, hvo, guid)
		{
		}

		public override ClassOwnershipStatus OwnershipStatus
		{
			get { return ClassOwnershipStatus.kOwnerRequired; }
		}

		public override string ClassName
		{
			get { return "CmFolder"; }
		}

		public override int ClassID
		{
			get { return CmFolderTags.kClassId; }
		}

		#region Attributes

		#region Name

		IMultiUnicode m_Name;

		[ModelProperty(CellarPropertyType.MultiUnicode, CmFolderTags.kflidName, "MultiUnicodeAccessor")]
		public IMultiUnicode Name
		{
			get
			{
				// The lock on SyncRoot makes the null check and the creation a single step, so two
				// threads can't each build a separate accessor for the same field.
				lock (SyncRoot)
				{
					if (m_Name == null)
					{
						m_Name = new MultiUnicodeAccessor(this, CmFolderTags.kflidName);
					}
					return m_Name;
				}
			}
		}
		#endregion Name

		#region SubFoldersOC

		IFdoOwningCollection<ICmFolder> m_SubFoldersOC;

		[ModelProperty(CellarPropertyType.OwningCollection, CmFolderTags.kflidSubFolders, "CmFolder")]
		public IFdoOwningCollection<ICmFolder> SubFoldersOC
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_SubFoldersOC == null)
					{
						// The collection is built with the unit-of-work service, the folder
						// repository, this object as owner and kflidSubFolders; FilesOC below
						// follows the same pattern with the file repository and kflidFiles.
						m_SubFoldersOC = new FdoOwningCollection<ICmFolder>(((IServiceLocatorInternal)Cache.ServiceLocator).UnitOfWorkService, Cache.ServiceLocator.GetInstance<ICmFolderRepository>(), this, CmFolderTags.kflidSubFolders);
					}
					return m_SubFoldersOC;
				}
			}
		}
		#endregion SubFoldersOC

		#region Description

		IMultiString m_Description;

		[ModelProperty(CellarPropertyType.MultiBigString, CmFolderTags.kflidDescription, "MultiStringAccessor")]
		public IMultiString Description
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_Description == null)
					{
						m_Description = new MultiStringAccessor(this, CmFolderTags.kflidDescription);
					}
					return m_Description;
				}
			}
		}
		#endregion Description

		#region FilesOC

		IFdoOwningCollection<ICmFile> m_FilesOC;

		[ModelProperty(CellarPropertyType.OwningCollection, CmFolderTags.kflidFiles, "CmFile")]
		public IFdoOwningCollection<ICmFile> FilesOC
		{
			get
			{
				lock (SyncRoot)
				{
					if (m_FilesOC == null)
					{
						m_FilesOC = new FdoOwningCollection<ICmFile>(((IServiceLocatorInternal)Cache.ServiceLocator).UnitOfWorkService, Cache.ServiceLocator.GetInstance<ICmFileRepository>(), this, CmFolderTags.kflidFiles);
					}
					return m_FilesOC;
				}
			}
		}
		#endregion FilesOC

		#endregion Attributes

		#region Writing the Xml representation of the data for the object

		protected override void ToXMLStringInternal(XmlWriter writer)
		{
			// Base data is written first, then Name, Description, SubFolders and Files in that
			// order; the backing fields are passed rather than the properties, so writing never
			// creates an accessor or a collection.
			base.ToXMLStringInternal(writer);

			ReadWriteServices.WriteMultiFoo(writer, "Name", (MultiAccessor)m_Name);
			ReadWriteServices.WriteMultiFoo(writer, "Description", (MultiAccessor)m_Description);
			ReadWriteServices.WriteVectorProperty(writer, "SubFolders" , m_SubFoldersOC);
			ReadWriteServices.WriteVectorProperty(writer,"Files" , m_FilesOC);
		}
		#endregion Writing the Xml representation of the data for the object

		#region Loading data from XML. (Initializing an object from stored XML representation.
		/// <summary>
		/// Each known child element is read into its field and then removed from root, so the base
		/// call at the end receives only the elements this class didn't consume.
		/// </summary>
		protected override void LoadFromDataStoreInternal(XElement root, LoadingServices loadingServices)
		{
			ICmObjectIdFactory objfactory = loadingServices.m_objIdFactory;
			ILgWritingSystemFactory wsf = loadingServices.m_wsf;
			ITsStrFactory tsf = loadingServices.m_tsf;
			IUnitOfWorkService uow = loadingServices.m_uowService;
			XElement element;

			// Load the Name property.
			element = root.Element("Name");
			if (element != null)
			{
				ReadWriteServices.LoadMultiUnicodeAccessor(this, CmFolderTags.kflidName, element, ref m_Name, wsf, tsf);
				element.Remove();
			}

			// Load the Description property.
			element = root.Element("Description");
			if (element != null)
			{
				ReadWriteServices.LoadMultiStringAccessor(this, CmFolderTags.kflidDescription, element, ref m_Description, wsf, tsf);
				element.Remove();
			}

			// Load the SubFoldersOC list.
			element = root.Element("SubFolders");
			if (element != null)
			{
				// A new collection replaces any existing one and is filled from the element's
				// contents through objfactory; when the element is absent, the field is left as it
				// was.
				m_SubFoldersOC = new FdoOwningCollection<ICmFolder>(uow, Cache.ServiceLocator.GetInstance<ICmFolderRepository>(), this, CmFolderTags.kflidSubFolders);
				((IFdoVectorInternal)m_SubFoldersOC).LoadFromDataStoreInternal(element, objfactory);
				element.Remove();
			}

			// Load the FilesOC list.
			element = root.Element("Files");
			if (element != null)
			{
				m_FilesOC = new FdoOwningCollection<ICmFile>(uow, Cache.ServiceLocator.GetInstance<ICmFileRepository>(), this, CmFolderTags.kflidFiles);
				((IFdoVectorInternal)m_FilesOC).LoadFromDataStoreInternal(element, objfactory);
				element.Remove();
			}

			base.LoadFromDataStoreInternal(root, loadingServices);
		}
		#endregion Loading data from XML. (Initializing an object from stored XML representation.)

		#region Other methods
		/// <summary>
		/// Counts the two collection fields and defers every other id to the base; a collection
		/// that was never created counts as 0 instead of being built just to be measured.
		/// </summary>
		protected override int GetVectorSizeInternal(int flid)
		{
			int ret;
			switch (flid)
			{
				case CmFolderTags.kflidSubFolders:
					lock (SyncRoot)
					{
						ret = m_SubFoldersOC == null ? 0 : m_SubFoldersOC.Count;
					}
					break;
				case CmFolderTags.kflidFiles:
					lock (SyncRoot)
					{
						ret = m_FilesOC == null ? 0 : m_FilesOC.Count;
					}
					break;
				default:
					return base.GetVectorSizeInternal(flid);
			}
			return ret;
		}

		/// <summary>
		/// Returns the hvo at index, or kNullHvo when the collection doesn't exist; ToArray copies
		/// the collection on each call, so with three subfolders index 2 yields the third one's hvo
		/// and index 3 throws IndexOutOfRangeException.
		/// </summary>
		protected override int GetVectorItemInternal(int flid, int index)
		{
			int ret;
			switch (flid)
			{
				case CmFolderTags.kflidSubFolders:
					lock (SyncRoot)
					{
						ret = m_SubFoldersOC == null ? FdoCache.kNullHvo : m_SubFoldersOC.ToArray()[index].Hvo;
					}
					break;
				case CmFolderTags.kflidFiles:
					lock (SyncRoot)
					{
						ret = m_FilesOC == null ? FdoCache.kNullHvo : m_FilesOC.ToArray()[index].Hvo;
					}
					break;
				default:
					return base.GetVectorItemInternal(flid, index);
			}
			return ret;
		}

		/// <summary>
		/// Returns -1 when the collection doesn't exist, when the hvo resolves to an object of the
		/// wrong type, or when Array.IndexOf finds no match; otherwise the position agrees with
		/// GetVectorItemInternal, since both index into ToArray().
		/// </summary>
		protected override int GetObjIndexInternal(int flid, int hvo)
		{
			switch (flid)
			{
				case CmFolderTags.kflidSubFolders:
					lock (SyncRoot)
					{
						if (m_SubFoldersOC == null)
							return -1;
						ICmObject valueAsICmObject = GetObjectFromHvo(hvo);
						// If the object type stored is not correct, we cannot find it and
						// can simply return -1
						if (valueAsICmObject as ICmFolder == null)
							return -1;
						return (Array.IndexOf(m_SubFoldersOC.ToArray(), valueAsICmObject as ICmFolder));
					}
				case CmFolderTags.kflidFiles:
					lock (SyncRoot)
					{
						if (m_FilesOC == null)
							return -1;
						ICmObject valueAsICmObject = GetObjectFromHvo(hvo);
						// If the object type stored is not correct, we cannot find it and
						// can simply return -1
						if (valueAsICmObject as ICmFile == null)
							return -1;
						return (Array.IndexOf(m_FilesOC.ToArray(), valueAsICmObject as ICmFile));
					}
				default:
					return base.GetObjIndexInternal(flid,hvo);
			}
		}

		/// <summary>
		/// When a collection was never created, an empty ICmObject array is returned, so callers
		/// can enumerate it without a null check.
		/// </summary>
		protected override IEnumerable<ICmObject> GetVectorPropertyInternal(int flid)
		{
			switch(flid)
			{
				case CmFolderTags.kflidSubFolders:
					lock (SyncRoot)
					{
						return m_SubFoldersOC != null ? m_SubFoldersOC.Objects : new ICmObject[0];
					}
				case CmFolderTags.kflidFiles:
					lock (SyncRoot)
					{
						return m_FilesOC != null ? m_FilesOC.Objects : new ICmObject[0];
					}
				default:
					return base.GetVectorPropertyInternal(flid);
			}
		}

		/// <summary>
		/// Goes through the SubFoldersOC and FilesOC properties rather than the fields, so the
		/// collection is created first if needed; ReplaceAll then swaps its whole contents for the
		/// given guids.
		/// </summary>
		protected override void SetPropertyInternal(int flid, Guid[] newValue, bool useAccessor)
		{
			switch (flid)
			{
				case CmFolderTags.kflidSubFolders:
					((IFdoVectorInternal)SubFoldersOC).ReplaceAll(newValue, useAccessor);
					break;
			 case CmFolderTags.kflidFiles:
					((IFdoVectorInternal)FilesOC).ReplaceAll(newValue, useAccessor);
					break;
			 default:
					base.SetPropertyInternal(flid, newValue, useAccessor);
					break;
			}
		}

		/// <summary>
		/// Also goes through the properties, creating the collection if needed, then removes
		/// thingsToRemove and adds thingsToAdd through IReplaceInSet.
		/// </summary>
		protected override void ReplaceInternal(int flid, IEnumerable<ICmObject> thingsToRemove, IEnumerable<ICmObject> thingsToAdd)
		{
			switch (flid)
			{
				case CmFolderTags.kflidSubFolders:
					((IReplaceInSet)SubFoldersOC).Replace(thingsToRemove, thingsToAdd);
					break;
				case CmFolderTags.kflidFiles:
					((IReplaceInSet)FilesOC).Replace(thingsToRemove, thingsToAdd);
					break;
				default:
					base.ReplaceInternal(flid, thingsToRemove, thingsToAdd);
					break;
			}
		}

		/// <summary>
		/// Maps the two text ids to Name and Description, whose getters create the accessors on
		/// demand.
		/// </summary>
		protected override ITsMultiString GetITsMultiStringPropertyInternal(int flid)
		{
			switch (flid)
			{
				case CmFolderTags.kflidName:
					return Name;
				case CmFolderTags.kflidDescription:
					return Description;
				default:
					return base.GetITsMultiStringPropertyInternal(flid);
			}
		}

		#region Remove ownee

		internal override void RemoveOwnee(int owningFlid, ICmObject removee)
		{
			switch (owningFlid)
			{
				case CmFolderTags.kflidSubFolders:
					// The guid list is captured before removal so RegisterObjectAsModified
					// receives both the old and the new contents; taking it afterwards would pass
					// two identical arrays.
					var oldGuidArraySubFoldersOc = m_SubFoldersOC.ToGuidArray();
					((IFdoOwningCollectionInternal<ICmFolder>)m_SubFoldersOC).RemoveOwnee((ICmFolder)removee);
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, owningFlid, oldGuidArraySubFoldersOc, m_SubFoldersOC.ToGuidArray());
					break;
				case CmFolderTags.kflidFiles:
					var oldGuidArrayFilesOc = m_FilesOC.ToGuidArray();
					((IFdoOwningCollectionInternal<ICmFile>)m_FilesOC).RemoveOwnee((ICmFile)removee);
					((IServiceLocatorInternal)m_cache.ServiceLocator).UnitOfWorkService.RegisterObjectAsModified(this, owningFlid, oldGuidArrayFilesOc, m_FilesOC.ToGuidArray());
					break;
				default:
					base.RemoveOwnee(owningFlid, removee);
					break;
			}
		}
		#endregion Remove ownee

		protected override void DeleteObjectBasics()
		{
			// Each collection that exists is cleared with Clear(true) and its field set to null
			// before the base deletion runs.
			if(m_SubFoldersOC != null)
			{
				((IFdoClearForDelete)m_SubFoldersOC).Clear(true);
				m_SubFoldersOC = null;
			}
			if(m_FilesOC != null)
			{
				((IFdoClearForDelete)m_FilesOC).Clear(true);
				m_FilesOC = null;
			}
			base.DeleteObjectBasics();
		}

		#region Clear/restore refs

		// Clears the values of I*OutgoingRefProps for the outgoing references from this object.
		protected override void ClearIncomingRefsOnOutgoingRefsInternal()
		{
			// Only forwards to the base; this class's four properties are text or owning
			// properties, so nothing extra is cleared or restored here.
			base.ClearIncomingRefsOnOutgoingRefsInternal();
		}

		// Restores the values of I*OutgoingRefProps for the outgoing references from this object.
		protected override void RestoreIncomingRefsOnOutgoingRefsInternal()
		{
			base.RestoreIncomingRefsOnOutgoingRefsInternal();
		}
		#endregion Clear/restore refs

		#endregion Other methods
	}
}
