/*
 * Hosts the core from the console: it sets the language from the first argument (en when there is
 * none), registers the presenter, builds the app, registers navigation, loads routes from the
 * core's assembly and each block's assembly, then starts. Each line typed afterwards is trimmed
 * and followed as a tap would be. A failing link prints its message, and the loop goes on until
 * input ends.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Chameleon.Core;
using Chameleon.Core.Helpers;
using Chameleon.Core.Navigation;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Core.Views;
using MvvmCross.Platform;

namespace Example
{
    /// <summary>
    /// Does the platform's part: starts the app, then follows the links typed on standard input,
    /// one a line, as taps do.
    /// </summary>
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            App.SetCurrentLanguage(args.FirstOrDefault() ?? "en");
            Mvx.RegisterSingleton<IMvxViewPresenter>(new ConsolePresenter());
            new ExampleApp(args.Contains("--online")).Initialize();
            Mvx.RegisterSingleton<IMvxNavigationService>(new AppNavigationService(new MvxNavigationCache(), new MvxViewModelLoader()));
            MvxNavigationService.LoadRoutes(new[] { typeof(App).Assembly }.Concat(App.Blocks.Select(block => block.ViewModelAssembly)));

            await Mvx.Resolve<IMvxAppStart>().Start();

            string link;
            while ((link = Console.ReadLine()) != null)
            {
                try
                {
                    await NavigationHelper.HandleClickAction(link.Trim());
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception.Message);
                }
            }
        }
    }
}
