/*
 * Exercises the InApp library from a console: compares two reads of ShareUI.Instance, calls its
 * share, open and network-check methods, then sets both Dispatcher delegates and runs one job
 * through each.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using InApp;

// The InApp library's one short example: the shared ShareUI, and work run through Dispatcher.
class Program
{
	static void Main()
	{
		ShareUI first = ShareUI.Instance;
		Console.WriteLine("ShareUI.Instance twice is one object: " + ReferenceEquals(first, ShareUI.Instance));
		first.ShowShareUI("http://localhost/", "100");
		first.openURL("http://localhost/");
		first.openAppinMarketPlace("market://details");
		Console.WriteLine("checkNetworkConnection: " + first.checkNetworkConnection());

		// Set before the calls below use them: app-thread work runs on the thread pool and Wait
		// blocks until it ends, so its line prints first; UI-thread work runs inline on the
		// calling thread.
		Dispatcher.InvokeOnAppThread = work => Task.Run(work).Wait();
		Dispatcher.InvokeOnUIThread = work => work();
		Dispatcher.InvokeOnAppThread(() => Console.WriteLine("app-thread work ran on thread " + Environment.CurrentManagedThreadId));
		Dispatcher.InvokeOnUIThread(() => Console.WriteLine("UI-thread work ran on thread " + Environment.CurrentManagedThreadId));
		Console.WriteLine("example called from thread " + Environment.CurrentManagedThreadId);
	}
}
