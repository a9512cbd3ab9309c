/*
 * Starts the program the way the system would and checks that engine events reach the main window.
 * The first test runs the assembly's entry point on its own STA thread and polls the open forms
 * for up to ten seconds until a visible main window appears. It then closes that window through
 * Invoke and expects the entry point to return. The second test fires each engine callback from a
 * worker thread and waits for the event list to fill.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VR2WinApp.Tests
{
	public class SoftphoneTests
	{
		[Fact]
		public void ProgramMainOpensTheSoftphoneWindow()
		{
			Exception error = null;
			Thread program = new Thread(() =>
			{
				try
				{
					typeof(RTListenSoftphone).Assembly.EntryPoint.Invoke(null, null);
				}
				catch (Exception ex)
				{
					error = ex;
				}
			});
			// Windows Forms needs a single-threaded apartment for the thread that runs its message
			// loop.
			program.SetApartmentState(ApartmentState.STA);
			program.Start();

			RTListenSoftphone window = null;
			DateTime end = DateTime.Now.AddSeconds(10);
			while (window == null && DateTime.Now < end && error == null)
			{
				window = Application.OpenForms.OfType<RTListenSoftphone>().FirstOrDefault(f => f.Visible);
				Thread.Sleep(20);
			}
			Assert.Null(error);
			Assert.NotNull(window);
			Assert.Same(window, window.gtapi.mainForm);

			// Close is marshalled to the program's thread, which owns the window; closing it ends
			// that thread's message loop so the entry point can return.
			window.Invoke(new Action(window.Close));
			Assert.True(program.Join(10000));
			Assert.Null(error);
		}

		[Fact]
		public void EachEngineEventShowsInTheWindow()
		{
			using (RTListenSoftphone window = new RTListenSoftphone())
			{
				window.Show();
				MyGTAPIEnv engine = window.gtapi;
				// The engine calls in from its own thread.
				Thread engineThread = new Thread(() =>
				{
					engine.On_RecvRegStatus(7, 200, 3600);
					engine.On_RecvOffered(1, "alice", "bob", "bob@pbx", "via-pbx", "127.0.0.1", 5062);
					engine.On_RecvDialing(2, "carol", "dave");
					engine.On_RecvRinging(2);
					engine.On_RecvConnected(1);
					engine.On_RecvHolding(1, 1);
					engine.On_RecvHolding(1, 0);
					engine.On_RecvIdle(1, 486, "Busy Here");
				});
				engineThread.Start();
				Assert.True(engineThread.Join(5000));

				ListBox events = Ui.Find<ListBox>(window, "lbEvents");
				// Pumps messages until eight lines appear, since the lines arrive from the engine
				// thread.
				Ui.Pump(() => events.Items.Count == 8);
				string[] lines = events.Items.Cast<string>().ToArray();
				Assert.Contains("Registration: user 7, status 200, expires in 3600 s", lines[0]);
				Assert.Contains("Channel 1: Offered from alice to bob (127.0.0.1:5062)", lines[1]);
				Assert.Contains("Channel 2: Dialing dave from carol", lines[2]);
				Assert.Contains("Channel 2: Ringing", lines[3]);
				Assert.Contains("Channel 1: Connected", lines[4]);
				Assert.Contains("Channel 1: Holding", lines[5]);
				Assert.Contains("Channel 1: Resumed", lines[6]);
				Assert.Contains("Channel 1: Idle (486 Busy Here)", lines[7]);
				// The status labels hold the latest registration line and the latest call line.
				Assert.Equal("Registration: user 7, status 200, expires in 3600 s", Ui.Find<Label>(window, "lbRegStatus").Text);
				Assert.Equal("Channel 1: Idle (486 Busy Here)", Ui.Find<Label>(window, "lbCallStatus").Text);
			}
		}
	}
}
