/*
 * Runs the example's Main on a temporary file with console output captured, then checks that the
 * printed text holds a fragment for each part of the project, including the rename that was
 * undone.
 */
using System;
using System.IO;
using SOLTATRO.FieldWorks.Example;
using Xunit;

namespace SOLTATRO.FieldWorks.Tests
{
	/// <summary>
	/// The example program makes, saves, opens and prints a project.
	/// </summary>
	public class ExampleTests
	{
		[Fact]
		public void ExamplePrintsTheProjectItReadAndTheUndoneChange()
		{
			string path = Path.GetTempFileName();
			var output = new StringWriter();
			var console = Console.Out;
			Console.SetOut(output);
			// The finally block puts the original console writer back and deletes the file, even
			// when Main throws.
			try
			{
				Assert.Equal(0, Program.Main(new[] { path }));
			}
			finally
			{
				Console.SetOut(console);
				File.Delete(path);
			}
			string text = output.ToString();
			Assert.Contains("subfolder 'Drafts' is owned by 'Letters'", text);
			Assert.Contains("page layout 'Letter' (margins top 72", text);
			Assert.Contains("3 distinct MoStemMsas (left, right, overriding), each owned by the rule: True", text);
			Assert.Contains("refers to 1 possibility: 'Town'", text);
			Assert.Contains("in the task: 'Legal'; after undo: 'Letter'", text);
			Assert.Contains("Book Filter Toggle Item Name", text);
		}
	}
}
