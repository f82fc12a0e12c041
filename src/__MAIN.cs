/*
 * Builds and runs a GTK# sign-up window with first-name, last-name and email entries, driving
 * every widget through the PHP.Runtime reflection helpers by type name, member name and named
 * runtime variable. The entry point starts the runtime and calls MainClass.Main, which initialises
 * Gtk, builds the widget tree in SetUpGui and then blocks in the Gtk event loop. The three entry
 * widgets are kept in static fields, so the Changed handler can read the names and write a derived
 * email address. Closing the window quits the loop, and control returns through both Main methods.
 */
using System;
using System.Collections;
using PHP.Runtime;
using PHP.Runtime.ComInterop;
using PHP.Runtime.Reflection;
public class __MAIN
{
	public __MAIN()
	{
	}
	/// <summary>
	/// Core.Init runs before any other Core member is touched. Each Add/RemoveFunctionCallToTrace
	/// pair brackets exactly one call so the trace stays balanced. The Remove only runs after Gtk's
	/// Run loop inside MainClass.Main has ended.
	/// </summary>
	public static void Main()
	{
		PHP.Runtime.Core.Init();
		PHP.Runtime.Core.ThisForStaticContext = null;
		PHP.Runtime.Core.AddFunctionCallToTrace("__MAIN->Main");
		MainClass.Main();

		PHP.Runtime.Core.RemoveFunctionCallFromTrace();
	}
}
#pragma warning disable 0649
public class MainClass : PHP.Object
{
	/// <summary>
	/// Shared state between SetUpGui, which assigns the entries, and Name_Changed, which reads
	/// them. They hold null until SetUpGui runs, so the handlers are only attached after all three
	/// are set.
	/// </summary>
	private static object firstname_entry;
	private static object lastname_entry;
	private static object email_entry;
	static MainClass()
	{
		firstname_entry  = null;
		lastname_entry  = null;
		email_entry  = null;
	}

	/// <summary>
	/// The order is fixed: Gtk Init, then building the widgets, then Run. Run blocks until
	/// Window_Delete calls Quit, and only then does this method return null.
	/// </summary>
	public static object Main()
	{
		PHP.Runtime.Core.ThisForStaticContext = null;
		// Static calls are resolved from an assembly-qualified type name plus a method name, and
		// the empty ArrayList means no arguments.
		PHP.Runtime.Core.InvokeExternalStaticFunction("Gtk.Application, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList(), (object)"Init");
		PHP.Runtime.Core.ThisForStaticContext = null;
		PHP.Runtime.Core.AddFunctionCallToTrace("MainClass->SetUpGui");
		SetUpGui();

		PHP.Runtime.Core.RemoveFunctionCallFromTrace();
		PHP.Runtime.Core.ThisForStaticContext = null;
		PHP.Runtime.Core.InvokeExternalStaticFunction("Gtk.Application, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList(), (object)"Run");
		return null;
	}

	// Create Window
	public static unsafe object SetUpGui()
	{
		// Widgets that only this method needs are kept as named runtime variables ("$w",
		// "$outerv", ...) and read back with LoadFromVariable. The string "Sign up" is the window
		// title.
		PHP.Runtime.Core.StoreToVariable(PHP.Runtime.Core.DeReference(PHP.Runtime.Core.InvokeExternalConstructor("Gtk.Window, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList(){"Sign up"})), (object)"$w");
		PHP.Runtime.Core.DeReference(PHP.Runtime.Core.InvokeExternalConstructor("Gtk.Entry, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList()));
		// The entries live in static fields rather than runtime variables, because the event
		// handlers run later and outside this method.
		firstname_entry = PHP.Runtime.Core.InvokeExternalConstructor("Gtk.Entry, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList());
		PHP.Runtime.Core.DeReference(PHP.Runtime.Core.InvokeExternalConstructor("Gtk.Entry, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList()));
		lastname_entry = PHP.Runtime.Core.InvokeExternalConstructor("Gtk.Entry, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList());
		PHP.Runtime.Core.DeReference(PHP.Runtime.Core.InvokeExternalConstructor("Gtk.Entry, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList()));
		email_entry = PHP.Runtime.Core.InvokeExternalConstructor("Gtk.Entry, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList());
		PHP.Runtime.Core.StoreToVariable(PHP.Runtime.Core.DeReference(PHP.Runtime.Core.InvokeExternalConstructor("Gtk.VBox, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList())), (object)"$outerv");
		PHP.Runtime.Core.DeReference(12);
		// Properties are set by member name. The outer box gets a 12-pixel border and 12 pixels
		// between its rows.
		PHP.Runtime.Core.StoreToClassMember(PHP.Runtime.Core.LoadFromVariable("$outerv"), (object)12, "BorderWidth");
		PHP.Runtime.Core.DeReference(12);
		PHP.Runtime.Core.StoreToClassMember(PHP.Runtime.Core.LoadFromVariable("$outerv"), (object)12, "Spacing");
		PHP.Runtime.Core.InvokeFunction(PHP.Runtime.Core.LoadFromVariable("$w"), new System.Collections.ArrayList(){PHP.Runtime.Core.LoadFromVariable("$outerv")}, (object)"Add");
		// The heading is Pango markup joined from two literals. UseMarkup is set true below so the
		// span tags are parsed rather than shown, and Xalign 0 left-aligns the text.
		PHP.Runtime.Core.StoreToVariable(PHP.Runtime.Core.DeReference(PHP.Runtime.Core.InvokeExternalConstructor("Gtk.Label, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList(){PHP.Runtime.Operators.Concat("<span weight=\"bold\" size=\"larger\">", "Enter your name and preferred address</span>")})), (object)"$l");
		PHP.Runtime.Core.DeReference(0);
		PHP.Runtime.Core.StoreToClassMember(PHP.Runtime.Core.LoadFromVariable("$l"), (object)0, "Xalign");
		PHP.Runtime.Core.DeReference(true);
		PHP.Runtime.Core.StoreToClassMember(PHP.Runtime.Core.LoadFromVariable("$l"), (object)true, "UseMarkup");
		// PackStart arguments are child, expand, fill and padding. With false, false and 0 the
		// heading keeps its natural height.
		PHP.Runtime.Core.InvokeFunction(PHP.Runtime.Core.LoadFromVariable("$outerv"), new System.Collections.ArrayList(){PHP.Runtime.Core.LoadFromVariable("$l"), false, false, 0}, (object)"PackStart");
		PHP.Runtime.Core.StoreToVariable(PHP.Runtime.Core.DeReference(PHP.Runtime.Core.InvokeExternalConstructor("Gtk.HBox, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList())), (object)"$h");
		PHP.Runtime.Core.DeReference(6);
		PHP.Runtime.Core.StoreToClassMember(PHP.Runtime.Core.LoadFromVariable("$h"), (object)6, "Spacing");
		PHP.Runtime.Core.InvokeFunction(PHP.Runtime.Core.LoadFromVariable("$outerv"), new System.Collections.ArrayList(){PHP.Runtime.Core.LoadFromVariable("$h")}, (object)"Add");
		PHP.Runtime.Core.StoreToVariable(PHP.Runtime.Core.DeReference(PHP.Runtime.Core.InvokeExternalConstructor("Gtk.VBox, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList())), (object)"$v");
		PHP.Runtime.Core.DeReference(6);
		PHP.Runtime.Core.StoreToClassMember(PHP.Runtime.Core.LoadFromVariable("$v"), (object)6, "Spacing");
		// The label column is packed without expand, so it keeps its natural width. The entry
		// column added later with true, true takes the spare width.
		PHP.Runtime.Core.InvokeFunction(PHP.Runtime.Core.LoadFromVariable("$h"), new System.Collections.ArrayList(){PHP.Runtime.Core.LoadFromVariable("$v"), false, false, 0}, (object)"PackStart");
		// "$l" is reused for each label, so each MnemonicWidget assignment must follow its own
		// label's creation and come before "$l" is replaced.
		PHP.Runtime.Core.StoreToVariable(PHP.Runtime.Core.DeReference(PHP.Runtime.Core.InvokeExternalConstructor("Gtk.Label, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList(){"_First name:"})), (object)"$l");
		PHP.Runtime.Core.DeReference(0);
		PHP.Runtime.Core.StoreToClassMember(PHP.Runtime.Core.LoadFromVariable("$l"), (object)0, "Xalign");
		PHP.Runtime.Core.InvokeFunction(PHP.Runtime.Core.LoadFromVariable("$v"), new System.Collections.ArrayList(){PHP.Runtime.Core.LoadFromVariable("$l"), true, false, 0}, (object)"PackStart");
		PHP.Runtime.Core.DeReference(firstname_entry);
		// This links the label to the matching entry as its mnemonic target. The three labels and
		// entries are paired first, last, email.
		PHP.Runtime.Core.StoreToClassMember(PHP.Runtime.Core.LoadFromVariable("$l"), firstname_entry, "MnemonicWidget");
		PHP.Runtime.Core.StoreToVariable(PHP.Runtime.Core.DeReference(PHP.Runtime.Core.InvokeExternalConstructor("Gtk.Label, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList(){"_Last name:"})), (object)"$l");
		PHP.Runtime.Core.DeReference(0);
		PHP.Runtime.Core.StoreToClassMember(PHP.Runtime.Core.LoadFromVariable("$l"), (object)0, "Xalign");
		PHP.Runtime.Core.InvokeFunction(PHP.Runtime.Core.LoadFromVariable("$v"), new System.Collections.ArrayList(){PHP.Runtime.Core.LoadFromVariable("$l"), true, false, 0}, (object)"PackStart");
		PHP.Runtime.Core.DeReference(lastname_entry);
		PHP.Runtime.Core.StoreToClassMember(PHP.Runtime.Core.LoadFromVariable("$l"), lastname_entry, "MnemonicWidget");
		PHP.Runtime.Core.StoreToVariable(PHP.Runtime.Core.DeReference(PHP.Runtime.Core.InvokeExternalConstructor("Gtk.Label, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList(){"_Email address:"})), (object)"$l");
		PHP.Runtime.Core.DeReference(0);
		PHP.Runtime.Core.StoreToClassMember(PHP.Runtime.Core.LoadFromVariable("$l"), (object)0, "Xalign");
		PHP.Runtime.Core.InvokeFunction(PHP.Runtime.Core.LoadFromVariable("$v"), new System.Collections.ArrayList(){PHP.Runtime.Core.LoadFromVariable("$l"), true, false, 0}, (object)"PackStart");
		PHP.Runtime.Core.DeReference(email_entry);
		PHP.Runtime.Core.StoreToClassMember(PHP.Runtime.Core.LoadFromVariable("$l"), email_entry, "MnemonicWidget");
		// "$v" is rebound to a new column. The label column is already packed into "$h", so
		// dropping the variable does not lose it.
		PHP.Runtime.Core.StoreToVariable(PHP.Runtime.Core.DeReference(PHP.Runtime.Core.InvokeExternalConstructor("Gtk.VBox, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList())), (object)"$v");
		PHP.Runtime.Core.DeReference(6);
		PHP.Runtime.Core.StoreToClassMember(PHP.Runtime.Core.LoadFromVariable("$v"), (object)6, "Spacing");
		PHP.Runtime.Core.InvokeFunction(PHP.Runtime.Core.LoadFromVariable("$h"), new System.Collections.ArrayList(){PHP.Runtime.Core.LoadFromVariable("$v"), true, true, 0}, (object)"PackStart");
		// The entries are packed in the same order as the labels and with the same 6-pixel
		// spacing, so each entry lines up beside its label.
		PHP.Runtime.Core.InvokeFunction(PHP.Runtime.Core.LoadFromVariable("$v"), new System.Collections.ArrayList(){firstname_entry, true, true, 0}, (object)"PackStart");
		PHP.Runtime.Core.InvokeFunction(PHP.Runtime.Core.LoadFromVariable("$v"), new System.Collections.ArrayList(){lastname_entry, true, true, 0}, (object)"PackStart");
		PHP.Runtime.Core.InvokeFunction(PHP.Runtime.Core.LoadFromVariable("$v"), new System.Collections.ArrayList(){email_entry, true, true, 0}, (object)"PackStart");
		// Each handler is built by passing a null target and the address of a static method, cast
		// to nint, to the delegate's constructor. Only the two name entries are subscribed, so
		// editing the email entry by hand triggers nothing, but any later name change overwrites
		// it.
		PHP.Runtime.Lang.add_event(firstname_entry, "Changed", PHP.Runtime.Core.InvokeExternalConstructor("System.EventHandler, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089", new System.Collections.ArrayList(){null, (nint)(delegate*<object, System.EventArgs, object>)(&Name_Changed)}));
		PHP.Runtime.Lang.add_event(lastname_entry, "Changed", PHP.Runtime.Core.InvokeExternalConstructor("System.EventHandler, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089", new System.Collections.ArrayList(){null, (nint)(delegate*<object, System.EventArgs, object>)(&Name_Changed)}));
		// Closing the window routes to Window_Delete, which ends the event loop.
		PHP.Runtime.Lang.add_event(PHP.Runtime.Core.LoadFromVariable("$w"), "DeleteEvent", PHP.Runtime.Core.InvokeExternalConstructor("Gtk.DeleteEventHandler, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList(){null, (nint)(delegate*<object, Gtk.DeleteEventArgs, object>)(&Window_Delete)}));
		// ShowAll shows the window and every widget packed into it above.
		PHP.Runtime.Core.InvokeFunction(PHP.Runtime.Core.LoadFromVariable("$w"), new System.Collections.ArrayList(), (object)"ShowAll");
		return null;
	}

	/// <summary>
	/// Ends the Gtk Run loop started in MainClass.Main. Setting RetVal to true marks the delete
	/// event as handled, so GTK skips its default destroy of the window.
	/// </summary>
	public static object Window_Delete(object o, Gtk.DeleteEventArgs args)
	{
		PHP.Runtime.Core.StoreToVariable(o, (object)"$o");
		// The argument is checked against its declared type before being stored as "$args",
		// because the code below reads RetVal from it.
		PHP.Runtime.Core.CheckTypeHint(args, "Gtk.DeleteEventArgs, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", 2);
		PHP.Runtime.Core.StoreToVariable(args, "$args");
		PHP.Runtime.Core.ThisForStaticContext = null;
		PHP.Runtime.Core.InvokeExternalStaticFunction("Gtk.Application, gtk-sharp, Version=1.0.0.0, Culture=neutral, PublicKeyToken=35e10195dab3c99f", new System.Collections.ArrayList(), (object)"Quit");
		PHP.Runtime.Core.DeReference(true);
		PHP.Runtime.Core.StoreToClassMember(PHP.Runtime.Core.LoadFromVariable("$args"), (object)true, "RetVal");
		return null;
	}

	public static object Name_Changed(object o, System.EventArgs args)
	{
		PHP.Runtime.Core.StoreToVariable(o, (object)"$o");
		PHP.Runtime.Core.CheckTypeHint(args, "System.EventArgs, mscorlib, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b77a5c561934e089", 2);
		PHP.Runtime.Core.StoreToVariable(args, "$args");
		// The concatenation nests left to right: first + "." + last, then the domain.
		PHP.Runtime.Core.StoreToVariable(PHP.Runtime.Core.DeReference(PHP.Runtime.Operators.Concat(PHP.Runtime.Operators.Concat(PHP.Runtime.Operators.Concat(PHP.Runtime.Core.InvokeFunction(PHP.Runtime.Core.LoadFromClassMember(firstname_entry, "Text"), new System.Collections.ArrayList(), (object)"ToLower"), "."), PHP.Runtime.Core.InvokeFunction(PHP.Runtime.Core.LoadFromClassMember(lastname_entry, "Text"), new System.Collections.ArrayList(), (object)"ToLower")), "@example.net")), (object)"$e");
		PHP.Runtime.Core.DeReference(PHP.Runtime.Core.InvokeFunction(PHP.Runtime.Core.LoadFromVariable("$e"), new System.Collections.ArrayList(){" ", "_"}, (object)"Replace"));
		// Writing Text on the email entry does not re-enter this handler, because that entry has
		// no Changed subscription.
		PHP.Runtime.Core.StoreToClassMember(email_entry, PHP.Runtime.Core.InvokeFunction(PHP.Runtime.Core.LoadFromVariable("$e"), new System.Collections.ArrayList(){" ", "_"}, (object)"Replace"), "Text");
		return null;
	}

}
