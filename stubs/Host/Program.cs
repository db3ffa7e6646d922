// The start program: hosts the app as a phone would, prints its main page, then takes a user's
// taps from standard input, one a line, and prints the screen after each.
using System;
using Host;
using Micro.Tau;
using Micro.Tau.Helpers;
using Xamarin.Forms;

Screen.Init();
Settings.ServiceUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:5000";
Screen.Start(new App());

string line = "show";
do
{
    var words = line.Split(' ', 2);
    var argument = words.Length > 1 ? words[1] : null;
    try
    {
        switch (words[0])
        {
            case "tap": Screen.Tap(argument); break;
            case "hold": Screen.Hold(argument); break;
            case "answer": Screen.Answers.Enqueue(argument); break;
            case "set":
                var nameAndValue = argument.Split(' ', 2);
                Screen.Set(nameAndValue[0], nameAndValue[1]);
                break;
            case "back": _ = Application.Current.MainPage.Navigation.PopAsync(); break;
            case "show": break;
            default: Console.WriteLine("Commands: tap TEXT, hold TEXT, answer [TEXT], set NAME VALUE, back, show"); break;
        }
    }
    catch (Exception e) when (e is InvalidOperationException || e is NullReferenceException || e is IndexOutOfRangeException)
    {
        Console.WriteLine($"Nothing to {words[0]} there.");
    }
    // Give the app a moment to finish what the input started before the screen is printed.
    Screen.MainThread.Run(TimeSpan.FromMilliseconds(500));
    Screen.Show();
}
while ((line = Console.ReadLine()) != null);
