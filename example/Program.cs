/*
 * Builds a small project in a fresh cache, saves it to the path given, opens that file into a
 * second cache and prints what it finds there. It then renames the reopened page layout inside a
 * unit-of-work task and undoes the rename. MakeProject creates the objects: each top-level object
 * is initialized as ownerless, while owned ones enter the project by being added or assigned to an
 * owner's property. Main finds every object again through its class repository in the reopened
 * cache, so the printed values show what came back from the file.
 */
using System;
using System.Linq;
using SOLTATRO.FieldWorks.FDO;
using SOLTATRO.FieldWorks.FDO.Infrastructure;
using SOLTATRO.FieldWorks.TE;

namespace SOLTATRO.FieldWorks.Example
{
	/// <summary>
	/// Makes a small project, saves it to the file given, opens it again into a new cache and
	/// prints what it read; then changes a value in an undoable task and undoes it.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			// Exactly one argument, the project file path, is accepted; anything else prints the
			// usage line and returns exit code 2.
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: SOLTATRO.FieldWorks.Example <project file>");
				return 2;
			}
			MakeProject().Save(args[0]);
			Console.WriteLine("Saved the project to " + args[0]);

			var cache = FdoCache.OpenCache(args[0]);
			// The subfolder is also a CmFolder, so this repository holds two folders; filtering on
			// a null owner picks the top one, and Single throws unless exactly one matches.
			var folder = cache.ServiceLocator.GetInstance<ICmFolderRepository>().AllInstances().Single(f => f.Owner == null);
			var sub = folder.SubFoldersOC.Single();
			Console.WriteLine("Folder '{0}': {1} subfolder(s), {2} file(s); subfolder '{3}' is owned by '{4}'",
				Name(cache, folder.Name), folder.SubFoldersOC.Count, folder.FilesOC.Count, Name(cache, sub.Name),
				Name(cache, ((ICmFolder)sub.Owner).Name));
			var division = cache.ServiceLocator.GetInstance<IPubDivisionRepository>().AllInstances().Single();
			var layout = division.PageLayoutOA;
			Console.WriteLine("Division of {0} column(s) owns page layout '{1}' (margins top {2}, bottom {3}, inside {4}, outside {5})",
				division.NumColumns, layout.Name, layout.MarginTop, layout.MarginBottom, layout.MarginInside, layout.MarginOutside);
			var rule = cache.ServiceLocator.GetInstance<IMoEndoCompoundRepository>().AllInstances().Single();
			// Counting the distinct MSAs shows that the three owning properties hold three
			// separate objects rather than one shared object.
			var msas = new[] { rule.LeftMsaOA, rule.RightMsaOA, rule.OverridingMsaOA };
			Console.WriteLine("Endocentric compound rule (head last: {0}) has {1} distinct {2}s (left, right, overriding), each owned by the rule: {3}",
				rule.HeadLast, msas.Distinct().Count(), msas[0].ClassName, msas.All(msa => msa.Owner == rule));
			var overlay = cache.ServiceLocator.GetInstance<ICmOverlayRepository>().AllInstances().Single();
			Console.WriteLine("Overlay '{0}' refers to {1} possibility: '{2}'",
				overlay.Name, overlay.PossItemsRC.Count, Name(cache, overlay.PossItemsRC.Single().Name));

			var unitOfWork = ((IServiceLocatorInternal)cache.ServiceLocator).UnitOfWorkService;
			// The rename sits between BeginTask and EndTask so that Undo can revert it; the name
			// reads 'Legal' before the undo and 'Letter' after it.
			unitOfWork.BeginTask();
			layout.Name = "Legal";
			unitOfWork.EndTask();
			// Write leaves the line open, so both names are printed on one line and the test can
			// match them as a single fragment.
			Console.Write("Page layout name in the task: '{0}'", layout.Name);
			unitOfWork.Undo();
			Console.WriteLine("; after undo: '{0}'", layout.Name);

			Console.WriteLine("TeTMStrings.kstidBookFilterToggleItemName: " + TeTMStrings.kstidBookFilterToggleItemName);
			return 0;
		}

		private static FdoCache MakeProject()
		{
			var cache = FdoCache.CreateCache("en", "fr");
			var services = cache.ServiceLocator;
			// Name reads strings in DefaultAnalWs, which is the same writing system that every
			// name here is set in.
			int en = cache.DefaultAnalWs;

			// Only the top folder is initialized as ownerless; the subfolder and the file are
			// added to its owning collections instead.
			var folder = services.GetInstance<ICmFolderFactory>().Create();
			((ICmObjectInternal)folder).InitializeNewOwnerlessCmObject(cache);
			folder.Name.set_String(en, cache.TsStrFactory.MakeString("Letters", en));
			var sub = services.GetInstance<ICmFolderFactory>().Create();
			folder.SubFoldersOC.Add(sub);
			sub.Name.set_String(en, cache.TsStrFactory.MakeString("Drafts", en));
			folder.FilesOC.Add(services.GetInstance<ICmFileFactory>().Create());

			var division = services.GetInstance<IPubDivisionFactory>().Create();
			((ICmObjectInternal)division).InitializeNewOwnerlessCmObject(cache);
			division.NumColumns = 2;
			division.PageLayoutOA = services.GetInstance<IPubPageLayoutFactory>().Create();
			division.PageLayoutOA.Name = "Letter";
			division.PageLayoutOA.MarginTop = division.PageLayoutOA.MarginBottom = 72;
			division.PageLayoutOA.MarginInside = division.PageLayoutOA.MarginOutside = 54;

			// Only HeadLast is set here; the left, right and overriding MSAs printed after
			// reopening are not created in this method.
			var rule = services.GetInstance<IMoEndoCompoundFactory>().Create();
			((ICmObjectInternal)rule).InitializeNewOwnerlessCmObject(cache);
			rule.HeadLast = true;

			// The possibility is initialized before the overlay refers to it.
			var possibility = services.GetInstance<ICmPossibilityFactory>().Create();
			((ICmObjectInternal)possibility).InitializeNewOwnerlessCmObject(cache);
			possibility.Name.set_String(en, cache.TsStrFactory.MakeString("Town", en));
			var overlay = services.GetInstance<ICmOverlayFactory>().Create();
			((ICmObjectInternal)overlay).InitializeNewOwnerlessCmObject(cache);
			overlay.Name = "Places";
			overlay.PossItemsRC.Add(possibility);
			return cache;
		}

		private static string Name(FdoCache cache, IMultiUnicode name)
		{
			return name.get_String(cache.DefaultAnalWs).Text;
		}
	}
}
