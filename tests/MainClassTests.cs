/*
 * Tests run the program's entry point with console input and output redirected and check the
 * printed results block; a theory creates each class by type, sets x to 3, calls doSomething(2)
 * and checks x.
 */
using System;
using System.IO;
using Xunit;

namespace PolymorphismExample
{
	public class MainClassTests
	{
		[Fact]
		public void MainRunsEachOverrideAndPrintsResults ()
		{
			TextReader oldIn = Console.In;
			TextWriter oldOut = Console.Out;
			StringWriter output = new StringWriter ();
			// Ten empty lines give any console reads in Main input instead of waiting on the real
			// console.
			Console.SetIn (new StringReader (new string ('\n', 10)));
			Console.SetOut (output);
			try {
				MainClass.Main (new string[0]);
			} finally {
				// Restoring in finally keeps later tests on the real console even if Main throws.
				Console.SetIn (oldIn);
				Console.SetOut (oldOut);
			}

			string text = output.ToString ();
			Assert.Contains ("Calling doSomething(3) from ClassC:", text);
			string nl = Environment.NewLine;
			// EndsWith requires this block to be the last output, using the platform newline.
			Assert.EndsWith ("======= RESULTS =======" + nl
				+ "\ta.x = 0" + nl
				+ "\tb.x = 2" + nl
				+ "\tc.x = -6" + nl
				+ "\td.x = 36" + nl
				+ "\te.x = -3" + nl
				+ "\tf.x = 460" + nl
				+ "=========================" + nl, text);
		}

		[Theory]
		[InlineData (typeof (ClassA), 3)]
		[InlineData (typeof (ClassB), 5)]
		[InlineData (typeof (ClassC), 1)]
		[InlineData (typeof (ClassD), 10)]
		[InlineData (typeof (ClassE), 1)]
		[InlineData (typeof (ClassF), 50)]
		public void DoSomethingRunsTheCreatedClassOverride (Type type, int expected)
		{
			// The cast holds only for ClassA or its subclasses; the call dispatches to the created
			// type's own doSomething.
			ClassA obj = (ClassA) Activator.CreateInstance (type);
			obj.x = 3;
			obj.doSomething (2);
			Assert.Equal (expected, obj.x);
		}
	}
}
