using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace DocumentRouterSettings.Tests
{
	/// <summary>
	/// Runs an action that opens modal dialogs and hands each dialog that shows, in turn, to the
	/// next step, posted from a timer of the same thread. A step that fails closes its dialog and
	/// fails the test; a dialog still open after 20 seconds is closed, so no test waits on one.
	/// </summary>
	public static class Dialogs
	{
		public static void Handle(Action open, params Action<Form>[] steps)
		{
			HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
			int next = 0;
			Exception failure = null;
			DateTime deadline = DateTime.Now.AddSeconds(20);
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f));
				if (dialog != null && next < steps.Length)
				{
					seen.Add(dialog);
					Action<Form> step = steps[next++];
					dialog.BeginInvoke(new Action(() =>
					{
						try
						{
							step(dialog);
						}
						catch (Exception e)
						{
							failure = failure ?? e;
							dialog.Close();
						}
					}));
				}
				else if (DateTime.Now > deadline)
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
						f.Close();
				}
			};
			timer.Start();
			try
			{
				open();
			}
			finally
			{
				timer.Dispose();
			}
			if (failure != null)
				ExceptionDispatchInfo.Capture(failure).Throw();
			Assert.Equal(steps.Length, next);
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		public static Action<Form> Click(string button)
		{
			return form => Find<Button>(form, button).PerformClick();
		}

		/// <summary>
		/// Checks the text of a message box (Mono keeps it in a field of its form) and closes it.
		/// </summary>
		public static Action<Form> Message(string text)
		{
			return box =>
			{
				Assert.Equal(text, box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
				box.Close();
			};
		}

		/// <summary>
		/// Picks a file in the open file dialog, or cancels it when the path is null.
		/// </summary>
		public static Action<Form> PickFile(string path)
		{
			return dialog =>
			{
				if (path == null)
				{
					dialog.Close();
					return;
				}
				dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
			};
		}
	}
}
