using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace VR2WinApp.Tests
{
	/// <summary>
	/// Drives the program's windows as a user would: pumps messages, finds controls by name and
	/// answers the modal windows (message boxes and dialogs) that open meanwhile.
	/// </summary>
	internal static class Ui
	{
		public static void Pump(Func<bool> until, int timeoutMs = 10000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			while (!until())
			{
				if (DateTime.Now > end)
					throw new TimeoutException("the window did not reach the expected state");
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// Clicks a button, first bringing up the tab page it sits on.
		/// </summary>
		public static void Click(Control parent, string buttonName)
		{
			Button button = Find<Button>(parent, buttonName);
			for (Control c = button; c != null; c = c.Parent)
			{
				TabPage page = c as TabPage;
				if (page != null)
					((TabControl)page.Parent).SelectedTab = page;
			}
			button.PerformClick();
		}

		/// <summary>
		/// Calls a private handler of a form, the way its button or menu item would.
		/// </summary>
		public static void Invoke(object form, string handler, params object[] args)
		{
			MethodInfo method = form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			try
			{
				method.Invoke(form, args.Length == 0 ? new object[] { form, EventArgs.Empty } : args);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}

		private static readonly FieldInfo ShownRaised = typeof(Form).GetField("shown_raised", BindingFlags.Instance | BindingFlags.NonPublic);

		public static string MessageText(Form box)
		{
			FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			return text == null ? null : (string)text.GetValue(box);
		}

		/// <summary>
		/// Runs action; each dialog that opens meanwhile is handed in turn to the next handler,
		/// which runs from the dialog's own message loop. Message boxes are answered with answer.
		/// Returns the text of every message box. A failing handler or a dialog with no handler
		/// closes that dialog and fails the call.
		/// </summary>
		public static List<string> WithModals(Action action, DialogResult answer, params Action<Form>[] dialogs)
		{
			List<string> messages = new List<string>();
			Exception failure = null;
			HashSet<Form> seen = new HashSet<Form>();
			Queue<Action<Form>> pending = new Queue<Action<Form>>(dialogs);
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				{
					if (!form.Modal || !form.Visible || seen.Contains(form))
						continue;
					// Under Mono a dialog is visible while its Load still runs: wait for Shown.
					string text = MessageText(form);
					if (text == null && !(bool)ShownRaised.GetValue(form))
						continue;
					seen.Add(form);
					if (text != null)
					{
						messages.Add(text);
						form.DialogResult = answer;
					}
					else if (pending.Count > 0)
					{
						Action<Form> handler = pending.Dequeue();
						form.BeginInvoke(new Action(() =>
						{
							try
							{
								handler(form);
							}
							catch (Exception ex)
							{
								failure = failure ?? ex;
								form.DialogResult = DialogResult.Cancel;
							}
						}));
					}
					else
					{
						failure = failure ?? new InvalidOperationException("unexpected dialog " + form.GetType().Name);
						form.DialogResult = DialogResult.Cancel;
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			if (failure != null)
				ExceptionDispatchInfo.Capture(failure).Throw();
			return messages;
		}

		public static List<string> WithModals(Action action, params Action<Form>[] dialogs)
		{
			return WithModals(action, DialogResult.OK, dialogs);
		}

		/// <summary>
		/// Opens Options from the main window, runs steps on it and presses button; dialogs
		/// answer the dialogs that open meanwhile. Returns the message boxes shown, the TAPI
		/// stand-in's refusal among them.
		/// </summary>
		public static List<string> OnOptions(RTListenSoftphone window, Action<Form> steps, string button, params Action<Form>[] dialogs)
		{
			List<Action<Form>> handlers = new List<Action<Form>>();
			handlers.Add(options =>
			{
				steps(options);
				Click(options, button);
			});
			handlers.AddRange(dialogs);
			return WithModals(() => Click(window, "btnOptions"), handlers.ToArray());
		}

		/// <summary>
		/// Application.StartupPath, where the program looks for VR2Config.xml: under the test host
		/// it is the test host's folder, so the shipped file is put there for the test.
		/// </summary>
		public static string InstallConfig()
		{
			string target = Path.Combine(Application.StartupPath, "VR2Config.xml");
			ShippedConfig().Save(target);
			return target;
		}

		/// <summary>
		/// The shipped VR2Config.xml, its Database section pointed at the SQL Server stand-in.
		/// </summary>
		public static XmlDocument ShippedConfig()
		{
			XmlDocument config = new XmlDocument();
			config.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VR2Config.xml"));
			config.SelectSingleNode("//VoiceRecorder/Database/DBServer").InnerText = "127.0.0.1," + StandIn.Port;
			return config;
		}

		public static void RemoveConfig()
		{
			File.Delete(Path.Combine(Application.StartupPath, "VR2Config.xml"));
		}
	}
}
