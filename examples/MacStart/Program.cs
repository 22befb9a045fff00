using System;
using AppKit;
using Autofac;
using Foundation;
using WorkSpacesClient.macOS;
using WorkSpacesClient.macOS.Infrastructure;

// macOS creates the app delegate from the main menu, then tells it the app will and did finish launching.
var appDelegate = new WorkspacesAppDelegate();
NSApplication.SharedApplication.Delegate = appDelegate;
appDelegate.WillFinishLaunching(new NSNotification("NSApplicationWillFinishLaunchingNotification", NSApplication.SharedApplication));
appDelegate.DidFinishLaunching(new NSNotification("NSApplicationDidFinishLaunchingNotification", NSApplication.SharedApplication));

var page = MainClass.Bootstrap.GetContainer().Resolve<RouterService>().CurrentViewController;
Console.WriteLine($"Page: {page?.GetType().Name ?? "none"}");
foreach (var menu in NSApplication.SharedApplication.Menu.Items)
{
    Console.WriteLine($"Menu: {menu.Title}");
}
