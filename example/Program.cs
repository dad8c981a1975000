/*
 * Builds and starts the app through PlatformStandIn, then prints the Shell location it reaches.
 */
using Mobile;

PlatformStandIn.Start(MauiProgram.CreateMauiApp());
Console.WriteLine(Shell.Current.CurrentState.Location);
