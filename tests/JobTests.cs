using System.Collections.Generic;
using System.Linq;
using Gtk;
using Xunit;

// GTK is single-threaded.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SignUp.Tests
{
	/// <summary>
	/// The program's jobs, through MainClass on a real display.
	/// </summary>
	public class JobTests
	{
		/// <summary>
		/// Builds the form as the program does and gives back the window that it adds.
		/// </summary>
		private static Window OpenWindow()
		{
			PHP.Runtime.Core.Init();
			Application.Init();
			Window[] before = Window.ListToplevels();
			MainClass.SetUpGui();
			return Window.ListToplevels().Single(w => !before.Contains(w) && w.Title == "Sign up");
		}

		private static IEnumerable<Widget> Descendants(Widget widget)
		{
			Container container = widget as Container;
			return container == null ? Enumerable.Empty<Widget>() : container.Children.SelectMany(child => Descendants(child).Prepend(child));
		}

		private static Entry EntryFor(Window window, string label)
		{
			return (Entry)Descendants(window).OfType<Label>().Single(l => l.LabelProp == label).MnemonicWidget;
		}

		[Fact]
		public void OpenShowsTheHeadingAndALabelledEntryForEachField()
		{
			Window window = OpenWindow();

			Assert.True(window.Visible);
			// Text is the heading without its markup, so this holds only when the markup is rendered.
			// Assertions compare strings and booleans: xunit would read every property of a failing widget.
			Assert.Contains("Enter your name and preferred address", Descendants(window).OfType<Label>().Where(l => l.UseMarkup).Select(l => l.Text));
			Entry[] entries = { EntryFor(window, "_First name:"), EntryFor(window, "_Last name:"), EntryFor(window, "_Email address:") };
			Assert.True(entries.SequenceEqual(Descendants(window).OfType<Entry>()));
		}

		[Fact]
		public void AddressIsRebuiltFromBothNames()
		{
			Window window = OpenWindow();
			Entry email = EntryFor(window, "_Email address:");

			EntryFor(window, "_Last name:").Text = "Love Lace";
			Assert.Equal(".love_lace@example.net", email.Text);
			EntryFor(window, "_First name:").Text = "Ada Mary";
			Assert.Equal("ada_mary.love_lace@example.net", email.Text);
		}

		[Fact]
		public void CloseEndsTheMainLoop()
		{
			PHP.Runtime.Core.Init();
			bool handled = false, timedOut = false;
			Window[] before = Window.ListToplevels();
			GLib.Timeout.Add(200, () =>
			{
				Window window = Window.ListToplevels().Single(w => !before.Contains(w) && w.Title == "Sign up");
				handled = window.ProcessEvent(Gdk.EventHelper.New(Gdk.EventType.Delete));
				return false;
			});
			// Ends a loop that the delete event failed to end, so that the test fails instead of hanging.
			GLib.Timeout.Add(10000, () =>
			{
				timedOut = true;
				Application.Quit();
				return false;
			});

			MainClass.Main();

			Assert.False(timedOut);
			Assert.True(handled);
		}
	}
}
