/*
 * Calls Core, Operators and Lang directly on the branches the job tests do not reach, with the
 * argument shapes that the compiled code uses. xunit builds a new instance for each test, so the
 * constructor gives every test fresh trace and variable stacks. Tests that expect an error push a
 * call first, so that the message names it.
 */
using System;
using System.Collections;
using PHP.Runtime;
using Xunit;

namespace SignUp.Tests
{
	/// <summary>
	/// The runtime's rules on the branches that the jobs do not take, called as the compiled code calls them.
	/// </summary>
	public class RuntimeTests
	{
		/// <summary>
		/// Appended to a type name so that Type.GetType looks in the gtk-sharp assembly.
		/// </summary>
		private const string GtkAssembly = ", gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f";

		public RuntimeTests()
		{
			Core.Init();
			Gtk.Application.Init();
		}

		[Fact]
		public void BindingPrefersArgumentsAsTheyAreAndRefusesAMissingMethod()
		{
			// Entry(int) would take "5" converted, as a maximum length.
			object entry = Core.InvokeExternalConstructor("Gtk.Entry" + GtkAssembly, new ArrayList(){"5"});
			// Bind's first pass takes "5" unconverted, so a constructor taking a string wins
			// before the second pass could convert it to int.
			Assert.Equal("5", Core.LoadFromClassMember(entry, "Text"));

			Core.AddFunctionCallToTrace("MainClass->SetUpGui");
			Exception error = Assert.Throws<InvalidOperationException>(() => Core.InvokeFunction(entry, new ArrayList(), (object)"Submit"));
			Assert.Equal("No Gtk.Entry::Submit takes these 0 arguments in MainClass->SetUpGui", error.Message);
		}

		[Fact]
		public void TypeHintRefusesAnotherType()
		{
			Core.AddFunctionCallToTrace("MainClass->Window_Delete");
			Exception error = Assert.Throws<InvalidOperationException>(() => Core.CheckTypeHint(EventArgs.Empty, "Gtk.DeleteEventArgs" + GtkAssembly, 2));
			Assert.Equal("Argument 2 passed to MainClass->Window_Delete must be an instance of Gtk.DeleteEventArgs, System.EventArgs given", error.Message);
		}

		[Theory]
		[InlineData(null, "")]
		[InlineData(false, "")]
		[InlineData(true, "1")]
		[InlineData(42, "42")]
		public void ConcatConvertsAsPhpDoes(object value, string expected)
		{
			Assert.Equal(expected + "@", Operators.Concat(value, "@"));
		}

		[Fact]
		public void EachCallHasItsOwnVariables()
		{
			Core.StoreToVariable("main", "$e");
			Core.AddFunctionCallToTrace("MainClass->Name_Changed");
			// The pushed call has an empty table, so the main script's $e is hidden until the pop.
			Assert.Null(Core.LoadFromVariable("$e"));
			Core.StoreToVariable("call", "$e");
			Core.RemoveFunctionCallFromTrace();
			Assert.Equal("main", Core.LoadFromVariable("$e"));
		}

		[Fact]
		public void AddEventRefusesAMissingEvent()
		{
			Assert.Throws<InvalidOperationException>(() => Lang.add_event(new Gtk.Entry(), "Submitted", new EventHandler((o, args) => { })));
		}
	}
}
