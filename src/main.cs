/*
 * Builds six objects held as ClassA references and calls doSomething on each, so the override
 * chosen at run time decides how that object's own x changes. Each step prints the formula, then
 * x, and waits for Enter before the next step; a summary prints every x at the end.
 */
using System;

namespace PolymorphismExample
{
	class MainClass
	{
		public MainClass ()
		{
		}

		public static void Main (string[] args)
		{
			// Every variable is typed ClassA, so each call dispatches on the created object's
			// type, not the variable's type.
			ClassA a = new ClassA ();
			ClassA b = new ClassB ();
			ClassA c = new ClassC ();
			ClassA d = new ClassD ();
			ClassA e = new ClassE ();
			ClassA f = new ClassF ();

			a.doSomething (2);
			Console.WriteLine ("\ta.x = " + a.x);
			Console.ReadLine ();

			b.doSomething (2);
			Console.WriteLine ("\tb.x = " + b.x);
			Console.ReadLine ();

			c.doSomething (5);
			Console.WriteLine ("\tc.x = " + c.x);
			Console.ReadLine ();

			e.doSomething (3);
			Console.WriteLine ("\te.x = " + e.x);
			Console.ReadLine ();

			f.doSomething (4);
			Console.WriteLine ("\tf.x = " + f.x);
			Console.ReadLine ();

			d.doSomething (1);
			Console.WriteLine ("\td.x = " + d.x);
			Console.ReadLine ();

			// d still holds x = 2 from the previous call, so the result is (2 * 2) + (5 * 2) = 14.
			d.doSomething (5);
			Console.WriteLine ("\td.x = " + d.x);
			Console.ReadLine ();

			c.doSomething (1);
			Console.WriteLine ("\tc.x = " + c.x);
			Console.ReadLine ();

			d.doSomething (4);
			Console.WriteLine ("\td.x = " + d.x);
			Console.ReadLine ();

			f.doSomething (6);
			Console.WriteLine ("\tf.x = " + f.x);
			Console.ReadLine ();
			
			// With these calls the summary reads a 0, b 2, c -6, d 36, e -3, f 460.
			Console.WriteLine ("======= RESULTS =======");
			Console.WriteLine ("\ta.x = " + a.x);
			Console.WriteLine ("\tb.x = " + b.x);
			Console.WriteLine ("\tc.x = " + c.x);
			Console.WriteLine ("\td.x = " + d.x);
			Console.WriteLine ("\te.x = " + e.x);
			Console.WriteLine ("\tf.x = " + f.x);
			Console.WriteLine ("=========================");
		}
	}

	class ClassA
	{
		public int x;

		public ClassA ()
		{
			x = 0;
		}

		/// <summary>
		/// ClassA's own version leaves x unchanged, so a.x stays 0.
		/// </summary>
		public virtual void doSomething (int y)
		{
			Console.WriteLine ("Calling doSomething(" + y + ") from ClassA:");
			Console.WriteLine ("\tNo operation is performed.");
		}
	}
	class ClassB : ClassA
	{
		public ClassB ()
		{
		}

		public override void doSomething (int y)
		{
			Console.WriteLine ("Calling doSomething(" + y + ") from ClassB:");
			Console.WriteLine ("\t" + x + " + " + y);
			x = x + y;
        }
	}
	class ClassC : ClassA
	{
		public ClassC ()
		{
		}

		public override void doSomething (int y)
		{
			Console.WriteLine ("Calling doSomething(" + y + ") from ClassC:");
			Console.WriteLine ("\t(" + x + " - (2 * " + y + ") ) + " + y);
			// This equals x - y; for example, x = -5 and y = 1 give -6.
			x = (x - 2 * y) + y;
        }
	}
	/// <summary>
	/// The override replaces ClassB's addition, so d never runs it.
	/// </summary>
	class ClassD : ClassB
	{
		public ClassD ()
		{
		}

		public override void doSomething (int y)
		{
			Console.WriteLine ("Calling doSomething(" + y + ") from ClassD:");
			Console.WriteLine ("\t(" + x + " * 2) + (" + y + " * 2)");
			x = (x * 2) + (y * 2);
        }
	}
	/// <summary>
	/// With no override, calls run ClassC's formula: y = 3 from x = 0 gives -3.
	/// </summary>
	class ClassE : ClassC
	{
		public ClassE ()
		{
		}
	}
	class ClassF : ClassC 
	{
		public ClassF ()
		{
		}

		public override void doSomething (int y)
		{
			Console.WriteLine ("Calling doSomething(" + y + ") from ClassF:");
			Console.WriteLine ("\t(" + x + " + " + y + ") * 10");
			x = (x + y) * 10;
        }
	}
}
