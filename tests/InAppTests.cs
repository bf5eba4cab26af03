/*
 * Checks that ShareUI.Instance yields one object and that Dispatcher runs work through whichever
 * delegates are assigned.
 */
using System;
using InApp;
using Xunit;

public class InAppTests
{
	[Fact]
	public void ShareUIIsOneObjectAndDispatcherRunsWorkThroughTheDelegateSet()
	{
		Assert.Same(ShareUI.Instance, ShareUI.Instance);
		string ran = "";
		Dispatcher.InvokeOnAppThread = work => { ran += "app:"; work(); };
		Dispatcher.InvokeOnUIThread = work => { ran += "ui:"; work(); };
		Dispatcher.InvokeOnAppThread(() => ran += "1 ");
		Dispatcher.InvokeOnUIThread(() => ran += "2");
		// Each delegate writes its tag before running the work, so the string records the order.
		Assert.Equal("app:1 ui:2", ran);
	}
}
