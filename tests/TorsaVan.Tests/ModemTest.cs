/*
 * Shared base for the control tests. Each instance takes its own port number, starts a GsmModem
 * there with PIN "1234", and initialises an AxSmsControl pointed at it. OnError reports are queued
 * as "number,description". Tests use the Connect, Next and Eventually helpers. Dispose disconnects
 * and disposes the control before stopping the modem.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Threading;
using AxTorsaVan;
using Stubs;
using Xunit;

namespace TorsaVan.Tests
{
	// AxSmsControl made and initialised as frmSMSDEMO does it, against a modem stand-in of its own.
	public abstract class ModemTest : IDisposable
	{
		/// <summary>
		/// Interlocked keeps port numbers distinct when test classes are built concurrently,
		/// starting from 41.
		/// </summary>
		private static int lastPort = 40;
		protected readonly short port = (short)Interlocked.Increment(ref lastPort);
		protected readonly GsmModem modem;
		protected readonly AxSmsControl control = new AxSmsControl();
		protected readonly BlockingCollection<string> errors = new BlockingCollection<string>();

		protected ModemTest()
		{
			this.modem = new GsmModem(this.port, "1234");
			this.modem.Start();
			((ISupportInitialize)this.control).BeginInit();
			((ISupportInitialize)this.control).EndInit();
			this.control.Port = this.port;
			this.control.TimeOut = 5;
			this.control.OnError += (sender, e) => this.errors.Add(e.errorNumber + "," + e.errorDescription);
			// No message loop here: events come on the control's threads.
			SynchronizationContext.SetSynchronizationContext(null);
		}

		public void Dispose()
		{
			this.control.DisConnect();
			this.control.Dispose();
			this.modem.Stop();
		}

		protected void Connect()
		{
			this.control.EnableCheckPIN = true;
			this.control.PIN = "1234";
			Assert.Equal("OK", this.control.Connect());
		}

		protected static T Next<T>(BlockingCollection<T> events)
		{
			T item;
			// Waits at most 10 seconds and fails the test if nothing arrives.
			Assert.True(events.TryTake(out item, 10000), "no event came");
			return item;
		}

		protected static void Eventually(Func<bool> condition)
		{
			// Polls up to 100 times, 100 ms apart, about 10 seconds in all, then checks once more
			// so that a condition never met fails.
			for(int i = 0; i < 100 && !condition(); i++)
				Thread.Sleep(100);
			Assert.True(condition());
		}
	}
}
